namespace DORTATIA.Profile
{
  /// <summary>
  /// The link from the owned relic to its config entry, which needs the config Data.
  /// </summary>
  public partial class Relic
  {
    /// <summary>
    /// Resolved in Setup from ConfigRelicId; never written by Write.
    /// </summary>
    public DORTATIA.Config.Relic ConfigRelic { get; private set; }

    public void Setup(DORTATIA.Config.Data data) {
      ConfigRelic = data.Relics[ConfigRelicId];
    }

    /// <summary>
    /// A relic the player does not own (a reward, an offer, an opponent's), shown as a card or in
    /// details: no RelicId, at the given level, linked to the loaded config. The second number is
    /// the relic's experience, which the profile relic does not keep (the callers pass 0).
    /// </summary>
    public static Relic TempRelic(string configRelicId, int xp, int level) {
      var relic = new Relic();
      relic.RelicId = string.Empty;
      relic.ConfigRelicId = configRelicId;
      relic.Level = level;
      relic.Setup(ConfigManager.Data);
      return relic;
    }

    /// <summary>
    /// The relic's power at its level, as shown.
    /// </summary>
    public int DisplayPower {
      get { return (int)ConfigRelic.PowerAtLevel(Level); }
    }
  }
}
