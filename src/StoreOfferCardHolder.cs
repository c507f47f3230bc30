/*
 * Shows the visual card for a store offer inside this holder's RectTransform and handles taps that
 * inspect it. Each setup method takes a card from a pool that fits the offer type, parents it to
 * fill the holder and keeps it in card. Hero, relic, scroll, gacha and inbox campaign setups also
 * wire the DarkenButton to an inspect handler. Recycle reverses this: it finds which card
 * component the stored object carries, resets its button, reparents it to the given transform,
 * destroys it through that component and clears card. The inspect handlers pop the hosting modal,
 * if there is one, before pushing a details scene.
 */
using UnityEngine;
using System.Collections.Generic;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using Hero = DORTATIA.Profile.Hero;
using Relic = DORTATIA.Profile.Relic;


[RequireComponent(typeof(RectTransform))]
public class StoreOfferCardHolder : StoreOfferElement {

    /// <summary>
    /// Makes SetupGachaOffer choose the large gacha card instead of the medium one.
    /// </summary>
    public bool useLargeGachaPack = false;

	/// <summary>
	/// The card currently shown. Null means nothing is shown or it has already been recycled.
	/// </summary>
	GameObject card;

    /// <summary>
    /// The null check at the top makes a second Recycle a no-op, and also covers subscription
    /// offers, which never set card.
    /// </summary>
    public override void Recycle(Transform newParent)
    {
        // make sure to already recycled this object
        if (card == null) { return; }

        // Each branch below runs only while nothing has been destroyed, so an object with several
        // card components is handled once, by the first type checked.
        bool didDestroyCard = false;

        // The holder's DarkenButton is reset and disabled here. The setup methods re-enable it
        // only for the offer types they wire.
        DarkenButton darken = GetComponent<DarkenButton>();
        if (darken != null)
        {
            darken.Reset();
            darken.enabled = false;
        }

        CatalystCard catalystCard = card.GetComponent<CatalystCard>();
        if (catalystCard != null)
        {
            catalystCard.Button.Reset();
            catalystCard.Button.enabled = false;
            // Unity's SetParent with false keeps local rather than world values while the card
            // moves to newParent before Destroy.
            catalystCard.rectTransform.SetParent(newParent, false);
            catalystCard.Destroy();
            didDestroyCard = true;
        }

        CrateCard crateCard = card.GetComponent<CrateCard>();
        if (!didDestroyCard && crateCard != null)
        {
            crateCard.Button.Reset();
            crateCard.Button.enabled = false;
            crateCard.rectTransform.SetParent(newParent, false);
            crateCard.Destroy();
            didDestroyCard = true;
        }

        CurrencyCard currencyCard = card.GetComponent<CurrencyCard>();
        if (!didDestroyCard && currencyCard != null)
        {
            currencyCard.Button.Reset();
            currencyCard.Button.enabled = false;
            currencyCard.rectTransform.SetParent(newParent, false);
            currencyCard.Destroy();
            didDestroyCard = true;
        }

        GiftCard giftCard = card.GetComponent<GiftCard>();
        if (!didDestroyCard && giftCard != null)
        {
            giftCard.Button.Reset();
            giftCard.Button.enabled = false;
            giftCard.rectTransform.SetParent(newParent, false);
            giftCard.Destroy();
            didDestroyCard = true;
        }

        HeroCard heroCard = card.GetComponent<HeroCard>();
        if (!didDestroyCard && heroCard != null)
        {
            heroCard.Button.Reset();
            heroCard.Button.enabled = false;
            heroCard.rectTransform.SetParent(newParent, false);
            heroCard.Destroy();
            didDestroyCard = true;
        }

        RelicCard relicCard = card.GetComponent<RelicCard>();
        if (!didDestroyCard && relicCard != null)
        {
            relicCard.Button.Reset();
            relicCard.Button.enabled = false;
            relicCard.rectTransform.SetParent(newParent, false);
            relicCard.Destroy();
            didDestroyCard = true;
        }

        ScrollCard scrollCard = card.GetComponent<ScrollCard>();
        if (!didDestroyCard && scrollCard != null)
        {
            scrollCard.Button.Reset();
            scrollCard.Button.enabled = false;
            scrollCard.rectTransform.SetParent(newParent, false);
            scrollCard.Destroy();
            didDestroyCard = true;
        }

        // Gacha cards and store packs expose no Button here, so they are only reparented and
        // destroyed.
        GachaCard gachaCard = card.GetComponent<GachaCard>();
        if (!didDestroyCard && gachaCard != null)
        {
            gachaCard.GetComponent<RectTransform>().SetParent(newParent, false);
            gachaCard.Destroy();
            didDestroyCard = true;
        }

        StorePack storePack = card.GetComponent<StorePack>();
        if (!didDestroyCard && storePack != null)
        {
            storePack.GetComponent<RectTransform>().SetParent(newParent, false);
            storePack.Destroy();
            didDestroyCard = true;
        }

        // if none of the above cards was found & destroyed, it means the PoolableObject is one for an unsupported card type
        if (!didDestroyCard) 
        {
            Debug.LogWarningFormat("StoreOfferCardHolder unknown card-type recycled {0}", card.name);
            PoolableObject poolable = card.GetComponent<PoolableObject>();
            if (poolable != null)
            {
                poolable.Destroy();
            }
            else
            {
                card.transform.SetParent(null);
                Destroy(card);
            }
        }

        // Clearing card is what makes the early return above work on the next call.
        card = null;
    }

