/*
 * Connects the DarkenButton on the same GameObject to a purchase flow for one store offer kind:
 * card, gacha, gem, gem pass, inbox campaign or subscription. Each Setup method registers a press
 * handler and passes the offer to it as the press parameter. Most purchase coroutines block scene
 * and modal input and show a spinner while they wait, then clear them and pop the enclosing modal.
 * They may then push a rewards modal. The outcome is reported through the matching callback field.
 * Call SetupAnalytics before a press, because every analytics string is built from the two values
 * it stores.
 */
using System;
using System.Collections;
using UnityEngine;
using DORTATIA;

/// <summary>
/// Every Setup method fetches a DarkenButton with GetComponent, so the attribute makes sure one is
/// present on this GameObject.
/// </summary>
[RequireComponent(typeof(DarkenButton))]
public class OfferBuyButton : MonoBehaviour
{
    [NonSerialized]
    public StoreView storeView;

    /// <summary>
    /// The card, gacha, gem, inbox campaign and subscription Setup methods store this item; in this
    /// file it is read only by the inbox campaign press handler.
    /// </summary>
    DORTATIA.Config.StoreInventoryItem storeInventoryItem;

    /// <summary>
    /// Each callback defaults to a no-op lambda, so it can be invoked without a null check; the
    /// bool argument is true on success.
    /// </summary>
    [NonSerialized]
    public System.Action<DORTATIA.Config.CardOffer, bool> DidFinishOfferBuyCard = (offer, didSucceed) => { };
    [NonSerialized]
    public System.Action<DORTATIA.Config.GachaOffer, bool> DidFinishOfferBuyGacha = (offer, didSucceed) => { };
    [NonSerialized]
    public System.Action<DORTATIA.Config.GemOffer, bool> DidFinishOfferBuyGem = (offer, didSucceed) => { };
    [NonSerialized]
    public System.Action<DORTATIA.Config.GemPassOffer, bool> DidFinishOfferBuyGemPass = (offer, didSucceed) => { };
    /// <summary>
    /// Called on an inbox campaign press when an inventory item is set. Returning true means the
    /// owner handles the purchase and this button starts no coroutine. The default returns false,
    /// so the built-in purchase runs.
    /// </summary>
    [NonSerialized]
    public System.Func<DORTATIA.Config.InboxCampaignOffer, DORTATIA.Config.StoreInventoryItem, bool> OnOfferBuyInboxCampaign = (icOffer, item) => { return false; };
    [NonSerialized]
    public System.Action<DORTATIA.Config.InboxCampaignOffer, bool> DidFinishOfferBuyInboxCampaign = (icOffer, didSucceed) => { };
    [NonSerialized]
    public System.Action<DORTATIA.Config.SubscriptionOffer, bool> DidFinishOfferBuySubscription = (offer, didSucceed) => { };

    /// <summary>
    /// Set only through SetupAnalytics. Purchase analytics join it with analyticsFromInfo as
    /// "{scene}|{info}": a scene X with info "tab" gives "X|tab", and a null info gives "X|".
    /// </summary>
    public Scene analyticsFromScene
    {
        get;
        private set;
    }
    public string analyticsFromInfo
    {
        get;
        private set;
    }

    public virtual void SetupAnalytics(Scene fromScene, string fromInfo)
    {
        this.analyticsFromScene = fromScene;
        this.analyticsFromInfo = fromInfo;
    }
    #region Card

    public void SetupCard(DORTATIA.Config.CardOffer offer, DORTATIA.Profile.Player player, AssetLoader loader, MonoBehaviour source, DORTATIA.Config.StoreInventoryItem item)
    {
        this.storeInventoryItem = item;
        DarkenButton button = gameObject.GetComponent<DarkenButton>();
        button.Setup(OnCardButtonPressed, offer, offer.CardOfferId);
    }

