using DORTATIA.Profile;

/// <summary>
/// The guild war screens' events, which need the match details.
/// </summary>
public partial class Analytics
{
    /// <summary>
    /// A guild war screen shown for a match (no generated event: logged as a screen view with the
    /// match's context).
    /// </summary>
    public void ScreenViewGuildWarMatch(GuildWarMatchDetails matchDetails, string screenName, string details, string suffix)
    {
        LogEvent("ScreenViewGuildWarMatch", "screen", screenName + suffix, "details", details, "match", matchDetails != null ? matchDetails.ContextString : string.Empty);
    }
}