	/// <summary>
	/// Builds the card from the offer's product through this holder's card pool. Only hero, relic
	/// and scroll products, the types OnInspectCard handles, get a working DarkenButton; every
	/// other product type has it disabled.
	/// </summary>
	public override void SetupCardOffer(AssetLoader loader, CardOffer offer, StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
	{
		ChromeCardManager cardPool = this.cardManager;

		card = LootUtils.CardForLootItemCustomPools(offer.ProductType, offer.ProductId, offer.ProductAmount, false, true, null, cardPool);
		// SetParentAndFill sizes the card to fill the holder.
		card.GetComponent<RectTransform>().SetParentAndFill(this.GetComponent<RectTransform>());

        DarkenButton darken = GetComponent<DarkenButton>();
        if (darken != null)
        {
            switch (item.Card.ProductType)
            {
                case LootItemType.Hero:
                case LootItemType.Relic:
                case LootItemType.Scroll:
                    darken.Setup(OnInspectCard, item);
                    darken.enabled = true;
                    break;

                default:
                    darken.enabled = false;
                    break;
            }
        }
    }

	public override void SetupGachaOffer(AssetLoader loader, GachaOffer offer, StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
	{
		ChromeCardManager cardPool = this.cardManager;

        // The large or medium gacha card is picked by the inspector flag.
        if (useLargeGachaPack)
        {
            card = cardPool.CardLargeForGacha(offer).gameObject;
        }
        else
        {
            card = cardPool.CardMediumForGacha(offer).gameObject;
        }

		card.GetComponent<RectTransform>().SetParentAndFill(this.GetComponent<RectTransform>());

        DarkenButton darken = GetComponent<DarkenButton>();
        if (darken != null)
        {
            darken.Setup(OnInspectGacha, item);
            darken.enabled = true;
        }
    }

    /// <summary>
    /// The product is looked up in config by the offer's StoreProductId. The DarkenButton is left
    /// as it is.
    /// </summary>
    public override void SetupLegacyStoreProductOffer(AssetLoader loader, LegacyStoreProductOffer offer, StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
    {
        ChromeCardManager cardPool = this.cardManager;

        StoreProduct product = ConfigManager.Data.StoreProducts[offer.StoreProductId];
        card = LootUtils.CardForLootItemCustomPools(product.ItemType, product.ItemId, product.Amount, false, true, null, cardPool);
        card.GetComponent<RectTransform>().SetParentAndFill(this.GetComponent<RectTransform>());
    }

    /// <summary>
    /// Subscription offers show no card, so card stays null and Recycle returns early.
    /// </summary>
    public override void SetupSubscriptionOffer(AssetLoader loader, SubscriptionOffer offer, StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
    {
    }

    public override void SetupInboxCampaignOffer(AssetLoader loader, InboxCampaignOffer offer, StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
    {
        ChromeCardManager cardPool = this.cardManager;

        // The inbox campaign uses a store pack built from the item. Storing its GameObject in card
        // lets Recycle's StorePack branch find it.
        StorePack storePack = cardPool.PackForStoreInventoryItem(item);
        storePack.GetComponent<RectTransform>().SetParentAndFill(this.GetComponent<RectTransform>());
        this.card = storePack.gameObject;

        DarkenButton darken = GetComponent<DarkenButton>();
        if (darken != null)
        {
            darken.Setup(OnInspectInboxCampaign, item);
            darken.enabled = true;
        }
    }

    public override void SetupGemOffer(AssetLoader loader, GemOffer offer, StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
    {
        // Gem offers use the store view's card manager when a store view is set, and the global
        // ChromeManager cards otherwise. The other setups use this.cardManager.
        ChromeCardManager cardManagerToUse = Singleton<ChromeManager>.instance.cards;
        if(storeView != null)
        {
            cardManagerToUse = storeView.CardManager;
        }

        StoreProduct product = offer.StoreProduct;
        card = LootUtils.CardForLootItemCustomPools(product.ItemType, product.ItemId, product.Amount, false, true, null, cardManagerToUse);
        card.GetComponent<RectTransform>().SetParentAndFill(this.GetComponent<RectTransform>());
    }

    public override void SetupGemPassOffer(AssetLoader loader, GemPassOffer offer, StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
    {
        ChromeCardManager cardPool = this.cardManager;

        StoreProduct product = offer.StoreProduct;
        card = LootUtils.CardForLootItemCustomPools(product.ItemType, product.ItemId, product.Amount, false, true, null, cardPool);
        card.GetComponent<RectTransform>().SetParentAndFill(this.GetComponent<RectTransform>());
    }

    /// <summary>
    /// Used by every inspect path before a new scene is pushed.
    /// </summary>
    private void PopSelfIfModal()
    {
        IModalController[] controllers = this.GetComponentsInParent<IModalController>();
        // pop self if hosted in a modal, so model is properly popped
        if (controllers.Length > 0)
        {
            Singleton<ModalManager>.instance.PopModal();
        }
    }

    /// <summary>
    /// Hero, relic and scroll cards each pop the host modal and push their details scene; other
    /// product types do nothing.
    /// </summary>
    private void OnInspectCard(object param)
    {
        StoreInventoryItem item = param as StoreInventoryItem;
        LootItemType cardType = item.Card.ProductType;

        if (cardType == LootItemType.Hero)
        {
            // The hero shown is a temporary one built from ProductId, with ProductAmount - 1 as
            // its third value (an amount of 3 gives 2).
            PopSelfIfModal();

            // need to create a temp hero here - level 0 (zero star, the level of the inspected card should be 0)
            Hero heroInfo = Hero.TempHero(item.Card.ProductId,0,item.Card.ProductAmount - 1,0);

            List<Hero> heroes = new List<Hero>();
            heroes.Add(heroInfo);

            HeroDetailsSceneModel detail = new HeroDetailsSceneModel
                                                                {
                                                                    buttonLayout = HeroDetailsButtonLayout.None,
                                                                    heroes = heroes.ToArray(),
                                                                    ownedHeroes = false,
                                                                    showFullDetails = true,
                                                                };
            Singleton<DORTATIA.SceneManager>.instance.PushScene(detail);
        }
        else if (cardType == LootItemType.Relic)
        {
            PopSelfIfModal();

            // The temporary relic also takes ProductAmount - 1, so an amount of 1 gives 0.
            Relic relicInfo = Relic.TempRelic(item.Card.ProductId, 0, item.Card.ProductAmount - 1);
            Relic[] relics = new Relic[] {relicInfo};

            RelicDetailsSceneModel detail = new RelicDetailsSceneModel
                                                                   {
                                                                       relics = relics,
                                                                       relicIndex = 0,
                                                                       isOwned = false,
                                                                   };
            Singleton<DORTATIA.SceneManager>.instance.PushScene(detail);
        }
        else if (cardType == LootItemType.Scroll)
        {
            PopSelfIfModal();

            // Scrolls come from config, and the raw ProductAmount is passed as the non-owned
            // amount without subtracting one.
            Scroll[] scrolls = new Scroll[1];
            int[] nonOwnedAmounts = new int[1];
            scrolls[0] = ConfigManager.Data.Scrolls[item.Card.ProductId];
            nonOwnedAmounts[0] = item.Card.ProductAmount;

            ScrollDetailsSceneModel detail = new ScrollDetailsSceneModel
                {
                    scrolls = scrolls,
                    nonOwnedAmounts = nonOwnedAmounts,
                    scrollIndex = 0,
                    isOwned = false,
                };
            Singleton<DORTATIA.SceneManager>.instance.PushScene(detail);
        }
    }

    /// <summary>
    /// Acts only for gachas that are not bought inline. A VIP-exclusive gacha without active VIP
    /// pushes the VIP modal and leaves the host modal open. Otherwise the host is popped and the
    /// gacha details scene is pushed.
    /// </summary>
    void OnInspectGacha(object param)
    {
        StoreInventoryItem item = param as StoreInventoryItem;

        if (!item.InlinePurchase)
        {
            bool isVipExclusive = UnlockUtils.IsVipExclusive(item.Gacha.UnlockVipLevel);
            if (isVipExclusive && !ProfileManager.Player.VipInfo.IsStatusActive)
            {
                string detailsFormat = Util.Format(LocalizedStoreStrings.STORE_CURRENCIES_VIP_DISPLAY_FORMAT, item.Gacha.Name);
                VipInfoModalModel modal = VipInfoModalModel.CreateExclusiveModel(!string.IsNullOrEmpty(detailsFormat) ?
                    detailsFormat : LocalizedStoreStrings.STORE_CURRENCIES_VIP_THIS);
                Singleton<ModalManager>.instance.PushModal(modal);
            }
            else
            {
                PopSelfIfModal();

                GachaDetailsSceneModel detail = new GachaDetailsSceneModel(item.OfferId, Analytics.SerializedScreenDetails(analyticsFromScene, analyticsFromInfo));
                Singleton<DORTATIA.SceneManager>.instance.PushScene(detail);
            }
        }
    }

    /// <summary>
    /// Does nothing unless the campaign has a BuySceneId. When it does, it pops the host modal,
    /// logs the navigation and pushes the downloadable scene.
    /// </summary>
    void OnInspectInboxCampaign(object param)
    {
        StoreInventoryItem item = param as StoreInventoryItem;
        InboxCampaignOffer offer = item.InboxCampaignOffer;

        if (!string.IsNullOrEmpty(offer.BuySceneId))
        {
            PopSelfIfModal();

            DownloadableSceneModel downloadableScene = new DownloadableSceneModel(offer.BuySceneId); 
            Singleton<Analytics>.instance.NavigationButtonPress(analyticsFromScene.ToString(), analyticsFromInfo, downloadableScene.scene.ToString(), offer.BuySceneId);
            Singleton<DORTATIA.SceneManager>.instance.PushScene(downloadableScene);
        }
    }
}