    /// <summary>
    /// AffordableInventory &gt; 0 starts a purchase. Zero or less shows the not-affordable UI and
    /// reports failure at once, without starting any coroutine.
    /// </summary>
    void OnCardButtonPressed(object param)
    {
        DORTATIA.Config.CardOffer offer = param as DORTATIA.Config.CardOffer;
        if (offer.AffordableInventory > 0)
        {
            Singleton<Analytics>.instance.NavigationButtonPress(this.analyticsFromScene.ToString(), this.analyticsFromInfo, "BuyCard", offer.CardOfferId);
            DORTATIA.Config.PurchasableOffer purchasable = new DORTATIA.Config.PurchasableOffer(DORTATIA.Config.PurchasableOfferType.Card, offer.CardOfferId);
            // BuyOffer returns a result whose Coroutine WaitAndPop yields on. The waiting
            // coroutine runs on this component, so it stops if this object is deactivated or
            // destroyed.
            OffersBuyResult result = Singleton<OffersManager>.instance.BuyOffer(purchasable);
            StartCoroutine(WaitAndPop(purchasable, result, offer));
        }
        else
        {
            bool isCreditCard = !offer.IsIAP;
            OffersManager.ShowNotAffordableUI(DORTATIA.Config.OfferType.Card, offer.CardOfferId, isCreditCard);
            DidFinishOfferBuyCard(offer, false);
        }
    }

    /// <summary>
    /// Looks up the config offer before waiting, then holds both input blockers and a spinner until
    /// the purchase coroutine ends. There are three outcomes: a Card reward pack shows a
    /// confirmation modal and defers success to its callback; no error without such a pack reports
    /// success directly; an error reports failure.
    /// </summary>
    IEnumerator WaitAndPop(DORTATIA.Config.PurchasableOffer offer, OffersBuyResult result, DORTATIA.Config.CardOffer srcCardOffer)
    {
        var analyticsCardOffer = ConfigManager.Data.CardOffers[offer.OfferId];
        InputBlocker inputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();
        InputBlocker modalBlocker = Singleton<BlockableEventSystem>.instance.ModalInputBlocker();
        WaitSpinner.Request spinner = Singleton<ChromeManager>.instance.RequestSpinner();

        yield return result.Coroutine;

        Singleton<ChromeManager>.instance.SpinnerDone(spinner);
        Singleton<BlockableEventSystem>.instance.ClearInputBlocker(inputBlocker);
        Singleton<BlockableEventSystem>.instance.ClearInputBlocker(modalBlocker);

        // GetComponentsInParent searches this object and its ancestors. Any IModalController found
        // means the button lives inside a modal, so the top modal is popped before the result
        // modal is pushed.
        IModalController[] modalControllers = GetComponentsInParent<IModalController>();
        if (modalControllers.Length > 0)
        {
            Singleton<ModalManager>.instance.PopModal();
        }

        if (result.Error == null && result.Pack != null && result.Pack.RewardType == DORTATIA.Config.OfferType.Card)
        {
            Singleton<Analytics>.instance.PurchaseCardOffer(analyticsCardOffer, string.Format("{0}|{1}", this.analyticsFromScene.ToString(), this.analyticsFromInfo));

            DORTATIA.Config.CardOffer cardOffer = ConfigManager.Data.CardOffers[offer.OfferId];
            var rewards = new System.Collections.Generic.List<DORTATIA.Protocol.PurchaseReward>();
            // The confirmation lists exactly one reward, built from the offer's product type, id
            // and amount.
            rewards.Add(new DORTATIA.Protocol.PurchaseReward(cardOffer.ProductType, cardOffer.ProductId, cardOffer.ProductAmount));
            string body = Util.Format(OffersManager.OFFERS_BUYCARD_MODAL_SINGULAR_BODY_FORMAT, cardOffer.Name);
            // srcCardOffer travels as the modal's callback parameter, so DidFinishOfferBuyCard
            // fires only when CardRewardsModalCallback runs, not when the modal is pushed.
            HorizontalRewardsModel confirmModel = new HorizontalRewardsModel(OffersManager.OFFERS_BUYCARD_MODAL_TITLE, body, OffersManager.OFFERS_BUYCARD_MODAL_CONFIRM, rewards, CardRewardsModalCallback, srcCardOffer);
            Singleton<ModalManager>.instance.PushModal(confirmModel);
        }
        else if (result.Error == null)
        {
            DidFinishOfferBuyCard(srcCardOffer, true);
        }
        else
        {
            DidFinishOfferBuyCard(srcCardOffer, false);
        }
    }

