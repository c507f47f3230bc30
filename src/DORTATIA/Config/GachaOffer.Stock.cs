using System;
using System.Collections.Generic;

namespace DORTATIA.Config
{
  /// <summary>
  /// Stock and store membership of a gacha offer, as StoreInventoryItem reads them. A gacha offer
  /// carries no stock cap, so it never sells out; what the player can afford still limits it.
  /// </summary>
  public partial class GachaOffer
  {
    HashSet<Store> stores = new HashSet<Store>();

    /// <summary>
    /// True once a store with a restock timer holds this offer, unless DoesNotRestock is set.
    /// </summary>
    public bool CanBeRestocked { get; private set; }

    public int AvailableInventory {
      get { return int.MaxValue; }
    }

    /// <summary>
    /// An in-app purchase is limited by stock only; a currency price by the player's amount of that
    /// currency (a cost of 0 counts as unlimited). No currency at all affords nothing.
    /// </summary>
    public int AffordableInventory {
      get {
        if (IsIAP || !string.IsNullOrEmpty(IapProductId)) {
          return AvailableInventory;
        }
        if (!string.IsNullOrEmpty(CurrencyId)) {
          return (int)Math.Min(CurrencyCost == 0 ? int.MaxValue : ProfileManager.Player.Currencies[CurrencyId].Amount / CurrencyCost, AvailableInventory);
        }
        return 0;
      }
    }

    public void AddStoreMembership(Data data, Store store) {
      stores.Add(store);
      if (!DoesNotRestock && !CanBeRestocked && store.RestockTimerMinutes > 0) {
        CanBeRestocked = true;
      }
    }

    public bool IsMemberOfStore(Store store) {
      return stores.Contains(store);
    }

    /// <summary>
    /// The live phase of the offer's events, or null when none is running.
    /// </summary>
    public EventInfo GetEventInfo() {
      return UnlockUtils.GetEventInfo(this.EventIds, this.EventPhases, false);
    }

    /// <summary>
    /// Whether the offer can still be bought: one without events always can; one with events while
    /// an event is live past its preview.
    /// </summary>
    public bool IsValidAndEnabled {
      get {
        EventInfo eventInfo = GetEventInfo();
        return eventInfo != null && eventInfo.phase != EventPhase.Preview;
      }
    }
  }
}
