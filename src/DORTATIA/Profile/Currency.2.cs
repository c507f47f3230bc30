namespace DORTATIA.Profile
{
  /// <summary>
  /// The link from the owned currency to its config entry, which needs the config Data.
  /// </summary>
  public partial class Currency
  {
    /// <summary>
    /// Resolved in Setup from ConfigCurrencyId; never written by Write.
    /// </summary>
    public DORTATIA.Config.Currency ConfigCurrency { get; private set; }

    public void Setup(DORTATIA.Config.Data data) {
      ConfigCurrency = data.Currencies[ConfigCurrencyId];
    }
  }
}