    /// <summary>
    /// Written as an IEnumerator to match the rewards modal callback; it reports success and yields
    /// nothing.
    /// </summary>
    IEnumerator CardRewardsModalCallback(object param)
    {
        var offer = param as DORTATIA.Config.CardOffer;
        DidFinishOfferBuyCard(offer, true);
        yield break;
    }
    #endregion

    #region Gacha

    public void SetupGacha(DORTATIA.Config.GachaOffer offer, DORTATIA.Profile.Player player, AssetLoader loader, MonoBehaviour source, DORTATIA.Config.StoreInventoryItem item)
    {
        this.storeInventoryItem = item;
        DarkenButton button = gameObject.GetComponent<DarkenButton>();
        button.Setup(OnGachaButtonPressed, offer, offer.GachaOfferId);

        // Only loot box offers change Disabled: it is set when supply is insufficient and cleared
        // otherwise. Other gacha offers leave the button's current state unchanged.
        if (offer.IsLootBox())
        {
            if (!offer.IsLootBoxSupplySufficient())
            {
                button.Disabled = true;
            }
            else
            {
                button.Disabled = false;
            }
        }
    }

    void OnGachaButtonPressed(object param)
    {
        DORTATIA.Config.GachaOffer offer = param as DORTATIA.Config.GachaOffer;

        if (offer.AffordableInventory > 0)
        {
            DORTATIA.Config.PurchasableOffer purchasable = new DORTATIA.Config.PurchasableOffer(DORTATIA.Config.PurchasableOfferType.Gacha, offer.GachaOfferId);
            OffersBuyResult result = Singleton<OffersManager>.instance.BuyOffer(purchasable);

            // IAP purchases wait for the result in WaitOnIAP. The other branch pops the modal,
            // moves to results and reports success without waiting on the result.
            if (purchasable.IsIAP)
            {
                StartCoroutine(WaitOnIAP(purchasable, result, offer));
            }
            else
            {
                IModalController[] modalControllers = GetComponentsInParent<IModalController>();
                if (modalControllers.Length > 0)
                {
                    Singleton<ModalManager>.instance.PopModal();
                }

                ProceedToGachaResults(purchasable, result);
                DidFinishOfferBuyGacha(offer, true);
            }
        }
        else
        {
            bool isCreditCard = !offer.IsIAP;
            OffersManager.ShowNotAffordableUI(DORTATIA.Config.OfferType.Gacha, offer.GachaOfferId, isCreditCard);
            DidFinishOfferBuyGacha(offer, false);
        }
    }

    /// <summary>
    /// Logs navigation to GachaResults, then moves to the reveal and passes the buy result along.
    /// Guild loot boxes go through a StoreManager coroutine started on this component; other offers
    /// push the offer's own reveal scene.
    /// </summary>
    void ProceedToGachaResults(DORTATIA.Config.PurchasableOffer offer, OffersBuyResult result)
    {
        Singleton<Analytics>.instance.NavigationButtonPress(this.analyticsFromScene.ToString(), this.analyticsFromInfo, Scene.GachaResults.ToString(), offer.OfferId);
        
        var gachaOffer = ConfigManager.Data.GachaOffers[offer.OfferId];

        if (offer.IsGuildLootBox())
        {
            StartCoroutine(Singleton<StoreManager>.instance.WaitGuildLootBoxAndReveal(gachaOffer, result, this.analyticsFromScene, this.analyticsFromInfo, null ,true));
        }
        else
        {
            gachaOffer.PushRevealSceneForGachaOffer(offer.OfferId, Analytics.SerializedScreenDetails(this.analyticsFromScene, this.analyticsFromInfo), result);
        }
        
    }

