using DORTATIA.Config;

/// <summary>
/// The game's store: offers, products and purchases.
/// </summary>
public class StoreManager : Singleton<StoreManager>
{
    /// <summary>
    /// The store settings of the current config.
    /// </summary>
    protected StoreSettings settings;

    /// <summary>
    /// Called once a new config is in place: takes its store settings.
    /// </summary>
    public void ConfigChanged()
    {
        settings = ConfigManager.Data.StoreSettings;
    }
}
