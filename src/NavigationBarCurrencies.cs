using System.Collections.Generic;
using TMPro;
using UnityEngine;

/// <summary>
/// The navigation bar's row of currencies: one text per loaded currency id, showing its name and
/// the player's amount (recharging currencies as estimated now), kept up to date every frame.
/// </summary>
public class NavigationBarCurrencies : MonoBehaviour
{
	List<string> currencyIds = new List<string>();
	List<TextMeshProUGUI> texts = new List<TextMeshProUGUI>();

	public void Clear()
	{
		foreach (TextMeshProUGUI text in texts)
		{
			Destroy(text.gameObject);
		}
		texts.Clear();
		currencyIds.Clear();
	}

	public void LoadCurrencies(List<string> ids, AssetLoader loader)
	{
		Clear();
		foreach (string id in ids)
		{
			GameObject item = new GameObject(id);
			item.transform.SetParent(transform, false);
			currencyIds.Add(id);
			texts.Add(item.AddComponent<TextMeshProUGUI>());
		}
		Refresh();
	}

	void Update()
	{
		Refresh();
	}

	void Refresh()
	{
		DORTATIA.Profile.Player player = ProfileManager.Player;
		if (player == null)
		{
			return;
		}
		for (int i = 0; i < currencyIds.Count; i++)
		{
			DORTATIA.Profile.Currency currency;
			if (!player.Currencies.TryGetValue(currencyIds[i], out currency))
			{
				continue;
			}
			DORTATIA.Config.Currency configCurrency = ConfigManager.Data.Currencies[currencyIds[i]];
			long amount = configCurrency.RechargeRate > 0 ? Mathf.Max(0, currency.GetEstimatedAmountNow(currency.Max)) : currency.Amount;
			texts[i].text = string.Format("{0} {1}", configCurrency.Display, amount);
		}
	}
}
