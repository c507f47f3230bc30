/*
 * Writes an offer's real-money price display into the required Text. Each offer-kind setup wraps
 * the offer's id in a PurchasableOffer tagged with its kind and passes it to Setup. Setup runs
 * OffersManager.RetrieveIAPPriceDisplay as a coroutine on the caller-supplied MonoBehaviour rather
 * than on this element.
 */
using UnityEngine;
using UnityEngine.UI;
using DORTATIA.Config;
using DORTATIA.Profile;

[RequireComponent(typeof(Text))]
public class StoreOfferPriceText : StoreOfferElement
{
	/// <summary>
	/// Holds the running price coroutine together with the behaviour that started it, because Unity
	/// can only stop a coroutine through the MonoBehaviour it was started on.
	/// </summary>
	private Coroutine vendorPriceTask;

	private MonoBehaviour coroutineSource;

	public override void SetupCardOffer(AssetLoader loader, DORTATIA.Config.CardOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		Setup(new PurchasableOffer(PurchasableOfferType.Card, offer.CardOfferId), loader, source);
	}

	public override void SetupGachaOffer(AssetLoader loader, DORTATIA.Config.GachaOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		Setup(new PurchasableOffer(PurchasableOfferType.Gacha, offer.GachaOfferId), loader, source);
	}

	public override void SetupLegacyStoreProductOffer(AssetLoader loader, DORTATIA.Config.LegacyStoreProductOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		Setup(new PurchasableOffer(PurchasableOfferType.LegacyStoreProduct, offer.OfferId), loader, source);
	}

	public override void SetupSubscriptionOffer(AssetLoader loader, DORTATIA.Config.SubscriptionOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		Setup(new PurchasableOffer(PurchasableOfferType.Subscription, offer.OfferId), loader, source);
	}

	public override void SetupInboxCampaignOffer(AssetLoader loader, DORTATIA.Config.InboxCampaignOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		Setup(new PurchasableOffer(PurchasableOfferType.InboxCampaign, offer.OfferId), loader, source);
	}

	public override void SetupGemOffer(AssetLoader loader, DORTATIA.Config.GemOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		Setup(new PurchasableOffer(PurchasableOfferType.Gem, offer.OfferId), loader, source);
	}

	public override void SetupGemPassOffer(AssetLoader loader, DORTATIA.Config.GemPassOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		Setup(new PurchasableOffer(PurchasableOfferType.GemPass, offer.OfferId), loader, source);
	}

	public void Setup(PurchasableOffer purchasableOffer, AssetLoader loader, MonoBehaviour source)
	{
		// When a reused view is set up again, the previous lookup is stopped first, so an earlier
		// offer's price coroutine does not keep running against the same Text.
		if (vendorPriceTask != null)
		{
			coroutineSource.StopCoroutine(vendorPriceTask);
			vendorPriceTask = null;
			coroutineSource = null;
		}
		coroutineSource = source;
		Text text = GetComponent<Text>();
		// The coroutine's lifetime follows source, so deactivating or destroying source's game
		// object ends it even while this element stays active.
		vendorPriceTask = source.StartCoroutine(OffersManager.RetrieveIAPPriceDisplay(purchasableOffer, text));
	}
}
