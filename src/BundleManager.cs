using System.Collections.Generic;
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
}
