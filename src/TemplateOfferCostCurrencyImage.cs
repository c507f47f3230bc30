/*
 * Sets the Image sprite to the small icon of the currency an offer costs. The offer id comes from
 * the template, and the sprite is loaded synchronously through the asset loader. If the cost
 * currency id is empty or missing from config, the sprite is left unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

using DORTATIA;
using Config = DORTATIA.Config;

[RequireComponent(typeof(Image))]
public class TemplateOfferCostCurrencyImage : MonoBehaviour, ITemplateAssetElement
{
    [TemplateSymbolAttribute(Config.TemplateSymbolType.CostCurrencyImageOffer)]
    public string offerId;
    public Scene analyticsFromScene { get; set; }
    public string analyticsFromInfo { get; set; }
    public void Setup(AssetLoader assetLoader, TemplateSource view, MonoBehaviour source)
    {
        string replacedOfferId = view.GetReplacement(offerId, false);
        string costCurrencyId = OfferUtil.GetCostCurrencyId(replacedOfferId);

        if (false == string.IsNullOrEmpty(costCurrencyId) && ConfigManager.Data.Currencies.ContainsKey(costCurrencyId))
        {
            var currency = ConfigManager.Data.Currencies[costCurrencyId];
            // Only the currency is checked for presence; the asset is indexed directly by
            // SmallAssetId.
            var asset = ConfigManager.Data.Assets[currency.SmallAssetId];
            var image = GetComponent<Image>();
            image.sprite = assetLoader.GetSync<Sprite>(asset);
        }
    }
}
