using WMStore = DORTATIA.Config.Store;
using UnityEngine;

[RequireComponent(typeof(CountdownTimerDisplay))]
public class StoreRestockTimer : StoreElement
{
	private CountdownTimerDisplay timerDisplay;

	private void Init()
	{
		if (timerDisplay == null)
		{
			timerDisplay = GetComponent<CountdownTimerDisplay>();
		}
	}

	private void RefreshTimer(WMStore store, MonoBehaviour source)
	{
		var utcTime = ServerTimeManager.instance.GetUTC();
		double minSeconds = double.MaxValue;
		// Do this initially since stores could have an end timer and no restock timer.
		timerDisplay.gameObject.SetActive(false);
		bool ffwdStore = false;

		var endTime = store.GetEndTime();

		// A set end time that is still ahead becomes the cap for the restock timer and marks the
		// store as ending.
		if (endTime != Util.EPOCH_START &&
			endTime != System.DateTime.MaxValue)
		{
			double secondsToEnd = (endTime - utcTime).TotalSeconds;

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
				// Restock is shown only when it comes before the store end, for example an end in
				// 2h and a restock in 30m.
				timerDisplay.gameObject.SetActive(true);
				timerDisplay.SetupWithTargetDateTime(restockTime);
				timerDisplay.formatString = LocalizedStoreStrings.STORE_CURRENCIES_RESTOCKS_IN_FORMAT;
				minSeconds = secondsToRestock;
			}
		}

		// This is checked last, so a valid offer boundary replaces the restock label and target
		// only when it falls sooner than the restock.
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
			// An offer boundary after the store end is dropped, so it never drives this timer.
			personalizedOfferTime = System.DateTime.MaxValue;
		}
		double currSeconds = (personalizedOfferTime - utcTime).TotalSeconds;

		if (currSeconds > 0 && currSeconds < minSeconds && personalizedOfferTime != System.DateTime.MaxValue)
		{
			timerDisplay.gameObject.SetActive(true);
			// This is the same instant as personalizedOfferTime, rebuilt from the seconds left.
			timerDisplay.SetupWithTargetDateTime(utcTime.AddSeconds(currSeconds));
			timerDisplay.formatString = LocalizedStoreStrings.STORE_CURRENCIES_NEW_OFFERS_IN_FORMAT;
		}
	}

	public override void Setup(WMStore store, AssetLoader loader, MonoBehaviour source)
	{
		Init();
		RefreshTimer(store, source);
	}
}
