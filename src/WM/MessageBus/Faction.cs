namespace WM.MessageBus
{
  /// <summary>
  /// A faction of heroes, with the relic and scroll sets paired with it.
  /// </summary>
  public class Faction
  {
    private FactionPairing pairing;

    public Faction(FactionPairing pairing) {
      this.pairing = pairing;
    }

    public FactionPairing GetFactionPairing() {
      return pairing;
    }
  }
}
