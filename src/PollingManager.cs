using DORTATIA.Config;

/// <summary>
/// Polls the server for changes to the player's social data at the intervals the config sets.
/// </summary>
public class PollingManager : Singleton<PollingManager>
{
    /// <summary>
    /// The poll settings of the current config.
    /// </summary>
    protected PollSettings settings;

    /// <summary>
    /// Called once a new config is in place: takes its poll settings.
    /// </summary>
    public void ConfigChanged()
    {
        settings = ConfigManager.Data.PollSettings;
    }
}
