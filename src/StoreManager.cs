using System.Collections;
using System.Collections.Generic;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol;
using DORTATIA.Protocol.IAP;
using UnityEngine;

/// <summary>
/// The game's store: offers, products and purchases. App-store purchases go through the platform
/// store (IStore), whose answers arrive through IAPStoreEvents; the server then confirms each
/// purchase from the store's purchase record and gives its rewards, and only after that is the
/// purchase consumed.
/// </summary>
public partial class StoreManager : Singleton<StoreManager>
{
    /// <summary>
    /// What a finished purchase gave, by vendor product id (a legacy store product's by its store
    /// product id). Read and emptied through ClearPurchaseResults by the waiting caller.
    /// </summary>
    public Dictionary<string, PurchasePack> iapResults = new Dictionary<string, PurchasePack>();

    /// <summary>
    /// Why a purchase failed, keyed as iapResults.
    /// </summary>
    public Dictionary<string, Error> iapErrors = new Dictionary<string, Error>();

    /// <summary>
    /// The store's purchase record of each paid purchase, keyed as iapResults.
    /// </summary>
    public Dictionary<string, Dictionary<string, string>> purchaseResults = new Dictionary<string, Dictionary<string, string>>();

    private IStore store;
    private bool billingSupported;
    private Dictionary<string, VendorProductPrice> vendorPrices = new Dictionary<string, VendorProductPrice>();

    // The one purchase the store is running: its vendor product id, then its answer.
    private string purchasingVendorProductId;
    private bool purchaseAnswered;
    private Dictionary<string, string> purchaseAnswer;
    private Error purchaseError;

    // The task that takes the store's answer of its product and confirms it itself.
    private StoreBuyOfferTask offerTask;

    void Awake()
    {
        IAPStoreEvents.Instance();
        IAPStoreEvents.OnBillingSupported += OnBillingSupported;
        IAPStoreEvents.OnBillingNotSupported += OnBillingNotSupported;
        IAPStoreEvents.OnProductPurchase += OnProductPurchase;
        IAPStoreEvents.OnProductPurchaseCancelled += OnProductPurchaseCancelled;
        IAPStoreEvents.OnProductPurchaseAlreadyOwned += OnProductPurchaseFailed;
        IAPStoreEvents.OnProductPurchaseServiceUnavailable += OnProductPurchaseFailed;
        IAPStoreEvents.OnProductPurchaseServiceError += OnProductPurchaseFailed;
        IAPStoreEvents.OnProductDetailsRefreshed += OnProductDetailsRefreshed;
        IAPStoreEvents.OnUnfinishedTransactionsFetched += OnUnfinishedTransactionsFetched;

        store = gameObject.AddComponent<StoreAndroid>();
        store.Setup();
        ConfigChanged();
    }

    void OnDestroy()
    {
        IAPStoreEvents.OnBillingSupported -= OnBillingSupported;
        IAPStoreEvents.OnBillingNotSupported -= OnBillingNotSupported;
        IAPStoreEvents.OnProductPurchase -= OnProductPurchase;
        IAPStoreEvents.OnProductPurchaseCancelled -= OnProductPurchaseCancelled;
        IAPStoreEvents.OnProductPurchaseAlreadyOwned -= OnProductPurchaseFailed;
        IAPStoreEvents.OnProductPurchaseServiceUnavailable -= OnProductPurchaseFailed;
        IAPStoreEvents.OnProductPurchaseServiceError -= OnProductPurchaseFailed;
        IAPStoreEvents.OnProductDetailsRefreshed -= OnProductDetailsRefreshed;
        IAPStoreEvents.OnUnfinishedTransactionsFetched -= OnUnfinishedTransactionsFetched;
    }

    /// <summary>
    /// Called once a new config is in place: asks the store for the prices of its products.
    /// </summary>
    public void ConfigChanged()
    {
        if (ConfigManager.Data == null)
        {
            return;
        }
        if (store != null && billingSupported)
        {
            store.RefreshProductDetails(VendorProductIds());
        }
    }

    private List<string> VendorProductIds()
    {
        var ids = new List<string>();
        foreach (IAPProduct iapProduct in ConfigManager.Data.IapProducts.Values)
        {
            if (!ids.Contains(iapProduct.VendorProductId))
            {
                ids.Add(iapProduct.VendorProductId);
            }
        }
        return ids;
    }

    private void OnBillingSupported()
    {
        billingSupported = true;
        ConfigChanged();
        if (ProfileManager.Player != null)
        {
            store.FetchUnfinishedTransactions();
        }
    }

