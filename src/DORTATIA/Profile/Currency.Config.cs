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

    /// <summary>
    /// The amount now, counting the recharge since LastRechargeTime: one unit per RechargeRate
    /// seconds of server time, up to max. An amount already at or over max, or a currency that
    /// does not recharge, is the stored Amount.
    /// </summary>
    public int GetEstimatedAmountNow(int max) {
      if (Amount >= max || ConfigCurrency == null || ConfigCurrency.RechargeRate <= 0 || LastRechargeTime == null) {
        return (int)Amount;
      }
      double elapsed = (Singleton<ServerTimeManager>.instance.GetUTC() - LastRechargeTime.ToDateTime()).TotalSeconds;
      long recharged = elapsed > 0 ? (long)System.Math.Floor(elapsed / ConfigCurrency.RechargeRate) : 0;
      return (int)System.Math.Min(max, Amount + recharged);
    }

    /// <summary>
    /// A currency can be bought when it is not one that refills over time (an energy); the
    /// energies themselves come from card offers paid in a purchasable currency.
    /// </summary>
    public bool IsPurchaseable() {
      return ConfigCurrency != null && ConfigCurrency.RechargeRate <= 0;
    }
  }
}
