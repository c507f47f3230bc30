/*
 * Shows a countdown to the store's end time, or hides it when there is none. The required
 * CountdownTimerDisplay is fetched once and reused across Setup calls.
 */
using WMStore = DORTATIA.Config.Store;
using UnityEngine;

[RequireComponent(typeof(CountdownTimerDisplay))]
public class StoreEndTimer : StoreElement
{
	private CountdownTimerDisplay timerDisplay;

	private void Init()
	{
		if (timerDisplay == null)
		{
			timerDisplay = GetComponent<CountdownTimerDisplay>();
		}
	}

	public override void Setup(WMStore store, AssetLoader loader, MonoBehaviour source)
	{
		Init();

		// Active means the end time is neither EPOCH_START nor DateTime.MaxValue.
		if (StoreUtil.IsEndTimerActive(store))
		{
			timerDisplay.SetupWithTargetDateTime(store.GetEndTime());
			timerDisplay.gameObject.SetActive(true);
			timerDisplay.formatString = LocalizedStoreStrings.STORE_CURRENCIES_ENDS_IN_FORMAT;
		}
		else
		{
			timerDisplay.gameObject.SetActive(false);
		}
	}
}