    private void OnBillingNotSupported()
    {
        billingSupported = false;
    }

    private void OnProductDetailsRefreshed(List<Dictionary<string, string>> products)
    {
        foreach (Dictionary<string, string> product in products)
        {
            var price = new VendorProductPrice(product);
            if (!string.IsNullOrEmpty(price.productId))
            {
                vendorPrices[price.productId] = price;
            }
        }
    }

    /// <summary>
    /// Purchases the store paid earlier but the server never confirmed are confirmed now.
    /// </summary>
    private void OnUnfinishedTransactionsFetched(List<Dictionary<string, string>> products)
    {
        foreach (Dictionary<string, string> product in products)
        {
            string vendorProductId = product.GetOrDefault("productId");
            foreach (IAPProduct iapProduct in ConfigManager.Data.IapProducts.Values)
            {
                if (iapProduct.VendorProductId == vendorProductId)
                {
                    new StoreBuyOfferTask(iapProduct.IapProductId).Go(product);
                    break;
                }
            }
        }
    }

    private void OnProductPurchase(string vendorProductId, string payload, Dictionary<string, string> extra)
    {
        if (vendorProductId != purchasingVendorProductId)
        {
            return;
        }
        purchaseAnswer = extra;
        purchaseAnswered = true;
    }

    private void OnProductPurchaseCancelled(string vendorProductId)
    {
        if (vendorProductId != purchasingVendorProductId)
        {
            return;
        }
        purchaseError = new Error { ErrorReason = ErrorReason.Client_IAP_Canceled, ErrorDetails = "Purchase cancelled" };
        purchaseAnswered = true;
    }

    private void OnProductPurchaseFailed(string vendorProductId)
    {
        if (vendorProductId != purchasingVendorProductId)
        {
            return;
        }
        purchaseError = new Error { ErrorReason = ErrorReason.Client_IAP_TryAgain, ErrorDetails = "The store could not complete the purchase" };
        purchaseAnswered = true;
    }

    /// <summary>
    /// Buys an IAP product through the app store. A purchase bought for a StoreBuyOfferTask is
    /// handed to it, which confirms it with the server; any other is confirmed here through
    /// "iap/purchase", and its pack or error is left in iapResults or iapErrors under the vendor
    /// product id. Without a billing service the purchase fails at once.
    /// </summary>
    public IEnumerator BuyIAPProduct(string iapProductId)
    {
        IAPProduct iapProduct = ConfigManager.Data.IapProducts[iapProductId];
        string vendorProductId = iapProduct.VendorProductId;
        StoreBuyOfferTask task = (offerTask != null && offerTask.IapProductId == iapProductId) ? offerTask : null;
        offerTask = null;

        if (!billingSupported || purchasingVendorProductId != null)
        {
            string why = billingSupported ? "Another purchase is in progress" : "Billing is not available";
            Debug.LogFormat("Purchase {0} refused: {1}", vendorProductId, why);
            Error error = new Error { ErrorReason = ErrorReason.Client_IAP_TryAgain, ErrorDetails = why };
            iapErrors[vendorProductId] = error;
            if (task != null)
            {
                task.IapDidFail(why, error);
            }
            yield break;
        }

        purchasingVendorProductId = vendorProductId;
        purchaseAnswered = false;
        purchaseAnswer = null;
        purchaseError = null;
        store.PurchaseItem(vendorProductId);
        while (!purchaseAnswered)
        {
            yield return null;
        }
        purchasingVendorProductId = null;

        if (purchaseError != null)
        {
            iapErrors[vendorProductId] = purchaseError;
            if (task != null)
            {
                task.IapDidFail(purchaseError.ErrorDetails, purchaseError);
            }
            yield break;
        }

        Dictionary<string, string> result = purchaseAnswer;
        purchaseResults[vendorProductId] = result;
        if (task != null)
        {
            task.IapDidSucceed(result);
            yield break;
        }

        PurchaseItemPayloadGoogle payload = new PurchaseItemPayloadGoogle();
        payload.ProductId = vendorProductId;
        payload.OriginalJson = result.GetOrDefault("originalJson");
        payload.Signature = result.GetOrDefault("signature");
        payload.OrderId = store.GetTransactionId(result);
        ThriftServer.Request request = new ThriftServer.Request();
        request.url = "iap/purchase";
        request.payload = new PurchaseItemRequest() { GooglePayload = payload };
        ThriftServer.ResponseWithErrors<PurchaseItemResponse> response = Singleton<ThriftServer>.instance.QueueRequestWithErrors<PurchaseItemResponse>(request);
        while (!response.done)
        {
            yield return null;
        }

        if (response.error != null)
        {
            iapErrors[vendorProductId] = response.error;
        }
        else
        {
            AddAnalyticsIAPTransaction(result);
            iapResults[vendorProductId] = response.payload.Pack;
        }
        // A refused receipt is consumed too, so the store does not offer it again.
        if (response.error == null || response.error.ErrorReason == ErrorReason.IAP_ReceiptInvalid)
        {
            yield return StartConsumeItem(result);
        }
    }

