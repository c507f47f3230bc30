using System.Collections.Generic;
using DORTATIA.Config;
using TMPro;
using UnityEngine;

/// <summary>
/// The popup that offers a card offer paid in a currency: what it gives, what it costs, an optional
/// message and what the purchase is for (an opponent's name). Its button is set up by the caller.
/// Its texts need no assets, so the loader and templates are not used.
/// </summary>
public class CurrencyOfferPurchaseView : MonoBehaviour
{
    public DarkenButton button;
    public TextMeshProUGUI messageText;
    public TextMeshProUGUI subjectText;
    public TextMeshProUGUI offerNameText;
    public TextMeshProUGUI amountText;
    public TextMeshProUGUI costText;

    public void Setup(CardOffer offer, string message, string subject, AssetLoader loader, List<string> withTemplates)
    {
        SetText(messageText, message);
        SetText(subjectText, subject);
        SetText(offerNameText, offer.LocalizedName);
        SetText(amountText, offer.ProductAmount.ToString());
        SetText(costText, offer.CurrencyCost.ToString());
    }

    // A text left empty is hidden.
    private static void SetText(TextMeshProUGUI label, string value)
    {
        if (label == null)
        {
            return;
        }
        label.text = value ?? string.Empty;
        label.gameObject.SetActive(!string.IsNullOrEmpty(value));
    }
}
