using DORTATIA.Config;

/// <summary>
/// Alerts about the player's own limits: too many relics, too little of a currency.
/// </summary>
public static class PlayerUtils
{
	private static LocalizedString PLAYER_MAX_RELICS_HEADER = LocalizedString.Create("PLAYER_MAX_RELICS_HEADER", "TOO MANY RELICS");
	private static LocalizedString PLAYER_MAX_RELICS_BODY_FORMAT = LocalizedString.Create("PLAYER_MAX_RELICS_BODY_FORMAT", "You hold more than {0:N0} relics. Sell or fuse some before going on.");
	private static LocalizedString PLAYER_OK = LocalizedString.Create("PLAYER_OK", "OK");

	/// <summary>
	/// The player holds more relics than the config allows.
	/// </summary>
	public static void ShowMaxRelicModal()
	{
		string body = Util.Format(PLAYER_MAX_RELICS_BODY_FORMAT, ConfigManager.Data.Settings.MaxRelics);
		AlertViewModalModel modalModel = AlertViewModalModel.OneChoice(PLAYER_MAX_RELICS_HEADER, body, PLAYER_OK, delegate(object obj) {
			ModalManager.instance.PopModal();
		});
		ModalManager.instance.PushModal(modalModel);
	}

	/// <summary>
	/// The player has too little of the currency: says so (with the screen's message, when it
	/// gives one) and logs the navigation from the screen.
	/// </summary>
	public static void ShowCurrencyPurchase(DORTATIA.Profile.Currency currency, Scene fromScene, string message)
	{
		string title = Util.Format(LocalizedStoreStrings.STORE_CURRENCIES_NEED_MORE_FORMAT, currency.ConfigCurrency.Display);
		AlertViewModalModel modalModel = AlertViewModalModel.OneChoice(title, message ?? string.Empty, PLAYER_OK, delegate(object obj) {
			ModalManager.instance.PopModal();
		});
		Analytics.instance.NavigationButtonPress(fromScene.ToString(), currency.ConfigCurrency.CurrencyId, modalModel.scene.ToString(), string.Empty);
		ModalManager.instance.PushModal(modalModel);
	}
}
