/*
 * Shows a store's display name and the player's balance of that store's primary currency in a
 * TextMeshPro label.
 */
using TMPro;
using UnityEngine;

using DORTATIA;
using Config = DORTATIA.Config;
using Profile = DORTATIA.Profile;

[RequireComponent(typeof(TextMeshProUGUI))]
public class StoreWidgetText : StoreWidgetElement
{
    private string format;
    private TextMeshProUGUI text;
    private string storeId;
    private string primaryCurrencyId;
   
    private void OnEnable()
    {
        text = GetComponent<TextMeshProUGUI>();

        // format is built only on the first enable, and the label is cleared until Setup fills it.
        if (string.IsNullOrEmpty(format))
        {
            int i = -1;
            // The localized text becomes a format string: the store display placeholder becomes
            // index 0 and the currency amount index 1. So "{store.display}:
            // {player.currency.amount}" becomes "{0}: {1}".
            format = text.localizedText.Replace("{store.display", "{" + ++i).Replace("{player.currency.amount", "{" + ++i);
            text.text = string.Empty;
        }
    }

    public override void Setup(AssetLoader loader, StoreWidget widget, MonoBehaviour source)
    {
        storeId = widget.storeId;

        Config.Store store = ConfigManager.Data.Stores[storeId];
        // The first currency counts as primary; a store with no currencies gets an empty id.
        primaryCurrencyId = store.CurrencyIds.Count > 0 ? store.CurrencyIds[0] : string.Empty;

        RefreshText();
    }

    private void RefreshText()
    {
        // If Setup runs before OnEnable has cached the label, nothing is written.
        if(text != null)
        {
            Profile.Currency playerCurrency = null;
            long playerCurrencyValue = 0;
            // The player has no balance entry for an empty or unknown currency id, so the amount
            // shows as 0.
            if(ProfileManager.Player.Currencies.TryGetValue(primaryCurrencyId, out playerCurrency))
            {
                playerCurrencyValue = playerCurrency.Amount;
            }

            text.text = Util.Format(format, ConfigManager.Data.Stores[storeId].Display, playerCurrencyValue);
        }
    }
}
