using System;
using System.Collections.Generic;

namespace DORTATIA.Config
{
  /// <summary>
  /// A store's inventory and its times: when it closes, when it restocks, and when one of its items
  /// next comes or goes.
  /// </summary>
  public partial class Store
  {
    /// <summary>
    /// Every item the config lists for this store, shown or not.
    /// </summary>
    public List<StoreInventoryItem> items
    {
      get
      {
        List<StoreInventoryItem> list = null;
        if (ConfigManager.Data.StoreInventories != null)
          ConfigManager.Data.StoreInventories.TryGetValue(this.StoreId, out list);
        return list ?? new List<StoreInventoryItem>();
      }
    }

    /// <summary>
    /// The end of the store's event phase: DateTime.MaxValue for a store outside events, and
    /// Util.EPOCH_START when none of its event phases is running (the store is closed).
    /// </summary>
    public DateTime GetEndTime()
    {
      EventInfo eventInfo = UnlockUtils.GetEventInfo(this.EventIds, this.EventPhases);
      if (eventInfo == null)
        return Util.EPOCH_START;
      return eventInfo.endTime;
    }

    /// <summary>
    /// Open now: the player's rank does not hide it and its end time is still ahead.
    /// </summary>
    public bool Available
    {
      get
      {
        if (UnlockUtils.GetRankUnlock(this.ShowRank, 0, this.HideRank) == RankUnlock.Hidden)
          return false;
        return Singleton<ServerTimeManager>.instance.GetUTC() < GetEndTime();
      }
    }

    /// <summary>
    /// Restocks fall on whole multiples of RestockTimerMinutes counted from the Unix epoch; this is
    /// the first one after now. DateTime.MaxValue when the store does not restock.
    /// </summary>
    public DateTime GetNextRestockTime()
    {
      if (this.RestockTimerMinutes <= 0)
        return DateTime.MaxValue;
      double period = this.RestockTimerMinutes * 60.0;
      double elapsed = (Singleton<ServerTimeManager>.instance.GetUTC() - Util.EPOCH_START).TotalSeconds;
      return Util.EPOCH_START.AddSeconds((Math.Floor(elapsed / period) + 1) * period);
    }

    /// <summary>
    /// The items shown now, in DisplayOrder: each active item, and for an item that is not, the
    /// first active offer of its step-up chain.
    /// </summary>
    public List<StoreInventoryItem> GetAvailableItems()
    {
      var available = new List<StoreInventoryItem>();
      foreach (StoreInventoryItem item in this.items)
      {
        StoreInventoryItem shown = item;
        while (shown != null && !shown.IsActive)
          shown = shown.GetStepUp();
        if (shown != null)
          available.Add(shown);
      }
      available.Sort((x, y) => x.DisplayOrder.CompareTo(y.DisplayOrder));
      return available;
    }

    /// <summary>
    /// The soonest start or end, after now, of an event phase of one of the store's items;
    /// DateTime.MaxValue when none is ahead.
    /// </summary>
    public DateTime FindNextItemEventBoundary()
    {
      DateTime now = Singleton<ServerTimeManager>.instance.GetUTC();
      DateTime next = DateTime.MaxValue;
      foreach (StoreInventoryItem item in this.items)
      {
        EventInfo eventInfo = item.GetEventInfo();
        if (eventInfo == null || eventInfo.phase == EventPhase.NonEvent)
          continue;
        if (eventInfo.startTime > now && eventInfo.startTime < next)
          next = eventInfo.startTime;
        if (eventInfo.endTime > now && eventInfo.endTime < next)
          next = eventInfo.endTime;
      }
      return next;
    }
  }
}
