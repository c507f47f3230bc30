using DORTATIA;
using WMStore = DORTATIA.Config.Store;
using System;

public class StoreUtil
{
	public static bool IsEndTimerActive(WMStore store)
	{
		var endTime = store.GetEndTime();

		// EPOCH_START and DateTime.MaxValue both mean no end time. An end time already in the past
		// still returns true here.
		if (endTime != Util.EPOCH_START && endTime != System.DateTime.MaxValue)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Repeats the checks in StoreRestockTimer.RefreshTimer, so the two should be changed together
	/// or this answer and the shown timer drift apart.
	/// </summary>
	public static bool IsRestockTimerActive(WMStore store)
	{
		var utcTime = ServerTimeManager.instance.GetUTC();
		double minSeconds = double.MaxValue;
		bool restockActive = false;
		bool ffwdStore = false;

		var endTime = store.GetEndTime();

		if (endTime != Util.EPOCH_START &&
			endTime != System.DateTime.MaxValue)
		{
			double secondsToEnd = (endTime - utcTime).TotalSeconds;

			// Only an end that is still ahead caps the restock. An ended store leaves minSeconds
			// at double.MaxValue.
			if (secondsToEnd < minSeconds && secondsToEnd > 0)
			{
				minSeconds = secondsToEnd;
				ffwdStore = true;
			}
		}

		if (store.RestockTimerMinutes > 0)
		{
			var restockTime = store.GetNextRestockTime();
			double secondsToRestock = (restockTime - utcTime).TotalSeconds;

			// Since this timer will "reset", treat anything longer than the other ones
			// as infinity, so it doesn't get picked.
			if (secondsToRestock < minSeconds && secondsToRestock > 0)
			{
				// Example: the store ends in 1h and a restock is due in 2h, so the restock alone
				// does not make this true.
				restockActive = true;
			}
		}

		var personalizedOfferTime = store.FindNextItemEventBoundary();

		// HACK to make in/out semantics feel readable: the expiration boundaries of hidden items in active stores are a bit weird
		// for currency shelves because, for example, a 24 hour inshelves 5 minutes currency could be out of the shelf for 23h55m.
		// This means that the next "boundary" in the 23h55m case is actually when a hidden item comes BACK into the shelf,
		// which can also happen at various weird times (such as in 5 minutes). This would make the timer count away 5 minutes
		// before dropping back down to 23h55m. To get around this, once we hit a boundary, we en-sure that all of the timers
		// are active, and if the store is in 23h55m, then item boundary timers will go to date time max (so won't show on the timer)
		// Thus, the timer will count down page events properly and count-up correctly when in/out boundaries hit
		if (ffwdStore && personalizedOfferTime > endTime)
		{
			personalizedOfferTime = System.DateTime.MaxValue;
		}
		double currSeconds = (personalizedOfferTime - utcTime).TotalSeconds;

		// An offer boundary that is still ahead also counts, unless it was dropped for falling
		// after the store end.
		if (currSeconds > 0 && personalizedOfferTime != System.DateTime.MaxValue)
		{
			restockActive = true;
		}

		return restockActive;
	}
}
