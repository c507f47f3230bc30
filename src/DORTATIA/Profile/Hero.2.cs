namespace DORTATIA.Profile
{
  /// <summary>
  /// The link from the owned hero to its config entry, which needs the config Data.
  /// </summary>
  public partial class Hero
  {
    /// <summary>
    /// Resolved in Setup from ConfigHeroId; never written by Write.
    /// </summary>
    public DORTATIA.Config.Hero ConfigHero { get; private set; }

    public void Setup(DORTATIA.Config.Data data) {
      ConfigHero = data.Heroes[ConfigHeroId];
    }
  }
}