    /// <summary>
    /// Polls result.Done once per frame instead of yielding a coroutine. After cleanup it moves to
    /// gacha results only when there is no error.
    /// </summary>
    IEnumerator WaitOnIAP(DORTATIA.Config.PurchasableOffer offer, OffersBuyResult result, DORTATIA.Config.GachaOffer srcGachaOffer)
    {
        InputBlocker inputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();
        InputBlocker modalBlocker = Singleton<BlockableEventSystem>.instance.ModalInputBlocker();
        WaitSpinner.Request spinner = Singleton<ChromeManager>.instance.RequestSpinner();

        while (!result.Done)
        {
            yield return null;
        }

        Singleton<ChromeManager>.instance.SpinnerDone(spinner);
        Singleton<BlockableEventSystem>.instance.ClearInputBlocker(inputBlocker);
        Singleton<BlockableEventSystem>.instance.ClearInputBlocker(modalBlocker);

        IModalController[] modalControllers = GetComponentsInParent<IModalController>();
        if (modalControllers.Length > 0)
        {
            Singleton<ModalManager>.instance.PopModal();
        }

        if (result.Error == null)
        {
            ProceedToGachaResults(offer, result);
            DidFinishOfferBuyGacha(srcGachaOffer, true);
        }
        else
        {
            DidFinishOfferBuyGacha(srcGachaOffer, false);
        }
    }

    #endregion

    #region Gem

    public void SetupGem(DORTATIA.Config.GemOffer offer, DORTATIA.Profile.Player player, AssetLoader loader, MonoBehaviour source, DORTATIA.Config.StoreInventoryItem item)
    {
        this.storeInventoryItem = item;
        DarkenButton button = gameObject.GetComponent<DarkenButton>();
        button.Setup(OnGemButtonPressed, offer, offer.OfferId);
    }

    public void SetupGemPass(DORTATIA.Config.GemPassOffer offer, DORTATIA.Profile.Player player, AssetLoader loader, MonoBehaviour source, DORTATIA.Config.StoreInventoryItem item)
    {

        DarkenButton button = gameObject.GetComponent<DarkenButton>();
        button.Setup(OnGemPassButton, offer, offer.OfferId);
    }
    
    /// <summary>
    /// Resolves the store product from the offer's StoreProductId. It passes null for the gem pass
    /// argument, so only DidFinishOfferBuyGem is called afterwards.
    /// </summary>
    void OnGemButtonPressed(object param)
    {

        DORTATIA.Config.GemOffer offer = param as DORTATIA.Config.GemOffer;

        DORTATIA.Config.StoreProduct product = ConfigManager.Data.StoreProducts[offer.StoreProductId];
        StartCoroutine(PerformBuyStoreProduct(product, offer, null));

    }
    /// <summary>
    /// It mirrors the gem handler but passes the offer as the gem pass argument, so only
    /// DidFinishOfferBuyGemPass is called.
    /// </summary>
    void OnGemPassButton(object param)
    {
        DORTATIA.Config.GemPassOffer offer = param as DORTATIA.Config.GemPassOffer;

        DORTATIA.Config.StoreProduct product = ConfigManager.Data.StoreProducts[offer.StoreProductId];
        StartCoroutine(PerformBuyStoreProduct(product, null, offer));
    }


