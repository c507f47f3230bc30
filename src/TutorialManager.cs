using DORTATIA.Config;

/// <summary>
/// Follows the player's tutorial states and the transitions the config defines between them.
/// </summary>
public class TutorialManager : Singleton<TutorialManager>
{
    /// <summary>
    /// The tutorial overrides of the current config.
    /// </summary>
    protected TutorialOverrides overrides;

    /// <summary>
    /// Called once a new config is in place: takes its tutorial overrides.
    /// </summary>
    public void ConfigChanged()
    {
        overrides = ConfigManager.Data.TutorialOverrides;
    }
}
