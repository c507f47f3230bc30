using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;

/// <summary>
/// The player-facing strings of the current language. Init downloads the language's bundle named
/// in a new config and holds it as pending; ApplyPending puts it in use once the config is.
/// </summary>
public class LocalizationManager : Singleton<LocalizationManager>
{
    public static string Language = "en";

    private static Dictionary<string, string> strings = new Dictionary<string, string>();
    private Dictionary<string, string> pending;

    /// <summary>
    /// A config without a bundle for the language, or a failed download, leaves the strings in use
    /// unchanged.
    /// </summary>
    public IEnumerator Init(DORTATIA.Config.Data data)
    {
        pending = null;
        DORTATIA.Config.Localization bundle;
        if (data.LocalizationBundles == null || !data.LocalizationBundles.TryGetValue(Language, out bundle))
        {
            yield break;
        }

        string path = new Uri(new Uri(LocalConfig.ServerUrl), bundle.LocalizationPath).ToString();
        WWW www = new WWW(path, null, new Dictionary<string, string>());
        while (!www.isDone)
        {
            yield return null;
        }

        if (www.error != null)
        {
            Debug.LogWarningFormat("Localization '{0}' not loaded from '{1}': {2}", Language, path, www.error);
        }
        else
        {
            var localization = new DORTATIA.Localization.Data();
            localization.Read(new TCompactProtocol(new TZlibTransport(new TStreamTransport(new MemoryStream(www.bytes), null))));
            pending = new Dictionary<string, string>();
            foreach (var pair in localization.Strings)
            {
                pending[pair.Key] = pair.Value.Value;
            }
        }
        NetworkStatusManager.instance.DisposeWWW(www);
    }

    public void ApplyPending()
    {
        if (pending != null)
        {
            strings = pending;
            pending = null;
        }
    }

    /// <summary>
    /// The string for key in the current language, or null if it has none.
    /// </summary>
    public static string Get(string key)
    {
        string value;
        return strings.TryGetValue(key, out value) ? value : null;
    }
}