    /// <summary>
    /// Starts a task that buys the IAP product and confirms it with the server.
    /// </summary>
    public StoreBuyOfferTask BuyIAPOffer(string iapProductId)
    {
        StoreBuyOfferTask task = new StoreBuyOfferTask(iapProductId);
        offerTask = task;
        task.Go();
        return task;
    }

    /// <summary>
    /// Confirms an app-store purchase with the server ("store/buyofferiap"); the server checks
    /// the store's purchase record and gives the offer's rewards.
    /// </summary>
    public ThriftServer.ResponseWithErrors<StoreBuyOfferResponse> RequestStoreBuyOffer(string vendorProductId, Dictionary<string, string> productExtra, PurchasableOffer offer)
    {
        StoreBuyOfferRequest payload = new StoreBuyOfferRequest();
        payload.VendorProductId = vendorProductId;
        payload.ProductExtra = productExtra;
        if (offer != null)
        {
            payload.OfferId = offer.OfferId;
            payload.OfferType = offer.OfferType;
        }
        ThriftServer.Request request = new ThriftServer.Request();
        request.url = "store/buyofferiap";
        request.payload = payload;
        return Singleton<ThriftServer>.instance.QueueRequestWithErrors<StoreBuyOfferResponse>(request);
    }

    /// <summary>
    /// Tells the store the purchase is delivered. Subscriptions are not consumed.
    /// </summary>
    public Coroutine StartConsumeItem(Dictionary<string, string> productExtra)
    {
        return StartCoroutine(ConsumeItem(productExtra));
    }

    private IEnumerator ConsumeItem(Dictionary<string, string> productExtra)
    {
        bool notConsumed = store.ConsumeItem(productExtra);
        Debug.LogFormat("Purchase {0} {1}", store.GetTransactionId(productExtra), notConsumed ? "kept (subscription)" : "consumed");
        yield break;
    }

    public void AddAnalyticsIAPTransaction(Dictionary<string, string> iapResult)
    {
        string vendorProductId = iapResult.GetOrDefault("productId");
        VendorProductPrice price = GetVendorProductPrice(vendorProductId);
        Singleton<Analytics>.instance.IapTransaction(store.GetTransactionId(iapResult), vendorProductId, price != null ? price.priceDisplay : string.Empty);
    }

    public void ClearPurchaseResults()
    {
        iapResults.Clear();
        iapErrors.Clear();
        purchaseResults.Clear();
    }

    public bool PriceDisplayAvailable(string vendorProductId)
    {
        return vendorPrices.ContainsKey(vendorProductId);
    }

    /// <summary>
    /// The store's price of the product, or an empty string until the store has sent it.
    /// </summary>
    public string PriceDisplayForVendorProductId(string vendorProductId)
    {
        VendorProductPrice price = GetVendorProductPrice(vendorProductId);
        return price != null ? price.priceDisplay : string.Empty;
    }

    public VendorProductPrice GetVendorProductPrice(string vendorProductId)
    {
        return vendorPrices.GetOrDefault(vendorProductId ?? string.Empty);
    }

    /// <summary>
    /// The platform's product id of a store product: its legacy vendor product's Google id, or else
    /// the vendor id of its IAP product.
    /// </summary>
    public string LegacyStoreToPlatformVendorProductId(string storeProductId)
    {
        Data data = ConfigManager.Data;
        if (data.VendorProducts != null && data.VendorProducts.ContainsKey(storeProductId))
        {
            return data.VendorProducts[storeProductId].GoogleProductId;
        }
        return data.IapProducts[data.StoreProducts[storeProductId].IapProductId].VendorProductId;
    }

    /// <summary>
    /// While the store is buying the product.
    /// </summary>
    public bool IsProductPurchaseIncomplete(string storeProductId)
    {
        return purchasingVendorProductId != null && purchasingVendorProductId == LegacyStoreToPlatformVendorProductId(storeProductId);
    }

    public static string ListToCsv(List<string> values)
    {
        return string.Join(",", values);
    }
}
