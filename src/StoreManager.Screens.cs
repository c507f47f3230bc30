using System;
using System.Collections;
using System.Collections.Generic;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol;

/// <summary>
/// The store screens StoreManager opens, and store products bought for the screens (a currency
/// price or the app store).
/// </summary>
public partial class StoreManager
{
    public void PresentStoreGems()
    {
        Singleton<ModalManager>.instance.PushModal(new StoreGemsSceneModel());
    }

    public void PresentStoreStamina()
    {
        Singleton<ModalManager>.instance.PushModal(new StoreStaminaSceneModel());
    }

    /// <summary>
    /// Opens the gem store only while it is available, first clearing the modals when asked.
    /// </summary>
    public IEnumerator PresentStoreGemsIfAvailableCr(bool clearModals = false)
    {
        string gemsStoreId = ConfigManager.Data.StoreSettings.GemsStore;
        if (!string.IsNullOrEmpty(gemsStoreId) && ConfigManager.Data.Stores.ContainsKey(gemsStoreId) && ConfigManager.Data.Stores[gemsStoreId].Available)
        {
            if (clearModals)
            {
                Singleton<ModalManager>.instance.ClearAllModals();
            }
            PresentStoreGems();
        }
        yield break;
    }

    /// <summary>
    /// Buys a store product: one with a currency price through "iap/purchase", any other through
    /// the app store. Its record, pack or error is left in purchaseResults, iapResults or
    /// iapErrors under the store product id.
    /// </summary>
    public IEnumerator BuyLegacyStoreProduct(string storeProductId, string screenDetails)
    {
        StoreProduct product = ConfigManager.Data.StoreProducts[storeProductId];
        if (product.BillingType == StoreProductBillingType.Currency)
        {
            LegacyOfferBuyRequest request = Singleton<OffersManager>.instance.BuyLegacyStoreProductWithCurrency(storeProductId, "Currency", screenDetails);
            yield return StartCoroutine(request.Wait());
            if (request.response.payload != null)
            {
                purchaseResults[storeProductId] = new Dictionary<string, string>();
                iapResults[storeProductId] = request.response.payload.Pack;
            }
            else
            {
                iapErrors[storeProductId] = new Error { ErrorReason = ErrorReason.Unknown, ErrorDetails = "Purchase of " + storeProductId + " failed" };
            }
            yield break;
        }

        string vendorProductId = ConfigManager.Data.IapProducts[product.IapProductId].VendorProductId;
        yield return StartCoroutine(BuyIAPProduct(product.IapProductId));
        if (iapErrors.ContainsKey(vendorProductId))
        {
            iapErrors[storeProductId] = iapErrors[vendorProductId];
        }
        if (purchaseResults.ContainsKey(vendorProductId))
        {
            purchaseResults[storeProductId] = purchaseResults[vendorProductId];
        }
        if (iapResults.ContainsKey(vendorProductId))
        {
            iapResults[storeProductId] = iapResults[vendorProductId];
            Singleton<Analytics>.instance.PurchaseStoreProduct(product, "IAP", screenDetails);
        }
    }

    private static LocalizedString STORE_RESTOCK_TITLE = LocalizedString.Create("STORE_RESTOCK_TITLE", "RESTOCK");
    private static LocalizedString STORE_RESTOCK_BODY_FORMAT = LocalizedString.Create("STORE_RESTOCK_BODY_FORMAT", "Restock {0} now? Every offer is for sale again.");
    private static LocalizedString STORE_RESTOCK_CONFIRM = LocalizedString.Create("STORE_RESTOCK_CONFIRM", "RESTOCK");
    private static LocalizedString STORE_RESTOCK_CANCEL = LocalizedString.Create("STORE_RESTOCK_CANCEL", "CANCEL");

    public void PresentRestockModal(Store store)
    {
        PresentRestockModal(store, null);
    }

    /// <summary>
    /// Asks whether to restock the store; on yes, restocks it through "store/restock" and then
    /// calls didRestock with the store.
    /// </summary>
    public void PresentRestockModal(Store store, Action<object> didRestock)
    {
        AlertViewPopupModel popup = new AlertViewPopupModel { title = STORE_RESTOCK_TITLE, body = Util.Format(STORE_RESTOCK_BODY_FORMAT, (string)store.Display) };
        popup.buttonInfo.Add(new AlertViewModalModel.AlertViewButtonInfo { text = STORE_RESTOCK_CANCEL, callback = delegate(object param) {
            Singleton<PopupManager>.instance.PopPopup();
        } });
        popup.buttonInfo.Add(new AlertViewModalModel.AlertViewButtonInfo { text = STORE_RESTOCK_CONFIRM, callback = delegate(object param) {
            Singleton<PopupManager>.instance.PopPopup();
            StartCoroutine(RestockStore(store, didRestock));
        } });
        Singleton<PopupManager>.instance.LoadPopup(popup);
    }

    private IEnumerator RestockStore(Store store, Action<object> didRestock)
    {
        ThriftServer.Request request = new ThriftServer.Request();
        request.url = "store/restock";
        request.payload = new RestockStoreRequest() { StoreId = store.StoreId };
        ThriftServer.Response<RestockStoreResponse> response = Singleton<ThriftServer>.instance.QueueRequest<RestockStoreResponse>(request);
        while (!response.done)
        {
            yield return null;
        }
        if (response.payload != null && didRestock != null)
        {
            didRestock(store);
        }
    }

    /// <summary>
    /// Waits for a guild loot box purchase; once it succeeded, pushes its reveal when asked. The
    /// callback gets the finished result either way.
    /// </summary>
    public IEnumerator WaitGuildLootBoxAndReveal(GachaOffer gachaOffer, OffersBuyResult buyResult, Scene analyticsFromScene, string analyticsFromInfo, Action<OffersBuyResult> didFinish = null, bool pushReveal = true)
    {
        while (!buyResult.Done)
        {
            yield return null;
        }
        if (buyResult.Error == null && pushReveal)
        {
            gachaOffer.PushRevealSceneForGachaOffer(gachaOffer.GachaOfferId, Analytics.SerializedScreenDetails(analyticsFromScene, analyticsFromInfo), buyResult);
        }
        if (didFinish != null)
        {
            didFinish(buyResult);
        }
    }
}
