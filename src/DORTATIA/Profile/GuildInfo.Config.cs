namespace DORTATIA.Profile
{
  /// <summary>
  /// A guild's standing read through the config.
  /// </summary>
  public partial class GuildInfo
  {
    /// <summary>
    /// The guild's score on the guild leaderboard of a guild war activity; 0 when the guild has no
    /// standing there.
    /// </summary>
    public long GetGuildWarLeaderboardScore(string activityId) {
      string leaderboardId = ConfigManager.Data.GuildWarActivities[activityId].GuildLeaderboardId;
      GuildLeaderboard standing;
      if (GuildLeaderboards != null && GuildLeaderboards.TryGetValue(leaderboardId, out standing)) {
        return standing.YourGuildScore;
      }
      return 0;
    }
  }
}
