/*
 * Draws the buy or pay button for a store offer and decides what happens when it is pressed.
 * Subscription, gem, gem pass and inbox campaign offers hand their setup to the sibling
 * OfferBuyButton. Card and gacha offers register local press handlers on the DarkenButton instead.
 * Those handlers choose, in a fixed order, between restock UI, a VIP-exclusive modal, a purchase
 * and not-affordable UI. Purchases run as coroutines that show a spinner and block input while the
 * buy completes, then release both before showing results. The inbox campaign handler is
 * subscribed during setup and removed again in Recycle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// This is offers that have a related buy/pay button
/// </summary>
[RequireComponent(typeof(DarkenButton), typeof(OfferBuyButton))]
public class StoreOfferButton : StoreOfferElement
{
    /// <summary>
    /// Runs the base recycling first, then unsubscribes the inbox campaign handler so a reused
    /// button does not keep handlers from an earlier offer.
    /// </summary>
    public override void Recycle(Transform newParent)
    {
        base.Recycle(newParent);
        RecycleInboxCampaign(newParent);
    }
    
    /// <summary>
    /// No buy wiring is done for legacy store product offers on this element.
    /// </summary>
    public override void SetupLegacyStoreProductOffer(
        AssetLoader loader, 
        LegacyStoreProductOffer offer, 
        StoreInventoryItem item, 
        Player player, MonoBehaviour source, TemplateSource view)
    {
    }

    /// <summary>
    /// Both setup and analytics are delegated to OfferBuyButton; the same two-call pattern is
    /// repeated for gem and gem pass offers.
    /// </summary>
    public override void SetupSubscriptionOffer(
        AssetLoader loader, 
        SubscriptionOffer offer, 
        StoreInventoryItem item, 
        Player player, MonoBehaviour source, TemplateSource view)
    {  
        OfferBuyButton buyButton = this.gameObject.GetComponent<OfferBuyButton>();
        buyButton.SetupSubscription(offer, player, loader, source, item);
        buyButton.SetupAnalytics(analyticsFromScene, analyticsFromInfo);
    }

    public override void SetupGemOffer(AssetLoader loader, GemOffer offer, StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
    {
        OfferBuyButton buyButton = this.gameObject.GetComponent<OfferBuyButton>();
        buyButton.SetupGem(offer, player, loader, source, item);
        buyButton.SetupAnalytics(analyticsFromScene, analyticsFromInfo);
    }

    public override void SetupGemPassOffer(AssetLoader loader, GemPassOffer offer, StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
    {
        OfferBuyButton buyButton = this.gameObject.GetComponent<OfferBuyButton>();
        buyButton.SetupGemPass(offer, player, loader, source, item);
        buyButton.SetupAnalytics(analyticsFromScene, analyticsFromInfo);
    }

    /// <summary>
    /// Card offers bypass OfferBuyButton: the DarkenButton gets the item and calls
    /// OnCardButtonPressed, which expects its parameter to be a StoreInventoryItem.
    /// </summary>
    public override void SetupCardOffer(AssetLoader loader, CardOffer offer, StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
    {
        DarkenButton darken = this.gameObject.GetComponent<DarkenButton>();
        darken.Setup(this.OnCardButtonPressed, item, offer.CardOfferId);
    }

    /// <summary>
    /// The checks run in order: sold out but restockable shows restock UI; affordable goes to the
    /// VIP gate or purchase; in stock but unaffordable shows not-affordable UI. An item with
    /// AvailableInventory 0 that the store cannot restock matches none of the branches and the
    /// press does nothing.
    /// </summary>
    private void OnCardButtonPressed(object param)
    {
        StoreInventoryItem item = param as StoreInventoryItem;
        Store store = ConfigManager.Data.Stores[item.StoreId];
        // The restock test comes first, so a sold-out item opens restock UI even if
        // AffordableInventory is positive.
        if (item.AvailableInventory == 0 && item.CanBeRestockedByStore(store))
        {
            if (this.storeView != null)
            {
                this.storeView.ShowRestockUI();
            }
        }
        else if (item.AffordableInventory > 0) 
        {
            bool isVipExclusive = UnlockUtils.IsVipExclusive(item.Card.UnlockVipLevel);
            // A VIP-exclusive card bought without active VIP status opens the VIP info modal
            // instead of purchasing.
            if (isVipExclusive && !ProfileManager.Player.VipInfo.IsStatusActive)
            {
                Singleton<Analytics>.instance.NavigationButtonPress(analyticsFromScene.ToString(), analyticsFromInfo, Scene.VipInfoModal.ToString(), item.OfferId);
                
                // When the formatted text comes back empty, the modal falls back to the generic
                // localized string.
                string detailsFormat = Util.Format(LocalizedStoreStrings.STORE_CURRENCIES_VIP_DISPLAY_FORMAT, item.Display);
                VipInfoModalModel modal = VipInfoModalModel.CreateExclusiveModel(!string.IsNullOrEmpty(detailsFormat) ?
                    detailsFormat : LocalizedStoreStrings.STORE_CURRENCIES_VIP_THIS);
                Singleton<ModalManager>.instance.PushModal(modal);
            }
            else
            {
                // The navigation is logged as "BuyCard" before the purchase coroutine starts.
                Singleton<Analytics>.instance.NavigationButtonPress(analyticsFromScene.ToString(), analyticsFromInfo, "BuyCard", item.OfferId);

                StartCoroutine(PerformBuyCard(item));
            }
        }
        else if (item.AvailableInventory > 0)
        {
            // The host counts as modal when any ancestor implements IModalController.
            bool isModal = this.GetComponentsInParent<IModalController>().Length > 0;
            // ShowNotAffordableUI reports whether it showed anything; only when it did not does
            // the per-item fallback UI appear.
            bool shownUi = OffersManager.ShowNotAffordableUI(item.OfferType, item.OfferId, false, analyticsFromScene.ToString(), analyticsFromInfo, isModal);
            if(!shownUi)
            {
                Singleton<OffersManager>.instance.ShowStoreInventoryItemNotAffordableUI(item, analyticsFromScene, analyticsFromInfo);
            }
        }
    }

    /// <summary>
    /// Requests a spinner and both scene and modal input blockers, then starts BuyOffer and yields
    /// on its coroutine. After that it pops the host modal and releases the blockers and spinner.
    /// These releases happen before the error check, so they take place on failure too. Only a
    /// successful buy logs analytics, shows rewards or redeems crates, and refreshes the store
    /// view.
    /// </summary>
    IEnumerator PerformBuyCard (StoreInventoryItem item)
    {
        WaitSpinner.Request spinner = Singleton<ChromeManager>.instance.RequestSpinner(0f, LocalizedStoreStrings.STORE_CURRENCIES_PURCHASING);
        InputBlocker inputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();
        InputBlocker modalBlocker = Singleton<BlockableEventSystem>.instance.ModalInputBlocker();

        // The inventory item's offer type is mapped to the purchasable offer type BuyOffer needs.
        PurchasableOffer buyOffer = new PurchasableOffer(OffersManager.GetPurchasableOfferType(item.OfferType), item.OfferId);
        OffersBuyResult buyResult = Singleton<OffersManager>.instance.BuyOffer(buyOffer);
        yield return buyResult.Coroutine;

        // The host modal is popped before any rewards modal is pushed, so the rewards modal is
        // never popped by this step.
        IModalController[] modalControllers = this.GetComponentsInParent<IModalController>();
        if (modalControllers.Length > 0)
        {
            Singleton<ModalManager>.instance.PopModal();
        }

        Singleton<BlockableEventSystem>.instance.ClearInputBlocker(inputBlocker);
        Singleton<BlockableEventSystem>.instance.ClearInputBlocker(modalBlocker);
        Singleton<ChromeManager>.instance.SpinnerDone(spinner);

        if (buyResult.Error == null)
        {
            // Purchase analytics carry scene and info joined as "scene|info".
            Singleton<Analytics>.instance.PurchaseCardOffer(item.Card, string.Format("{0}|{1}",analyticsFromScene.ToString(),analyticsFromInfo));
            
            // A rewards modal appears only when the card offer exists in config, has
            // DisplayRewardsReceived set, and the pack has at least one reward. With 2 rewards the
            // plural body is used; with 1 the singular.
            if (ConfigManager.Data.CardOffers.ContainsKey(item.OfferId) &&
                ConfigManager.Data.CardOffers[item.OfferId].DisplayRewardsReceived &&
                buyResult.Pack.Rewards.Count > 0)
            {
                LocalizedString bodyText = buyResult.Pack.Rewards.Count > 1 ? LocalizedStoreStrings.STORE_PURCHASE_RECEIVED_BODY_PLURAL : LocalizedStoreStrings.STORE_PURCHASE_RECEIVED_BODY_SINGULAR;
                HorizontalRewardsModel confirmModel = new HorizontalRewardsModel(LocalizedStoreStrings.STORE_PURCHASE_RECEIVED_TITLE, bodyText, LocalizedStoreStrings.STORE_MODAL_CONFIRM, buyResult.Pack.Rewards);
                Singleton<ModalManager>.instance.PushModal(confirmModel);
            }
            else if (CrateUtils.CanRedeemCrates(Singleton<ModalManager>.instance.modalStack))
            {
                // StartCoroutine_FastNull can return null, in which case there is nothing to wait
                // on.
                Coroutine showCrate = this.StartCoroutine_FastNull(CrateUtils.Redeem());
                if (showCrate != null)
                {
                    //Block input until redeem crate done
                    yield return showCrate;
                }
            }

            // The view is refreshed only after a successful purchase.
            if (this.storeView != null)
            {
                this.storeView.RefreshView();
            }
        }
    }

    /// <summary>
    /// Wires presses to OnGachaButtonPressed. For loot boxes it disables the button when supply is
    /// insufficient and enables it otherwise. For other gacha offers Disabled is not set here.
    /// </summary>
    public override void SetupGachaOffer(AssetLoader loader, GachaOffer offer, StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
    {
        DarkenButton darken = this.gameObject.GetComponent<DarkenButton>();
        darken.Setup(this.OnGachaButtonPressed, item, offer.GachaOfferId);

        if (offer.IsLootBox()) 
        {
            if (!offer.IsLootBoxSupplySufficient())
            {
                darken.Disabled = true;
            }
            else
            {
                darken.Disabled = false;
            }
        }
    }

    /// <summary>
    /// Shares the branch order of OnCardButtonPressed. In the affordable branch it acts only for
    /// OfferType.Gacha, and for other types that branch does nothing.
    /// </summary>
    private void OnGachaButtonPressed(object param)
    {
        StoreInventoryItem item = param as StoreInventoryItem;
        Store store = ConfigManager.Data.Stores[item.StoreId];
        if (item.AvailableInventory == 0 && item.CanBeRestockedByStore(store))
        {
            if (this.storeView != null)
            {
                this.storeView.ShowRestockUI();
            }
        }
        else if (item.AffordableInventory > 0) 
        {
            if (item.OfferType == OfferType.Gacha)
            {
                bool isVipExclusive = UnlockUtils.IsVipExclusive(item.Gacha.UnlockVipLevel);
                if (isVipExclusive && !ProfileManager.Player.VipInfo.IsStatusActive)
                {
                    Singleton<Analytics>.instance.NavigationButtonPress(analyticsFromScene.ToString(), analyticsFromInfo, Scene.VipInfoModal.ToString(), item.OfferId);

                    string detailsFormat = Util.Format(LocalizedStoreStrings.STORE_CURRENCIES_VIP_DISPLAY_FORMAT, item.Display);
                    VipInfoModalModel modal = VipInfoModalModel.CreateExclusiveModel(!string.IsNullOrEmpty(detailsFormat) ?
                        detailsFormat : LocalizedStoreStrings.STORE_CURRENCIES_VIP_THIS);
                    Singleton<ModalManager>.instance.PushModal(modal);
                }
                else
                {
                    Singleton<Analytics>.instance.NavigationButtonPress(analyticsFromScene.ToString(), analyticsFromInfo, Scene.GachaDetails.ToString(), item.OfferId);
                // Inline-purchase items are bought straight from this button; the others open the
                // gacha details scene.
                if (item.InlinePurchase)
                {
                    // This checks the gacha's own AffordableInventory, separate from the item's.
                    // When it is zero, the gem store is presented instead.
                    if (item.Gacha.AffordableInventory > 0)
                    {
                        //buy
                        PurchasableOffer buyOffer = new PurchasableOffer(PurchasableOfferType.Gacha, item.Gacha.GachaOfferId);
                        OffersBuyResult buyResult = Singleton<OffersManager>.instance.BuyOffer(buyOffer);

                        // An IAP buy waits in a coroutine before revealing. A non-IAP buy pops the
                        // host modal and moves on at once, passing the still-running buyResult
                        // along.
                        if (buyOffer.IsIAP)
                        {
                            //iap store gacha events, show loot drops immediately
                            StartCoroutine(WaitIAPToGachaResults(buyOffer, buyResult));
                        }
                        else
                        {
                            IModalController[] modalControllers = this.GetComponentsInParent<IModalController>();
                            if (modalControllers.Length > 0)
                            {
                                Singleton<ModalManager>.instance.PopModal();
                            }

                            // Guild loot boxes go through StoreManager's coroutine, which waits
                            // for the result before revealing.
                            if (buyOffer.IsGuildLootBox())
                            {
                                // Wait for rewards to avoid UI annoyances
                                StartCoroutine(Singleton<StoreManager>.instance.WaitGuildLootBoxAndReveal(item.Gacha, buyResult, analyticsFromScene, analyticsFromInfo));
                            }
                            else
                            {
                                // Other gachas push the reveal scene immediately and give it
                                // buyResult.
                                item.Gacha.PushRevealSceneForGachaOffer(item.Gacha.GachaOfferId, Analytics.SerializedScreenDetails(analyticsFromScene, analyticsFromInfo), buyResult);
                            }
                        }
                    }
                    else
                    {
                        //gems
                        Singleton<Analytics>.instance.NavigationButtonPress(analyticsFromScene.ToString(), item.Gacha.GachaOfferId, Scene.StoreGems.ToString(), string.Empty);
                        // The gem store opens through a StoreManager coroutine started on this
                        // component.
                        StartCoroutine(Singleton<StoreManager>.instance.PresentStoreGemsIfAvailableCr());
                    }
                }
                else
                {
                    //present details page
                    IModalController[] modalControllers = this.GetComponentsInParent<IModalController>();
                    if (modalControllers.Length > 0)
                    {
                        Singleton<ModalManager>.instance.PopModal();
                    }

                    // The details scene is pushed only after the host modal has been popped.
                    GachaDetailsSceneModel detail = new GachaDetailsSceneModel(item.OfferId, Analytics.SerializedScreenDetails(analyticsFromScene, analyticsFromInfo));
                    Singleton<DORTATIA.SceneManager>.instance.PushScene(detail);
                }
                }                
            }
        }
        else if (item.AvailableInventory > 0)
        {
            bool isModal = this.GetComponentsInParent<IModalController>().Length > 0;
            bool shownUi = OffersManager.ShowNotAffordableUI(item.OfferType, item.OfferId, false, analyticsFromScene.ToString(), analyticsFromInfo, isModal);
            if(!shownUi)
            {
                Singleton<OffersManager>.instance.ShowStoreInventoryItemNotAffordableUI(item, analyticsFromScene, analyticsFromInfo);
            }
        }
    }

    /// <summary>
    /// Blocks scene and modal input and shows a spinner until the IAP result reports Done. It
    /// releases both, then pushes the reveal scene only when there is no error. The gacha offer is
    /// looked up in config by the purchased offer id.
    /// </summary>
    IEnumerator WaitIAPToGachaResults(PurchasableOffer buyOffer, OffersBuyResult buyResult)
    {
        //iap store gacha events, show loot drops immediately
        InputBlocker inputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();
        InputBlocker modalBlocker = Singleton<BlockableEventSystem>.instance.ModalInputBlocker();
        WaitSpinner.Request spinner = Singleton<ChromeManager>.instance.RequestSpinner(0f, LocalizedStoreStrings.STORE_CURRENCIES_PURCHASING);

        // The loop polls Done once per frame instead of yielding on a coroutine.
        while (!buyResult.Done)
        {
            yield return null;
        }

        Singleton<ChromeManager>.instance.SpinnerDone(spinner);
        Singleton<BlockableEventSystem>.instance.ClearInputBlocker(inputBlocker);
        Singleton<BlockableEventSystem>.instance.ClearInputBlocker(modalBlocker);

        if (buyResult.Error == null)
        {
            GachaOffer gachaOffer = ConfigManager.Data.GachaOffers[buyOffer.OfferId];
            gachaOffer.PushRevealSceneForGachaOffer(buyOffer.OfferId, Analytics.SerializedScreenDetails(analyticsFromScene, analyticsFromInfo), buyResult);
        }
    }

    /// <summary>
    /// Each call adds one HandleBuyInboxCampaign subscription. RecycleInboxCampaign removes one, so
    /// setup and Recycle need to alternate to keep a single subscription.
    /// </summary>
    public override void SetupInboxCampaignOffer(AssetLoader loader, InboxCampaignOffer offer, StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
    {
        OfferBuyButton buyButton = this.gameObject.GetComponent<OfferBuyButton>();
        buyButton.SetupInboxCampaignOffer(offer, player, loader, source, item);
        buyButton.SetupAnalytics(analyticsFromScene, analyticsFromInfo);
        buyButton.OnOfferBuyInboxCampaign += HandleBuyInboxCampaign;
    }

    /// <summary>
    /// Removing a handler that is not subscribed is a no-op for C# events, so Recycle can run after
    /// any kind of setup.
    /// </summary>
    private void RecycleInboxCampaign(Transform newParent)
    {
        OfferBuyButton buyButton = this.gameObject.GetComponent<OfferBuyButton>();
        buyButton.OnOfferBuyInboxCampaign -= HandleBuyInboxCampaign;
    }

    /// <summary>
    /// Returns true only when a BuySceneId is set and its downloadable scene was pushed. The host
    /// modal is popped either way.
    /// </summary>
    private bool HandleBuyInboxCampaign(InboxCampaignOffer offer, StoreInventoryItem item)
    {
        bool handled = false;

        if (!string.IsNullOrEmpty(offer.BuySceneId))
        {
            DownloadableSceneModel downloadableScene = new DownloadableSceneModel(offer.BuySceneId);
            Singleton<Analytics>.instance.NavigationButtonPress(analyticsFromScene.ToString(), analyticsFromInfo, downloadableScene.scene.ToString(), offer.BuySceneId);
            Singleton<DORTATIA.SceneManager>.instance.PushScene(downloadableScene);
            handled = true;
        }

        IModalController[] modalControllers = this.GetComponentsInParent<IModalController>();
        if (modalControllers.Length > 0)
        {
            Singleton<ModalManager>.instance.PopModal();
        }

        return handled;
    }
}
