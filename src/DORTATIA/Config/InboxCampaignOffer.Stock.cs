using System;

namespace DORTATIA.Config
{
  /// <summary>
  /// Stock of the offer, as StoreInventoryItem reads it. The offer carries no stock cap, so it
  /// never sells out.
  /// </summary>
  public partial class InboxCampaignOffer
  {
    public int AvailableInventory {
      get { return int.MaxValue; }
    }

    /// <summary>
    /// An in-app purchase is limited by stock only; a currency price by the player's amount of that
    /// currency (a cost of 0 counts as unlimited). No price at all affords nothing.
    /// </summary>
    public int AffordableInventory {
      get {
        if (!string.IsNullOrEmpty(IapProductId)) {
          return AvailableInventory;
        }
        if (!string.IsNullOrEmpty(CurrencyId)) {
          return (int)Math.Min(CurrencyCost == 0 ? int.MaxValue : ProfileManager.Player.Currencies[CurrencyId].Amount / CurrencyCost, AvailableInventory);
        }
        return 0;
      }
    }
  }
}
