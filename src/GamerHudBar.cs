using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The chrome's bar of the player's own currencies. A screen whose currency the bar already shows
/// leaves it off its navigation bar.
/// </summary>
public class GamerHudBar : MonoBehaviour
{
	/// <summary>
	/// The ids of the currencies the bar shows.
	/// </summary>
	public List<string> currencyIds = new List<string>();

	public bool CurrencyShownOnBar(string currencyId)
	{
		return currencyIds.Contains(currencyId);
	}
}
