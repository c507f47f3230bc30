namespace DORTATIA.Profile
{
  /// <summary>
  /// What the player's level unlocks, by the loaded config's guild settings.
  /// </summary>
  public partial class Player
  {
    public bool UnlockedJoinGuild {
      get {
        return Stats.Level >= ConfigManager.Data.GuildSettings.UnlockRank;
      }
    }

    public bool UnlockedCreateGuild {
      get {
        return Stats.Level >= ConfigManager.Data.GuildSettings.CreateRank;
      }
    }
  }
}
