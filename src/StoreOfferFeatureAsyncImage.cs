/*
 * Shows the large icon of the currency that a gem or gem pass product grants, through an
 * AsyncImage added on demand. Both setups look up the offer's store product and act only when its
 * item type is Currency, using ItemId as the currency key. Other offer kinds, and products
 * granting anything else, leave the image unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using DORTATIA.Config;
using DORTATIA.Profile;

[RequireComponent(typeof(Image))]
public class StoreOfferFeatureAsyncImage : StoreOfferElement
{
	/// <summary>
	/// Reached through StoreOfferView.ResetForPool; the AsyncImage is created if missing before it
	/// is reset.
	/// </summary>
	public override void Reset()
	{
		this.GetOrAddComponent<AsyncImage>().Reset();
	}

	public override void SetupCardOffer(AssetLoader loader, DORTATIA.Config.CardOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
	}

	public override void SetupGachaOffer(AssetLoader loader, DORTATIA.Config.GachaOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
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
		StoreProduct storeProduct = ConfigManager.Data.StoreProducts[offer.StoreProductId];
		// Products of any other item type skip the image entirely.
		if (storeProduct.ItemType == DORTATIA.Config.LootItemType.Currency)
		{
			Asset largeAsset = ConfigManager.Data.Currencies[storeProduct.ItemId].LargeAsset;
			AsyncImage asyncImage = this.GetOrAddComponent<AsyncImage>();
			// The starting color is plain white rather than the Image's own color, unlike
			// StoreOfferCurrencyAsyncImage.
			asyncImage.SetStartingColor(Color.white);
			asyncImage.Setup(largeAsset, source);
		}
	}

	public override void SetupGemPassOffer(AssetLoader loader, DORTATIA.Config.GemPassOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		// Same path as SetupGemOffer: StoreProductId must be a key in StoreProducts, and for
		// Currency products ItemId must be a key in Currencies.
		StoreProduct storeProduct = ConfigManager.Data.StoreProducts[offer.StoreProductId];
		if (storeProduct.ItemType == DORTATIA.Config.LootItemType.Currency)
		{
			Asset largeAsset = ConfigManager.Data.Currencies[storeProduct.ItemId].LargeAsset;
			AsyncImage asyncImage = this.GetOrAddComponent<AsyncImage>();
			asyncImage.SetStartingColor(Color.white);
			asyncImage.Setup(largeAsset, source);
		}
	}
}
