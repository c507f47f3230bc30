/*
 * Shows a card offer's currency cost in a TextMeshPro label: Setup looks up the offer through the
 * template view's replacement id, moves to its first valid step-up offer, and formats that cost
 * into the label's text. At runtime the localized text is turned once into a composite format
 * string and cached.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using DORTATIA;
using System;
using DORTATIA.Config;


public class TemplateAssetCardCurrencyCostText : MonoBehaviour, ITemplateAssetElement
{
    [TemplateSymbolAttribute(TemplateSymbolType.CardOffer)]
    public string cardOfferId;

    private string originalFormat
    {
        get
        {
            if (Application.isPlaying)
            {
                // Converted only once; later Setup calls reuse the cached format.
                if (_originalFormat == null)
                {
                    TextMeshProUGUI t = GetComponent<TextMeshProUGUI>();
                    int idx = -1;
                    // "{card.cost}" becomes "{0:N0}", a thousands-separated whole number such as
                    // "1,500". idx is incremented once, so every occurrence uses index 0.
                    _originalFormat = t.localizedText.Replace("{card.cost", "{" + (++idx) + ":N0");
                }
                return _originalFormat;
            }
            // Outside play mode the current text is used as the format without conversion.
            return GetComponent<TextMeshProUGUI>().text;
        }
    }
    private string _originalFormat;

    public Scene analyticsFromScene { get; set; }
    public string analyticsFromInfo { get; set; }


    public void AssetsForElement(AssetLoader loader, TemplateSource view)
    {
    }

    public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source)
    {
        TextMeshProUGUI t = GetComponent<TextMeshProUGUI>();
        CardOffer cardOffer = ConfigManager.Data.CardOffers[view.GetReplacement(cardOfferId, false)];
        CardOffer validCardOffer = cardOffer.FirstValidStepUpCardOffer;
        t.text = string.Format(originalFormat, validCardOffer.CurrencyCost);
    }
}
