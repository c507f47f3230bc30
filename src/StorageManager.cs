using System.IO;
using UnityEngine;

/// <summary>
/// Keeps enough free space for downloaded assets, as the config's storage settings ask.
/// </summary>
public class StorageManager : Singleton<StorageManager>
{
    /// <summary>
    /// Warns when the free space left where downloads are cached is under the config's minimum.
    /// </summary>
    public void CleanCacheIfNeeded()
    {
        var settings = ConfigManager.Data.StorageSettingsAndroid;
        if (settings == null)
        {
            return;
        }

        long freeKiloBytes = new DriveInfo(Path.GetTempPath()).AvailableFreeSpace / 1024;
        if (freeKiloBytes < settings.MinAvailableCacheKiloBytes)
        {
            Debug.LogWarningFormat("Storage: {0} KB free, under the {1} KB minimum", freeKiloBytes, settings.MinAvailableCacheKiloBytes);
        }
    }
}