    /// <summary>
    /// Runs StoreManager.BuyLegacyStoreProduct as a nested coroutine and waits for it to finish.
    /// Here the modal is popped before the spinner and blockers are cleared. Success needs no
    /// iapErrors entry for the product id and an existing purchaseResults entry.
    /// </summary>
    IEnumerator PerformBuyStoreProduct(DORTATIA.Config.StoreProduct product, DORTATIA.Config.GemOffer gemOffer, DORTATIA.Config.GemPassOffer gemPassOffer)
    {
        InputBlocker inputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();
        InputBlocker modalBlocker = Singleton<BlockableEventSystem>.instance.ModalInputBlocker();
        WaitSpinner.Request spinner = Singleton<ChromeManager>.instance.RequestSpinner();

        yield return StartCoroutine(Singleton<StoreManager>.instance.BuyLegacyStoreProduct(product.StoreProductId, string.Format("{0}|{1}", analyticsFromScene, analyticsFromInfo)));

        IModalController[] modalControllers = GetComponentsInParent<IModalController>();
        if (modalControllers.Length > 0)
        {
            Singleton<ModalManager>.instance.PopModal();
        }

        Singleton<ChromeManager>.instance.SpinnerDone(spinner);
        Singleton<BlockableEventSystem>.instance.ClearInputBlocker(inputBlocker);
        Singleton<BlockableEventSystem>.instance.ClearInputBlocker(modalBlocker);

        bool didSucceed = false;
        if (!Singleton<StoreManager>.instance.iapErrors.ContainsKey(product.StoreProductId) &&
            Singleton<StoreManager>.instance.purchaseResults.ContainsKey(product.StoreProductId))
        {
            DORTATIA.Protocol.PurchasePack result = Singleton<StoreManager>.instance.iapResults[product.StoreProductId];
            // A bonus modal appears only when the pack holds at least one reward; an empty reward
            // list still counts as success.
            if (result.Rewards.Count > 0)
            {
                string body = Util.Format(LocalizedStoreStrings.STORE_GEMS_PURCHASE_BONUSES_BODY_FORMAT, product.Display);
                HorizontalRewardsModel confirmModel = new HorizontalRewardsModel(LocalizedStoreStrings.STORE_GEMS_PURCHASE_BONUSES, body, LocalizedStoreStrings.STORE_GEMS_MESSAGE_MODAL_CONFIRM, result.Rewards);
                Singleton<ModalManager>.instance.PushModal(confirmModel);
            }
            didSucceed = true;
        }

        if (gemOffer != null)
        {
            DidFinishOfferBuyGem(gemOffer, didSucceed);
        }
        if (gemPassOffer != null)
        {
            DidFinishOfferBuyGemPass(gemPassOffer, didSucceed);
        }
        // Runs after both callbacks, so StoreManager's stored results stay readable until the
        // outcome has been reported.
        Singleton<StoreManager>.instance.ClearPurchaseResults();
    }
    #endregion

    #region InboxCampaignOffer

    public void SetupInboxCampaignOffer(DORTATIA.Config.InboxCampaignOffer offer, DORTATIA.Profile.Player player, AssetLoader loader, MonoBehaviour source, DORTATIA.Config.StoreInventoryItem item)
    {
        this.storeInventoryItem = item;
        DarkenButton button = gameObject.GetComponent<DarkenButton>();
        button.Setup(OnInboxCampaignButtonPressed, offer, offer.OfferId);
    }

    /// <summary>
    /// With no inventory item set, the owner is never asked and the built-in purchase always runs.
    /// </summary>
    void OnInboxCampaignButtonPressed(object param)
    {
        DORTATIA.Config.InboxCampaignOffer offer = param as DORTATIA.Config.InboxCampaignOffer;

        bool willStartCoroutine = false;
        if (this.storeInventoryItem != null)
        {
            willStartCoroutine = OnOfferBuyInboxCampaign(offer, this.storeInventoryItem);
        }

        if (!willStartCoroutine)
        {
            StartCoroutine(PerformBuyInboxCampaign(offer));
        }
    }
    
    /// <summary>
    /// Buys through StoreManager.BuyIAPOffer with the offer's IapProductId and polls the task each
    /// frame. On success with one or more rewards, it converts each StoreOfferReward into a
    /// PurchaseReward and shows a bonuses modal whose callback reports success. A null or empty
    /// reward list reports success at once, and an error reports failure.
    /// </summary>
    IEnumerator PerformBuyInboxCampaign(DORTATIA.Config.InboxCampaignOffer offer)
    {
        InputBlocker inputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();
        InputBlocker modalBlocker = Singleton<BlockableEventSystem>.instance.ModalInputBlocker();
        WaitSpinner.Request spinner = Singleton<ChromeManager>.instance.RequestSpinner();

        StoreBuyOfferTask buyTask = Singleton<StoreManager>.instance.BuyIAPOffer(offer.IapProductId);
        while (!buyTask.Done)
        {
            yield return null;
        }

        Singleton<ChromeManager>.instance.SpinnerDone(spinner);
        Singleton<BlockableEventSystem>.instance.ClearInputBlocker(inputBlocker);
        Singleton<BlockableEventSystem>.instance.ClearInputBlocker(modalBlocker);

        IModalController[] modalControllers = GetComponentsInParent<IModalController>();
        if (modalControllers.Length > 0)
        {
            Singleton<ModalManager>.instance.PopModal();
        }

        if (!buyTask.HasError)
        {
            // Present bonus IC offer modal
            if (buyTask.Rewards != null && buyTask.Rewards.Count > 0)
            {
                var purchaseRewards = new System.Collections.Generic.List<DORTATIA.Protocol.PurchaseReward>();
                foreach (DORTATIA.Protocol.StoreOfferReward sOffer in buyTask.Rewards)
                {
                    purchaseRewards.Add(sOffer.Reward.AsPurchaseReward());
                }

                string body = Util.Format(LocalizedStoreStrings.STORE_GEMS_PURCHASE_BONUSES_BODY_FORMAT, offer.Display);
                HorizontalRewardsModel confirmModel = new HorizontalRewardsModel(LocalizedStoreStrings.STORE_GEMS_PURCHASE_BONUSES, body, LocalizedStoreStrings.STORE_GEMS_MESSAGE_MODAL_CONFIRM, purchaseRewards, InboxCampaignRewardsModalCallback, offer);
                Singleton<ModalManager>.instance.PushModal(confirmModel);
            }
            else
            {
                DidFinishOfferBuyInboxCampaign(offer, true);
            }
        }
        else
        {
            DidFinishOfferBuyInboxCampaign(offer, false);
        }
    }

