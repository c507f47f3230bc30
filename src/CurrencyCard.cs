using UnityEngine;
using DORTATIA.Config;

/// <summary>
/// Pooled card of one currency: its icon on the AsyncImage children and its amount on the child
/// named "Amount", when the prefab has one.
/// </summary>
public class CurrencyCard : PoolableObject
{
	/// <summary>
	/// The currency of the last Setup, or null on a card not set up since it left the pool.
	/// </summary>
	public Currency LastConfiguredCurrency { get; private set; }

	/// <summary>
	/// Fetches the icon from its bundle on the source behaviour; showScrim dims it.
	/// </summary>
	public void Setup(Currency currency, MonoBehaviour source, long amount, bool showScrim)
	{
		LastConfiguredCurrency = currency;
		foreach (var image in GetComponentsInChildren<AsyncImage>(true))
		{
			image.SetStartingColor(showScrim ? Color.gray : Color.white);
			image.Setup(currency.Asset, source);
		}

		Transform child = transform.FindChild("Amount");
		if (child)
		{
			child.GetComponent<TMPro.TextMeshProUGUI>().text = amount.ToString("N0");
		}
	}

	public override void ResetForPool()
	{
		LastConfiguredCurrency = null;
	}
}
