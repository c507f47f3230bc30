/*
 * Base class for every per-offer widget inside a StoreOfferView. The view first gives each element
 * its analytics origin and StoreView, then calls at most one Setup...Offer method, the one
 * matching the offer's config kind. Every subclass must therefore implement all seven, leaving the
 * kinds it ignores empty.
 */
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;

public abstract class StoreOfferElement : MonoBehaviour
{
	public Scene analyticsFromScene { get; private set; }

	public string analyticsFromInfo { get; private set; }

	public StoreView storeView { get; private set; }

	/// <summary>
	/// Uses the StoreView's card manager when one was set. With a null StoreView, as passed by
	/// StoreOfferView's offer-id Setup overload, it falls back to ChromeManager.instance.cards.
	/// </summary>
	public ChromeCardManager cardManager
	{
		get
		{
			if (storeView != null)
			{
				return storeView.CardManager;
			}
			return ChromeManager.instance.cards;
		}
	}

	/// <summary>
	/// Called for each element by StoreOfferView.ResetForPool; Recycle is forwarded the same way
	/// from StoreOfferView.Recycle. Both do nothing unless overridden.
	/// </summary>
	public virtual void Reset()
	{
	}

	public virtual void Recycle(Transform newParent)
	{
	}

	public virtual void SetupAnalytics(Scene fromScene, string fromInfo)
	{
		analyticsFromScene = fromScene;
		analyticsFromInfo = fromInfo;
	}

	public virtual void SetupStoreView(StoreView view)
	{
		storeView = view;
	}

	public abstract void SetupCardOffer(AssetLoader loader, DORTATIA.Config.CardOffer offer, DORTATIA.Config.StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view);

	public abstract void SetupGachaOffer(AssetLoader loader, DORTATIA.Config.GachaOffer offer, DORTATIA.Config.StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view);

	public abstract void SetupLegacyStoreProductOffer(AssetLoader loader, DORTATIA.Config.LegacyStoreProductOffer offer, DORTATIA.Config.StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view);

	public abstract void SetupSubscriptionOffer(AssetLoader loader, DORTATIA.Config.SubscriptionOffer offer, DORTATIA.Config.StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view);

	public abstract void SetupInboxCampaignOffer(AssetLoader loader, DORTATIA.Config.InboxCampaignOffer offer, DORTATIA.Config.StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view);

	public abstract void SetupGemOffer(AssetLoader loader, DORTATIA.Config.GemOffer offer, DORTATIA.Config.StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view);

	public abstract void SetupGemPassOffer(AssetLoader loader, DORTATIA.Config.GemPassOffer offer, DORTATIA.Config.StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view);
}
