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

    /// <summary>
    /// Whether a rewarded video is ready to play; never, since no ad fills.
    /// </summary>
    public bool IsAdColonyVideoAvailable()
    {
        return false;
    }

    /// <summary>
    /// Plays a rewarded video and reports whether it was watched to the end; with no ad to play,
    /// it reports false at once.
    /// </summary>
    public System.Collections.IEnumerator ShowAdColonyVideo(System.Action<bool> completed)
    {
        if (completed != null)
        {
            completed(false);
        }
        yield break;
    }
}
