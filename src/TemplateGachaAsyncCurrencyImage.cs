/*
 * Shows the icon of the currency a gacha offer costs. Setup resolves the offer, looks up its
 * currency, and hands the large or small asset to an AsyncImage loaded through the caller's
 * source, keeping the image's current color as the starting color.
 */
using UnityEngine;
using DORTATIA.Config;
using DORTATIA.Profile;
using Currency = DORTATIA.Config.Currency;

[RequireComponent(typeof(UnityEngine.UI.Image))]
public class TemplateGachaAsyncCurrencyImage : MonoBehaviour, ITemplateAssetElement
{
	//------------------------------------------------------
	public Scene analyticsFromScene { get; set; }
	public string analyticsFromInfo { get; set; }

	//------------------------------------------------------

	[TemplateSymbol(TemplateSymbolType.GachaOffer)]
	public string gachaOfferId;

	/// <summary>
	/// Selects the currency's large asset instead of the small one.
	/// </summary>
	public bool large;

	public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source)
	{
		string curGachaOfferId = view.GetReplacement( gachaOfferId );
		GachaOffer gachaOffer = ConfigManager.Data.GachaOffers[curGachaOfferId];

		Currency costCurrency = ConfigManager.Data.Currencies [gachaOffer.CurrencyId];
		SetupAsyncImageWithCurrency(costCurrency, source); 
	}

	private void SetupAsyncImageWithCurrency(Currency currency, MonoBehaviour source)
	{
		string currencyAssetId = large ? currency.LargeAssetId : currency.SmallAssetId;
		Asset asset = ConfigManager.Data.Assets[currencyAssetId];
		// Adds an AsyncImage on first use and reuses it on later Setups.
		AsyncImage asyncImage = this.GetOrAddComponent<AsyncImage>();
		Color startingColor = Color.white;
		// The current graphic color is passed on as the starting color; without a MaskableGraphic
		// it falls back to white.
		UnityEngine.UI.MaskableGraphic maskable = GetComponent<UnityEngine.UI.MaskableGraphic>();
		if (maskable != null)
		{
			startingColor = maskable.color;
		}
		asyncImage.SetStartingColor(startingColor);
		// The load runs through source, the MonoBehaviour given to Setup.
		asyncImage.Setup(asset, source);
	}
}
