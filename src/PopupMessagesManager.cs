/// <summary>
/// Shows the config's popup messages that the player has not blacklisted.
/// </summary>
public class PopupMessagesManager : Singleton<PopupMessagesManager>
{
    /// <summary>
    /// Set when the profile brings a new blacklist, so the messages to show are worked out again.
    /// </summary>
    public bool blacklistNeedsUpdate { get; private set; }

    public void SetBlacklistNeedsUpdate()
    {
        blacklistNeedsUpdate = true;
    }
}
