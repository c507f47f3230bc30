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
    /// The relic's power at its level, as shown.
    /// </summary>
    public int DisplayPower {
      get { return (int)ConfigRelic.PowerAtLevel(Level); }
    }
  }
}