    IEnumerator InboxCampaignRewardsModalCallback(object param)
    {
        var offer = param as DORTATIA.Config.InboxCampaignOffer;
        DidFinishOfferBuyInboxCampaign(offer, true);
        yield break;
    }
    #endregion

    #region Subscriptions

    public void SetupSubscription(DORTATIA.Config.SubscriptionOffer offer, DORTATIA.Profile.Player player, AssetLoader loader, MonoBehaviour source, DORTATIA.Config.StoreInventoryItem item)
    {
        this.storeInventoryItem = item;
        DarkenButton button = gameObject.GetComponent<DarkenButton>();
        button.Setup(OnSubscriptionButtonPressed, offer, offer.OfferId);
    }

    /// <summary>
    /// There is no affordability check here: every press starts a subscription purchase.
    /// </summary>
    void OnSubscriptionButtonPressed(object param)
    {
        DORTATIA.Config.SubscriptionOffer offer = param as DORTATIA.Config.SubscriptionOffer;
        StartCoroutine(PerformBuySubscription(offer));
    }

    IEnumerator PerformBuySubscription(DORTATIA.Config.SubscriptionOffer subs)
    {
        InputBlocker inputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();
        InputBlocker modalBlocker = Singleton<BlockableEventSystem>.instance.ModalInputBlocker();
        WaitSpinner.Request spinner = Singleton<ChromeManager>.instance.RequestSpinner();

        // The VIP state is captured before buying, so the code can tell a new activation apart
        // from a purchase made while VIP was already active.
        bool wasActive = ProfileManager.Player.VipInfo.Active;

        StoreBuyOfferTask buyTask = Singleton<StoreManager>.instance.BuyIAPOffer(subs.IapProductId);
        while (!buyTask.Done)
        {
            yield return null;
        }

        // This analytics call runs once the task is done, whether or not it failed.
        Singleton<Analytics>.instance.PurchaseSubscriptionOffer(subs, string.Format("{0}|{1}", this.analyticsFromScene, this.analyticsFromInfo));

        IModalController[] modalControllers = GetComponentsInParent<IModalController>();
        if (modalControllers.Length > 0)
        {
            Singleton<ModalManager>.instance.PopModal();
        }

        // Spinner and input blockers stay up through this delay. WaitForSeconds uses scaled time,
        // so Time.timeScale changes its length.
        yield return new WaitForSeconds(0.25f);

        Singleton<ChromeManager>.instance.SpinnerDone(spinner);
        Singleton<BlockableEventSystem>.instance.ClearInputBlocker(inputBlocker);
        Singleton<BlockableEventSystem>.instance.ClearInputBlocker(modalBlocker);

        if (!buyTask.HasError)
        {
            // The activation modal appears only on an inactive-to-active change. A purchase made
            // while VIP is already active shows nothing extra but still reports success.
            if (!wasActive && ProfileManager.Player.VipInfo.Active)
            {
                Singleton<ModalManager>.instance.PushModal(VipInfoModalModel.CreateActivatedModel());
            }
            DidFinishOfferBuySubscription(subs, true);
        }
        else
        {
            DidFinishOfferBuySubscription(subs, false);
        }
    }

    #endregion
}
