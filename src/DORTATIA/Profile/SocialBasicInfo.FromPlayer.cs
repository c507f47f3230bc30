using DORTATIA.Config;

namespace DORTATIA.Profile
{
  /// <summary>
  /// A player's social info built from their basic info, stats and leader hero.
  /// </summary>
  public partial class SocialBasicInfo
  {
    /// <summary>
    /// The leader hero becomes ProfileHero (with its experience, level and awakening level). The
    /// player's own experience is taken for the callers that pass it; the social info keeps only
    /// the level.
    /// </summary>
    public SocialBasicInfo(string gamerId, string display, DateTimeUTC lastActivity, int xp, int level, int heroXp, int heroLevel, string leaderConfigHeroId, int heroAwakeningLevel) : this() {
      this.GamerId = gamerId;
      this.Display = display;
      this.LastActivity = lastActivity;
      this.Level = level;
      this.LeaderConfigHeroId = leaderConfigHeroId;
      this.ProfileHero = new Hero(string.Empty, leaderConfigHeroId, heroLevel, heroXp, null, heroAwakeningLevel);
    }
  }
}
