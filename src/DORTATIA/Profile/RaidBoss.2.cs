namespace DORTATIA.Profile
{
  /// <summary>
  /// The link from a raid boss instance to its config entry, which needs the loaded config.
  /// </summary>
  public partial class RaidBoss
  {
    public DORTATIA.Config.RaidBoss ConfigRaidBoss {
      get {
        return ConfigManager.Data.RaidBosses[ConfigId];
      }
    }
  }
}
