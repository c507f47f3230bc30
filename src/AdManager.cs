/// <summary>
/// Rewarded video ads. This build has no ad network, so no ad ever fills.
/// </summary>
public class AdManager : Singleton<AdManager>
{
    /// <summary>
    /// Called once a new config is in place. No ad network is set up, so there is nothing to
    /// refresh.
    /// </summary>
    public void ConfigChanged()
    {
    }
}
