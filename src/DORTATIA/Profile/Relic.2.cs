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
    /// A relic the player does not own (a reward, an offer), shown as a card or in details: no
    /// RelicId, linked to the loaded config. Takes xp in the shape of Hero.TempHero; the profile
    /// relic keeps none.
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
