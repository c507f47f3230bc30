/*
 * Fills the required Image with a currency icon through an AsyncImage, but only for card and gacha
 * offers that are not IAP. IAP offers and every other offer kind leave the image as it is. The
 * large flag picks the currency's large asset id instead of the small one.
 */
using UnityEngine;
using UnityEngine.UI;
using DORTATIA.Config;
using DORTATIA.Profile;

[RequireComponent(typeof(Image))]
public class StoreOfferCurrencyAsyncImage : StoreOfferElement
{
	public bool large;

	/// <summary>
	/// Reached through StoreOfferView.ResetForPool; the AsyncImage is added first if the object has
	/// none, so the reset always has a target.
	/// </summary>
	public override void Reset()
	{
		this.GetOrAddComponent<AsyncImage>().Reset();
	}

	public override void SetupCardOffer(AssetLoader loader, DORTATIA.Config.CardOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		// Only non-IAP offers look up CurrencyId; an IAP offer skips the lookup and leaves the
		// image untouched.
		if (!offer.IsIAP)
		{
			DORTATIA.Config.Currency currency = ConfigManager.Data.Currencies[offer.CurrencyId];
			SetupAsyncImageWithCurrency(currency, source);
		}
	}

	public override void SetupGachaOffer(AssetLoader loader, DORTATIA.Config.GachaOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		if (!offer.IsIAP)
		{
			DORTATIA.Config.Currency currency = ConfigManager.Data.Currencies[offer.CurrencyId];
			SetupAsyncImageWithCurrency(currency, source);
		}
	}

	public override void SetupLegacyStoreProductOffer(AssetLoader loader, DORTATIA.Config.LegacyStoreProductOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
	}

	public override void SetupSubscriptionOffer(AssetLoader loader, DORTATIA.Config.SubscriptionOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
	}

	public override void SetupInboxCampaignOffer(AssetLoader loader, DORTATIA.Config.InboxCampaignOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
	}

	public override void SetupGemOffer(AssetLoader loader, DORTATIA.Config.GemOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
	}

	public override void SetupGemPassOffer(AssetLoader loader, DORTATIA.Config.GemPassOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
	}

	private void SetupAsyncImageWithCurrency(DORTATIA.Config.Currency currency, MonoBehaviour source)
	{
		// The chosen asset id is used as an Assets key without a ContainsKey check.
		string assetId = (!large) ? currency.SmallAssetId : currency.LargeAssetId;
		DORTATIA.Config.Asset asset = ConfigManager.Data.Assets[assetId];
		AsyncImage asyncImage = this.GetOrAddComponent<AsyncImage>();
		// The graphic's existing tint is passed on as the starting color; white is used only when
		// no MaskableGraphic is found on the object.
		Color startingColor = Color.white;
		MaskableGraphic maskable = GetComponent<MaskableGraphic>();
		if (maskable != null)
		{
			startingColor = maskable.color;
		}
		asyncImage.SetStartingColor(startingColor);
		asyncImage.Setup(asset, source);
	}
}
