using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;

/// <summary>
/// Serves the game's assets from the bundles that the config lists.
/// </summary>
public class BundleManager : Singleton<BundleManager>
{
    /// <summary>
    /// The bundles of the current config, by bundle id.
    /// </summary>
    protected Dictionary<string, Bundle> bundles = new Dictionary<string, Bundle>();

    /// <summary>
    /// Called once a new config is in place: takes its bundle list.
    /// </summary>
    public void ConfigChanges()
    {
        bundles = ConfigManager.Data.Bundles ?? new Dictionary<string, Bundle>();
    }

    /// <summary>
    /// Every asset request handed out and not yet released.
    /// </summary>
    private readonly List<AssetRequestBase> requests = new List<AssetRequestBase>();
    private bool unloadUnusedAssetsNeeded;

    /// <summary>
    /// Starts loading the asset at assetPath in the bundle; the request is Done once it is in. The
    /// engine gives a blank placeholder for art that is not there.
    /// </summary>
    public AssetRequest<T> GetAsset<T>(string bundleId, string assetPath, AssetType assetType = default(AssetType)) where T : class
    {
        requests.RemoveAll(r => r.Released);
        AssetRequest<T> request = new AssetRequest<T>(bundleId, assetPath);
        requests.Add(request);
        request.Coroutine = StartCoroutine(request.Load());
        return request;
    }

    /// <summary>
    /// Asks for unused assets to be unloaded; done once, at the end of the frame.
    /// </summary>
    public void NeedsUnloadUnusedAssets()
    {
        if (!unloadUnusedAssetsNeeded)
        {
            unloadUnusedAssetsNeeded = true;
            StartCoroutine(UnloadUnusedAssetsCR());
        }
    }

    private IEnumerator UnloadUnusedAssetsCR()
    {
        yield return new WaitForEndOfFrame();
        unloadUnusedAssetsNeeded = false;
        yield return Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Forgets the released asset requests and has the assets no longer used unloaded.
    /// </summary>
    public void PurgeCache()
    {
        requests.RemoveAll(r => r.Released);
        NeedsUnloadUnusedAssets();
    }

    /// <summary>
    /// Logs the bundles known and the asset requests still held.
    /// </summary>
    public void PrintStateOfManager()
    {
        requests.RemoveAll(r => r.Released);
        Debug.Log(string.Format("BundleManager: {0} bundles, {1} asset requests held", bundles.Count, requests.Count));
        foreach (AssetRequestBase request in requests)
        {
            Debug.Log(string.Format("  {0}/{1}{2}", request.bundleId, request.assetPath, request.Done ? string.Empty : " (loading)"));
        }
    }
}
