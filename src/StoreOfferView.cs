/*
 * Root of one pooled offer view: it forwards pooling calls and offer setup to every
 * StoreOfferElement beneath it, including inactive ones. Setup resolves the offer id against the
 * config offer tables in a fixed order. For the first table that contains the id, it calls that
 * kind's setup method on every element. Both public Setup overloads end in the same private
 * method; the offer-id overload supplies no inventory item and no StoreView.
 */
using UnityEngine;
using DORTATIA.Config;
using DORTATIA.Profile;

public class StoreOfferView : MonoBehaviour
{
	public void ResetForPool()
	{
		// Inactive children are included so that elements hidden by an earlier setup still get
		// reset.
		StoreOfferElement[] elements = GetComponentsInChildren<StoreOfferElement>(true);
		foreach (StoreOfferElement storeOfferElement in elements)
		{
			storeOfferElement.Reset();
		}
	}

	public void Recycle(Transform newParent)
	{
		StoreOfferElement[] elements = GetComponentsInChildren<StoreOfferElement>(true);
		foreach (StoreOfferElement storeOfferElement in elements)
		{
			storeOfferElement.Recycle(newParent);
		}
	}

	public void Setup(StoreInventoryItem storeInventoryItem, Player player, StoreView storeView, AssetLoader loader, TemplateSource view, MonoBehaviour source, Scene analyticsFromScene, string analyticsFromInfo)
	{
		StoreOfferViewSetup(storeInventoryItem.OfferId, storeInventoryItem, player, storeView, loader, view, source, analyticsFromScene, analyticsFromInfo);
	}

	public void Setup(string offerId, Player player, AssetLoader loader, TemplateSource view, MonoBehaviour source, Scene analyticsFromScene, string analyticsFromInfo)
	{
		// A null StoreView makes each element's cardManager fall back to
		// ChromeManager.instance.cards, and every element receives a null StoreInventoryItem.
		StoreOfferViewSetup(offerId, null, player, null, loader, view, source, analyticsFromScene, analyticsFromInfo);
	}

	private void StoreOfferViewSetup(string replacedOfferId, StoreInventoryItem storeInventoryItem, Player player, StoreView storeView, AssetLoader loader, TemplateSource view, MonoBehaviour source, Scene analyticsFromScene, string analyticsFromInfo)
	{
		// The analytics origin and StoreView are set on every element before any offer setup runs,
		// so they are already in place inside the Setup...Offer methods.
		StoreOfferElement[] elements = GetComponentsInChildren<StoreOfferElement>(true);
		foreach (StoreOfferElement storeOfferElement in elements)
		{
			storeOfferElement.SetupAnalytics(analyticsFromScene, analyticsFromInfo);
			storeOfferElement.SetupStoreView(storeView);
		}
		// The lookup order is Card, Gacha, Subscription, InboxCampaign, Gem, GemPass; an id
		// present in several tables is handled only as the first. An id found in none of them runs
		// no offer setup, so elements keep whatever their last setup left. No branch here calls
		// SetupLegacyStoreProductOffer.
		if (ConfigManager.Data.CardOffers.ContainsKey(replacedOfferId))
		{
			DORTATIA.Config.CardOffer offer = ConfigManager.Data.CardOffers[replacedOfferId];
			// The true flag matters because StoreOfferCountVisibility deactivates its own object;
			// without it, a hidden element would never be re-evaluated for the next offer.
			StoreOfferElement[] cardElements = GetComponentsInChildren<StoreOfferElement>(true);
			foreach (StoreOfferElement storeOfferElement in cardElements)
			{
				storeOfferElement.SetupCardOffer(loader, offer, storeInventoryItem, player, source, view);
			}
		}
		else if (ConfigManager.Data.GachaOffers.ContainsKey(replacedOfferId))
		{
			DORTATIA.Config.GachaOffer gachaOffer = ConfigManager.Data.GachaOffers[replacedOfferId];
			StoreOfferElement[] gachaElements = GetComponentsInChildren<StoreOfferElement>(true);
			foreach (StoreOfferElement storeOfferElement in gachaElements)
			{
				storeOfferElement.SetupGachaOffer(loader, gachaOffer, storeInventoryItem, player, source, view);
			}
		}
		else if (ConfigManager.Data.SubscriptionOffers.ContainsKey(replacedOfferId))
		{
			DORTATIA.Config.SubscriptionOffer subscriptionOffer = ConfigManager.Data.SubscriptionOffers[replacedOfferId];
			StoreOfferElement[] subscriptionElements = GetComponentsInChildren<StoreOfferElement>(true);
			foreach (StoreOfferElement storeOfferElement in subscriptionElements)
			{
				storeOfferElement.SetupSubscriptionOffer(loader, subscriptionOffer, storeInventoryItem, player, source, view);
			}
		}
		else if (ConfigManager.Data.InboxCampaignOffers.ContainsKey(replacedOfferId))
		{
			DORTATIA.Config.InboxCampaignOffer inboxCampaignOffer = ConfigManager.Data.InboxCampaignOffers[replacedOfferId];
			StoreOfferElement[] inboxCampaignElements = GetComponentsInChildren<StoreOfferElement>(true);
			foreach (StoreOfferElement storeOfferElement in inboxCampaignElements)
			{
				storeOfferElement.SetupInboxCampaignOffer(loader, inboxCampaignOffer, storeInventoryItem, player, source, view);
			}
		}
		else if (ConfigManager.Data.GemOffers.ContainsKey(replacedOfferId))
		{
			DORTATIA.Config.GemOffer gemOffer = ConfigManager.Data.GemOffers[replacedOfferId];
			StoreOfferElement[] gemElements = GetComponentsInChildren<StoreOfferElement>(true);
			foreach (StoreOfferElement storeOfferElement in gemElements)
			{
				storeOfferElement.SetupGemOffer(loader, gemOffer, storeInventoryItem, player, source, view);
			}
		}
		else if (ConfigManager.Data.GemPassOffers.ContainsKey(replacedOfferId))
		{
			GemPassOffer gemPassOffer = ConfigManager.Data.GemPassOffers[replacedOfferId];
			StoreOfferElement[] gemPassElements = GetComponentsInChildren<StoreOfferElement>(true);
			foreach (StoreOfferElement storeOfferElement in gemPassElements)
			{
				storeOfferElement.SetupGemPassOffer(loader, gemPassOffer, storeInventoryItem, player, source, view);
			}
		}
	}
}
