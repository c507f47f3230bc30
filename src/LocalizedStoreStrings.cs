using DORTATIA.Config;

/// <summary>
/// The store screens' shared texts, each with its localization key and default.
/// </summary>
public static class LocalizedStoreStrings
{
    /// <summary>
    /// Each of the three timers takes a time text already formatted for {0}; they differ only in
    /// wording.
    /// </summary>
    public static LocalizedString STORE_CURRENCIES_ENDS_IN_FORMAT = LocalizedString.Create("STORE_CURRENCIES_ENDS_IN_FORMAT", "Ends in {0}");
    public static LocalizedString STORE_CURRENCIES_RESTOCKS_IN_FORMAT = LocalizedString.Create("STORE_CURRENCIES_RESTOCKS_IN_FORMAT", "Restocks in {0}");
    public static LocalizedString STORE_CURRENCIES_NEW_OFFERS_IN_FORMAT = LocalizedString.Create("STORE_CURRENCIES_NEW_OFFERS_IN_FORMAT", "New offers in {0}");
    public static LocalizedString STORE_CURRENCIES_NEED_MORE_FORMAT = LocalizedString.Create("STORE_CURRENCIES_NEED_MORE_FORMAT", "NEED MORE {0}");
    public static LocalizedString STORE_CURRENCIES_PURCHASING = LocalizedString.Create("STORE_CURRENCIES_PURCHASING", "Purchasing...");
    /// <summary>
    /// With STORE_CURRENCIES_VIP_THIS as its argument, this reads "this VIP".
    /// </summary>
    public static LocalizedString STORE_CURRENCIES_VIP_DISPLAY_FORMAT = LocalizedString.Create("STORE_CURRENCIES_VIP_DISPLAY_FORMAT", "{0} VIP");
    public static LocalizedString STORE_CURRENCIES_VIP_THIS = LocalizedString.Create("STORE_CURRENCIES_VIP_THIS", "this");
    public static LocalizedString STORE_INVENTORY_UNLIMITED = LocalizedString.Create("STORE_INVENTORY_UNLIMITED", "Unlimited");
    public static LocalizedString STORE_INVENTORY_REMAIN_FORMAT = LocalizedString.Create("STORE_INVENTORY_REMAIN_FORMAT", "{0} left");
    public static LocalizedString STORE_INVENTORY_SOLD_OUT = LocalizedString.Create("STORE_INVENTORY_SOLD_OUT", "Sold out");
    /// <summary>
    /// A separate key from PVP_OK and BUTTON_OK, so the store modal's button is translated apart.
    /// </summary>
    public static LocalizedString STORE_MODAL_CONFIRM = LocalizedString.Create("STORE_MODAL_CONFIRM", "OK");
    public static LocalizedString STORE_PURCHASE_RECEIVED_TITLE = LocalizedString.Create("STORE_PURCHASE_RECEIVED_TITLE", "PURCHASE RECEIVED");
    /// <summary>
    /// Singular and plural bodies share a title; the plural reads right only for more than one
    /// item.
    /// </summary>
    public static LocalizedString STORE_PURCHASE_RECEIVED_BODY_SINGULAR = LocalizedString.Create("STORE_PURCHASE_RECEIVED_BODY_SINGULAR", "This item has been added to your inventory.");
    public static LocalizedString STORE_PURCHASE_RECEIVED_BODY_PLURAL = LocalizedString.Create("STORE_PURCHASE_RECEIVED_BODY_PLURAL", "These items have been added to your inventory.");
    public static LocalizedString STORE_GEMS_PURCHASE_BONUSES = LocalizedString.Create("STORE_GEMS_PURCHASE_BONUSES", "PURCHASE BONUSES");
    /// <summary>
    /// {0} takes the purchase's name.
    /// </summary>
    public static LocalizedString STORE_GEMS_PURCHASE_BONUSES_BODY_FORMAT = LocalizedString.Create("STORE_GEMS_PURCHASE_BONUSES_BODY_FORMAT", "Thank you for purchasing {0}. You also received:");
    public static LocalizedString STORE_GEMS_MESSAGE_MODAL_CONFIRM = LocalizedString.Create("STORE_GEMS_MESSAGE_MODAL_CONFIRM", "OK");
    /// <summary>
    /// A gacha results key kept with the store texts; it has no STORE_ prefix.
    /// </summary>
    public static LocalizedString GACHA_RESULTS_OPEN_AGAIN = LocalizedString.Create("GACHA_RESULTS_OPEN_AGAIN", "OPEN AGAIN");
}
