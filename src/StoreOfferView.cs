using UnityEngine;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// Hands one offer to every StoreOfferElement below this object.
/// </summary>
public class StoreOfferView : MonoBehaviour
{
	public void ResetForPool()
	{
		// Inactive children are included, so hidden elements are also reset before the view goes
		// back to the pool.
		StoreOfferElement[] componentsInChildren = GetComponentsInChildren<StoreOfferElement>(true);
		foreach (StoreOfferElement storeOfferElement in componentsInChildren)
		{
			storeOfferElement.Reset();
		}
	}

	public void Recycle(Transform newParent)
	{
		StoreOfferElement[] componentsInChildren = GetComponentsInChildren<StoreOfferElement>(true);
		foreach (StoreOfferElement storeOfferElement in componentsInChildren)
		{
			storeOfferElement.Recycle(newParent);
		}
	}

	public void Setup(StoreInventoryItem storeInventoryItem, Player player, StoreView storeView, AssetLoader loader, TemplateSource view, MonoBehaviour source, Scene analyticsFromScene, string analyticsFromInfo)
	{
		StoreOfferViewSetup(storeInventoryItem.OfferId, storeInventoryItem, player, storeView, loader, view, source, analyticsFromScene, analyticsFromInfo);
	}

	/// <summary>
	/// Has no inventory item or StoreView. Elements get a null item, and their cardManager falls
	/// back to ChromeManager.
	/// </summary>
	public void Setup(string offerId, Player player, AssetLoader loader, TemplateSource view, MonoBehaviour source, Scene analyticsFromScene, string analyticsFromInfo)
	{
		StoreOfferViewSetup(offerId, null, player, null, loader, view, source, analyticsFromScene, analyticsFromInfo);
	}

	private void StoreOfferViewSetup(string replacedOfferId, StoreInventoryItem storeInventoryItem, Player player, StoreView storeView, AssetLoader loader, TemplateSource view, MonoBehaviour source, Scene analyticsFromScene, string analyticsFromInfo)
	{
		// The true argument includes inactive children. A StoreOfferCountVisibility that hid
		// itself for one offer must still be set up, or it cannot show for the next. Analytics and
		// the store view reach every element before any offer setup reads them.
		StoreOfferElement[] componentsInChildren = GetComponentsInChildren<StoreOfferElement>(true);
		foreach (StoreOfferElement storeOfferElement in componentsInChildren)
		{
			storeOfferElement.SetupAnalytics(analyticsFromScene, analyticsFromInfo);
			storeOfferElement.SetupStoreView(storeView);
		}
		// The id is looked up in card, gacha, subscription, inbox campaign, gem, then gem-pass
		// offers, and the first table that holds it decides the type. An id found in none of them
		// leaves the elements with only analytics and the store view set.
		if (ConfigManager.Data.CardOffers.ContainsKey(replacedOfferId))
		{
			DORTATIA.Config.CardOffer offer = ConfigManager.Data.CardOffers[replacedOfferId];
			StoreOfferElement[] componentsInChildren2 = GetComponentsInChildren<StoreOfferElement>(true);
			foreach (StoreOfferElement storeOfferElement2 in componentsInChildren2)
			{
				storeOfferElement2.SetupCardOffer(loader, offer, storeInventoryItem, player, source, view);
			}
		}
		else if (ConfigManager.Data.GachaOffers.ContainsKey(replacedOfferId))
		{
			DORTATIA.Config.GachaOffer offer2 = ConfigManager.Data.GachaOffers[replacedOfferId];
			StoreOfferElement[] componentsInChildren3 = GetComponentsInChildren<StoreOfferElement>(true);
			foreach (StoreOfferElement storeOfferElement3 in componentsInChildren3)
			{
				storeOfferElement3.SetupGachaOffer(loader, offer2, storeInventoryItem, player, source, view);
			}
		}
		else if (ConfigManager.Data.SubscriptionOffers.ContainsKey(replacedOfferId))
		{
			DORTATIA.Config.SubscriptionOffer offer3 = ConfigManager.Data.SubscriptionOffers[replacedOfferId];
			StoreOfferElement[] componentsInChildren4 = GetComponentsInChildren<StoreOfferElement>(true);
			foreach (StoreOfferElement storeOfferElement4 in componentsInChildren4)
			{
				storeOfferElement4.SetupSubscriptionOffer(loader, offer3, storeInventoryItem, player, source, view);
			}
		}
		else if (ConfigManager.Data.InboxCampaignOffers.ContainsKey(replacedOfferId))
		{
			DORTATIA.Config.InboxCampaignOffer offer4 = ConfigManager.Data.InboxCampaignOffers[replacedOfferId];
			StoreOfferElement[] componentsInChildren5 = GetComponentsInChildren<StoreOfferElement>(true);
			foreach (StoreOfferElement storeOfferElement5 in componentsInChildren5)
			{
				storeOfferElement5.SetupInboxCampaignOffer(loader, offer4, storeInventoryItem, player, source, view);
			}
		}
		else if (ConfigManager.Data.GemOffers.ContainsKey(replacedOfferId))
		{
			DORTATIA.Config.GemOffer offer5 = ConfigManager.Data.GemOffers[replacedOfferId];
			StoreOfferElement[] componentsInChildren6 = GetComponentsInChildren<StoreOfferElement>(true);
			foreach (StoreOfferElement storeOfferElement6 in componentsInChildren6)
			{
				storeOfferElement6.SetupGemOffer(loader, offer5, storeInventoryItem, player, source, view);
			}
		}
		else if (ConfigManager.Data.GemPassOffers.ContainsKey(replacedOfferId))
		{
			GemPassOffer offer6 = ConfigManager.Data.GemPassOffers[replacedOfferId];
			StoreOfferElement[] componentsInChildren7 = GetComponentsInChildren<StoreOfferElement>(true);
			foreach (StoreOfferElement storeOfferElement7 in componentsInChildren7)
			{
				storeOfferElement7.SetupGemPassOffer(loader, offer6, storeInventoryItem, player, source, view);
			}
		}
	}
}
