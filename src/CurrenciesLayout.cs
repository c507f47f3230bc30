using System.Collections.Generic;
using TMPro;
using UnityEngine;

/// <summary>
/// The navigation bar's row of currencies: one child per currency id, showing the player's amount.
/// </summary>
public class CurrenciesLayout : MonoBehaviour
{
	/// <summary>
	/// Removes the currencies shown.
	/// </summary>
	public void Clear()
	{
		foreach (Transform child in transform)
		{
			Object.Destroy(child.gameObject);
		}
	}

	/// <summary>
	/// Shows the given currencies in order, in place of those shown before.
	/// </summary>
	public void LoadCurrencies(List<string> currencyIds, AssetLoader loader)
	{
		Clear();
		var player = ProfileManager.Player;
		foreach (string currencyId in currencyIds)
		{
			DORTATIA.Profile.Currency currency;
			long amount = player != null && player.Currencies != null && player.Currencies.TryGetValue(currencyId, out currency) ? currency.Amount : 0;
			var item = new GameObject(currencyId, typeof(RectTransform));
			item.transform.SetParent(transform, false);
			item.AddComponent<TextMeshProUGUI>().text = string.Format("{0}: {1:N0}", ConfigManager.Data.Currencies[currencyId].Display, amount);
		}
	}
}
