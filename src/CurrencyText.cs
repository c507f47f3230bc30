/*
 * Shows a player currency using the text's localized template. The named placeholders amount, max
 * and display become indexes 0, 1 and 2, so "{amount}/{max}" becomes "{0}/{1}", and any format
 * suffix is kept. Each frame it reads the profile. A recharging currency shows its estimated
 * current amount, never below zero, and the text is rewritten only when that value changes; other
 * currencies are reformatted every frame.
 */
using UnityEngine;
using DORTATIA.Config;

[RequireComponent(typeof(TMPro.TextMeshProUGUI))]
public class CurrencyText : MonoBehaviour {
	public string currencyId;

	private string format;
	private TMPro.TextMeshProUGUI text;
	private int lastAmount = -1;

	void Awake() {
		text = GetComponent<TMPro.TextMeshProUGUI>();
		int i = -1;
		format = text.localizedText
			.Replace("{amount", "{" + ++i)
			.Replace("{max", "{" + ++i)
			.Replace("{display", "{" + ++i);
		text.text = string.Empty;
	}

	void Update() {
		DORTATIA.Profile.Player player = ProfileManager.Player;
		if (player == null) {
			return;
		}

		if (string.IsNullOrEmpty(currencyId)) {
			return;
		}

		DORTATIA.Profile.Currency currency = player.Currencies[currencyId];
		DORTATIA.Config.Currency configCurrency = ConfigManager.Data.Currencies[currencyId];
		if (configCurrency.RechargeRate > 0) {
			int amount = Mathf.Max(0, currency.GetEstimatedAmountNow(currency.Max));
			if (amount != lastAmount) {
				lastAmount = amount;
				text.text = string.Format(format, amount, currency.Max, currency.ConfigCurrency.Display);
			}
		} else {
			text.text = string.Format(format, currency.Amount, currency.Max, currency.ConfigCurrency.Display);
		}
	}
}
