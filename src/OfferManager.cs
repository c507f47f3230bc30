/*
 * Starts offer purchases and exposes their outcome through OffersBuyResult. BuyOffer chooses one
 * of three routes: an in-app purchase run by StoreManager, a server request that reports errors
 * (guild loot boxes), or a plain server request. Each route starts a coroutine on the
 * OffersManager singleton that polls until an Error or a Pack is set. In-app outcomes are read
 * from StoreManager's iapErrors and iapResults dictionaries, keyed by vendor product id, and
 * ClearPurchaseResults is called after reading them. Static helpers read offer config to show
 * not-affordable UI and fill in IAP prices. There is also a legacy currency purchase and the setup
 * for the unaffordable-item modal.
 */
using System.Collections;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol;
using DORTATIA.Protocol.IAP;

/// <summary>
/// Holds a queued legacy purchase response. BuyLegacyStoreProductWithCurrency fills only response,
/// so Coroutine stays null unless the caller sets it.
/// </summary>
public class LegacyOfferBuyRequest {
    public ThriftServer.Response<PurchaseItemResponse> response;
    public UnityEngine.Coroutine Coroutine;

    /// <summary>
    /// Yields once per frame until the response is done; it never ends if the response never
    /// completes.
    /// </summary>
    public IEnumerator Wait() {
        while (!response.done) {
            yield return null;
        }
    }
}

public class OffersBuyResult{
    public UnityEngine.Coroutine Coroutine {get; private set;}
    /// <summary>
    /// Done depends only on these two properties, so a finished response that carried neither a
    /// pack nor an error leaves Done false.
    /// </summary>
    public bool Done {get{return Error != null || Pack != null;}}
    public PurchasePack Pack {get; private set;}
    public Error Error {get; private set;}
    
    /// <summary>
    /// All three setters host their coroutine on the OffersManager singleton and overwrite
    /// Coroutine, so each result should be set through one setter only.
    /// </summary>
    public void SetWithOfferResponse(ThriftServer.Response<PurchaseOfferResponse> response){
        Coroutine = Singleton<OffersManager>.instance.StartCoroutine(WaitOfferResponseAndSet(response));
    }
    
    public void SetWithOfferResponseWithErrors(ThriftServer.ResponseWithErrors<PurchaseOfferResponse> response){
        Coroutine = Singleton<OffersManager>.instance.StartCoroutine(WaitOfferResponseWithErrorsAndSet(response));
    }
    
    public void SetWithIAP(UnityEngine.Coroutine iapCoroutine, string iapProductId){
        Coroutine = Singleton<OffersManager>.instance.StartCoroutine(WaitIAPAndSet(iapCoroutine, iapProductId));
    }
    
    /// <summary>
    /// Treats any finished response as a success and reads Pack straight from the payload.
    /// </summary>
    private IEnumerator WaitOfferResponseAndSet(ThriftServer.Response<PurchaseOfferResponse> response){
        while (!response.done) {
            yield return null;
        }
        Error = null;
        Pack = response.payload.Pack;
    }
    
    /// <summary>
    /// An error takes precedence: when one is present Pack is forced to null, so Done is driven by
    /// Error alone.
    /// </summary>
    private IEnumerator WaitOfferResponseWithErrorsAndSet(ThriftServer.ResponseWithErrors<PurchaseOfferResponse> response){
        while (!response.done) {
            yield return null;
        }
        Error = response.error;
        if(Error != null){
            Pack = null;
        }else{
            Pack = response.payload.Pack;
        }
    }
    
    /// <summary>
    /// First waits for the purchase coroutine itself to finish. It then maps the config product id
    /// to its vendor id, because StoreManager keys its results by vendor id. It polls each frame
    /// until either dictionary holds that key, then reads both dictionaries before calling
    /// ClearPurchaseResults.
    /// </summary>
    private IEnumerator WaitIAPAndSet(UnityEngine.Coroutine iapCoroutine, string iapProductId){       
        yield return iapCoroutine;
        
        IAPProduct iapProduct = ConfigManager.Data.IapProducts[iapProductId];
        string vendorProductId = iapProduct.VendorProductId;
        
        while(!Singleton<StoreManager>.instance.iapErrors.ContainsKey(vendorProductId) && !Singleton<StoreManager>.instance.iapResults.ContainsKey(vendorProductId)) {
            yield return null;
        }
        
        Error = Singleton<StoreManager>.instance.iapErrors.ContainsKey(vendorProductId) ? Singleton<StoreManager>.instance.iapErrors[vendorProductId] : null;
        Pack = Singleton<StoreManager>.instance.iapResults.ContainsKey(vendorProductId) ? Singleton<StoreManager>.instance.iapResults[vendorProductId] : null;
        Singleton<StoreManager>.instance.ClearPurchaseResults();
    }
}

public class OffersManager : Singleton<OffersManager>, IStaticLocalizer {
    /// <summary>
    /// Each LocalizedString pairs a lookup key with default text; {0} and {1} are filled in by
    /// Util.Format.
    /// </summary>
    private static DORTATIA.Config.LocalizedString OFFERS_NOTAFFORD_TITLE = DORTATIA.Config.LocalizedString.Create("OFFERS_NOTAFFORD_TITLE", "NEED MORE {0}");
    private static DORTATIA.Config.LocalizedString OFFERS_NOTAFFORD_BODY = DORTATIA.Config.LocalizedString.Create("OFFERS_NOTAFFORD_BODY", "Offer costs {0}, your current balance is {1}.");
    private static DORTATIA.Config.LocalizedString OFFERS_NOTAFFORD_CONFIRM = DORTATIA.Config.LocalizedString.Create("OFFERS_NOTAFFORD_CONFIRM", "OK");
    
    public static DORTATIA.Config.LocalizedString OFFERS_BUYCARD_MODAL_TITLE = DORTATIA.Config.LocalizedString.Create("OFFERS_BUYCARD_MODAL_TITLE", "SUCCESS");
    public static DORTATIA.Config.LocalizedString OFFERS_BUYCARD_MODAL_SINGULAR_BODY_FORMAT = DORTATIA.Config.LocalizedString.Create("OFFERS_BUYCARD_MODAL_SINGULAR_BODY_FORMAT", "Thank you for purchasing {0}. This card has been added to your inventory.");
    public static DORTATIA.Config.LocalizedString OFFERS_BUYCARD_MODAL_CONFIRM = DORTATIA.Config.LocalizedString.Create("OFFERS_BUYCARD_MODAL_CONFIRM", "OK");
    
    public OffersBuyResult BuyOffer(DORTATIA.Config.PurchasableOffer offer){
        OffersBuyResult result = new OffersBuyResult();
        
        // The purchase coroutine runs on this manager, and its handle is passed on so
        // WaitIAPAndSet can yield on it before polling for results.
        if(offer.IsIAP){
            UnityEngine.Coroutine cor = StartCoroutine(Singleton<StoreManager>.instance.BuyIAPProduct(offer.IapProductId));
            result.SetWithIAP(cor, offer.IapProductId);
        }else if(offer.IsGuildLootBox()){
            ThriftServer.Request base_request = new ThriftServer.Request();
            base_request.url = "store/purchase";
            base_request.payload = new PurchaseOfferRequest(offer.OfferId, offer.OfferTypeAsConfigOfferType);
            ThriftServer.ResponseWithErrors<PurchaseOfferResponse> response = Singleton<ThriftServer>.instance.QueueRequestWithErrors<PurchaseOfferResponse>(base_request);
            result.SetWithOfferResponseWithErrors(response);
        }else{
            ThriftServer.Request base_request = new ThriftServer.Request();
            base_request.url = "store/purchase";
            base_request.payload = new PurchaseOfferRequest(offer.OfferId, offer.OfferTypeAsConfigOfferType);
            ThriftServer.Response<PurchaseOfferResponse> response = Singleton<ThriftServer>.instance.QueueRequest<PurchaseOfferResponse>(base_request);
            result.SetWithOfferResponse(response);
        }

        return result;
    }

    /// <summary>
    /// Acts only when the offer still has stock but none of it is affordable, and returns whether
    /// any UI was shown. Hard currency opens the gems store and stamina opens the stamina store;
    /// otherwise a one-choice alert appears if showDefaultModal is set. For example, a card offer
    /// with AvailableInventory 2, AffordableInventory 0 and the hard currency id pushes the gems
    /// store and returns true. Offer types other than Gacha and Card give counts of 0, so nothing
    /// is shown.
    /// </summary>
    public static bool ShowNotAffordableUI(OfferType offerType, string offerId, bool showDefaultModal = true, string analyticsFromScene = "",
        string analyticsFromInfo = "", bool clearIfPresentGemsStore = false) {
        bool didUi = false;
        int affordableInventory = GetAffordableCount(offerType, offerId);
        if (affordableInventory == 0) {
            int inventory = GetAvailableCount(offerType, offerId);
            if (inventory > 0) {
                Settings settings = ConfigManager.Data.Settings;
                string currencyId = GetCurrencyId(offerType, offerId);
                if (currencyId == settings.HardCurrencyId && inventory > 0) {
                    // clearIfPresentGemsStore affects only the gems-store path.
                    if (clearIfPresentGemsStore) {
                        Singleton<ModalManager>.instance.ClearAllModals();
                    }
                    Singleton<Analytics>.instance.NavigationButtonPress(analyticsFromScene, analyticsFromInfo, Scene.StoreGems.ToString(), string.Empty);
                    didUi = true;
                    var storeSceneModel = new StoreGemsSceneModel();
                    Singleton<ModalManager>.instance.PushModal(storeSceneModel);
                }
                else if (currencyId == settings.StaminaCurrencyId && inventory > 0) {
                    Singleton<Analytics>.instance.NavigationButtonPress(analyticsFromScene, analyticsFromInfo, Scene.StoreStamina.ToString(), string.Empty);
                    didUi = true;
                    var storeSceneModel = new StoreStaminaSceneModel();
                    Singleton<ModalManager>.instance.PushModal(storeSceneModel);
                }
                else if (showDefaultModal) {
                    Singleton<Analytics>.instance.NavigationButtonPress(analyticsFromScene, analyticsFromInfo, Scene.AlertViewPopup.ToString(), "InsufficientCurrency");
                    didUi = true;
                    string title = Util.Format(OFFERS_NOTAFFORD_TITLE, ConfigManager.Data.Currencies[currencyId].Display);
                    // Body shows the offer cost first and then the player's current balance of
                    // that currency.
                    string body = Util.Format(OFFERS_NOTAFFORD_BODY, GetCurrencyCost(offerType, offerId), ProfileManager.Player.Currencies[currencyId].Amount);
                    AlertViewPopupModel popupModel = AlertViewPopupModel.OneChoice(title, body, OFFERS_NOTAFFORD_CONFIRM, delegate(object param) {
                        Singleton<PopupManager>.instance.PopPopup();
                    });
                    Singleton<PopupManager>.instance.LoadPopup(popupModel);
                }
            }
        }
        return didUi;
    }
    
    /// <summary>
    /// Only IAP offers with a product id get a price. The inner enumerator is stepped here and its
    /// waits are yielded straight through, so it runs inside the caller's coroutine rather than as
    /// a separate one.
    /// </summary>
    public static IEnumerator RetrieveIAPPriceDisplay(PurchasableOffer offer, UnityEngine.UI.Text outText){
        if(!string.IsNullOrEmpty(offer.IapProductId) && offer.IsIAP){
            IAPProduct iap = ConfigManager.Data.IapProducts[offer.IapProductId];
            IEnumerator priceLookup = RetrieveIAPPriceDisplay(iap, outText);
            while (priceLookup.MoveNext())
                yield return priceLookup.Current;
        }
    }
    
    /// <summary>
    /// The text is set at once from whatever StoreManager has now. If no price is available yet, it
    /// rechecks after waits of 0.25, 1, 2, 3 and 4 seconds, that is 0.25, 1.25, 3.25, 6.25 and
    /// 10.25 seconds in total. It stops at the first check that finds a price, and if none appears
    /// the initial text stays.
    /// </summary>
    public static IEnumerator RetrieveIAPPriceDisplay(IAPProduct iapProduct, UnityEngine.UI.Text outText){
        string vendorProductId = iapProduct.VendorProductId;
        
        outText.text = Singleton<StoreManager>.instance.PriceDisplayForVendorProductId(vendorProductId);
        
        if(!Singleton<StoreManager>.instance.PriceDisplayAvailable(vendorProductId)){
            // The price may be slowly loaded.
            float[] seconds = { 0.25f, 1, 2, 3, 4 };
            foreach(float second in seconds) {
                yield return new UnityEngine.WaitForSeconds(second);
                if(Singleton<StoreManager>.instance.PriceDisplayAvailable(vendorProductId)){
                    // The late update is skipped when the label has been destroyed or is no longer
                    // active in the hierarchy.
                    if(outText != null && outText.gameObject != null && outText.gameObject.activeInHierarchy){
                        outText.text = Singleton<StoreManager>.instance.PriceDisplayForVendorProductId(vendorProductId);
                    }
                    yield break;
                }
            }
        }
    }

    /// <summary>
    /// Maps the popup's offer type onto OfferType; any value other than CardOffer and GachaOffer
    /// yields 0.
    /// </summary>
    public static int GetAvailableCount(AvailableOfferType popupMessageOfferType, string offerId) {
        int count = 0;
        if (popupMessageOfferType == AvailableOfferType.CardOffer) {
            count = GetAvailableCount(OfferType.Card, offerId);
        }
        else if (popupMessageOfferType == AvailableOfferType.GachaOffer) {
            count = GetAvailableCount(OfferType.Gacha, offerId);
        }
        return count;
    }
    
    /// <summary>
    /// Values outside the three listed cases fall back to Card.
    /// </summary>
    public static PurchasableOfferType GetPurchasableOfferType(OfferType configOfferType)
    {
        PurchasableOfferType offerType = PurchasableOfferType.Card;
        switch(configOfferType)
        {
            case OfferType.Gacha:
                offerType = PurchasableOfferType.Gacha;
                break;
            case OfferType.Card:
                offerType = PurchasableOfferType.Card;
                break;
            case OfferType.Subscription:
                offerType = PurchasableOfferType.Subscription;
                break;
        }
        
        return offerType;
    } 

    /// <summary>
    /// These four private lookups share one shape: they index the Gacha or Card config by offerId
    /// and return 0 or an empty string for any other offer type.
    /// </summary>
    private static int GetAvailableCount(OfferType offerType, string offerId) {
        int count = 0;
        switch (offerType) {
            case OfferType.Gacha:
                GachaOffer gachaOffer = ConfigManager.Data.GachaOffers[offerId];
                count = gachaOffer.AvailableInventory;
                break;
            case OfferType.Card:
                CardOffer cardOffer = ConfigManager.Data.CardOffers[offerId];
                count = cardOffer.AvailableInventory;
                break;
        }
        return count;
    }

    private static int GetAffordableCount(OfferType offerType, string offerId) {
        int count = 0;
        switch (offerType) {
            case OfferType.Gacha:
                GachaOffer gachaOffer = ConfigManager.Data.GachaOffers[offerId];
                count = gachaOffer.AffordableInventory;
                break;
            case OfferType.Card:
                CardOffer cardOffer = ConfigManager.Data.CardOffers[offerId];
                count = cardOffer.AffordableInventory;
                break;
        }
        return count;
    }
    
    private static string GetCurrencyId(OfferType offerType, string offerId) {
        string currencyId = string.Empty;
        switch (offerType) {
            case OfferType.Gacha:
                GachaOffer gachaOffer = ConfigManager.Data.GachaOffers[offerId];
                currencyId = gachaOffer.CurrencyId;
                break;
            case OfferType.Card:
                CardOffer cardOffer = ConfigManager.Data.CardOffers[offerId];
                currencyId = cardOffer.CurrencyId;
                break;
        }
        return currencyId;
    }

    private static int GetCurrencyCost(OfferType offerType, string offerId) {
        int count = 0;
        switch (offerType) {
            case OfferType.Gacha:
                GachaOffer gachaOffer = ConfigManager.Data.GachaOffers[offerId];
                count = gachaOffer.CurrencyCost;
                break;
            case OfferType.Card:
                CardOffer cardOffer = ConfigManager.Data.CardOffers[offerId];
                count = cardOffer.CurrencyCost;
                break;
        }
        return count;
    }

    /// <summary>
    /// Builds a currency-only purchase request: only CurrencyPayload is set and every platform
    /// payload is null. It posts to "iap/purchase". Analytics are logged when the request is
    /// queued, before the server has answered.
    /// </summary>
    public LegacyOfferBuyRequest BuyLegacyStoreProductWithCurrency(string storeProductId, string purchaseType, string screenDetails) {
        StoreProduct storeProducts = ConfigManager.Data.StoreProducts[storeProductId];
        
        // Currency requests don't have any additional payload data 
        PurchaseItemPayloadCurrency payloadCurrency = new PurchaseItemPayloadCurrency();
        payloadCurrency.StoreProductId = storeProducts.StoreProductId;
        
        PurchaseItemRequest payloadItem = new PurchaseItemRequest();
        payloadItem.EditorPayload = null;
        payloadItem.ApplePayload = null;
        payloadItem.GooglePayload = null;
        payloadItem.CurrencyPayload = payloadCurrency;
        
        ThriftServer.Request baseRequest = new ThriftServer.Request();
        baseRequest.url = "iap/purchase";
        baseRequest.payload = payloadItem;
        
        ThriftServer.Response<PurchaseItemResponse> serverResponse = Singleton<ThriftServer>.instance.QueueRequest<PurchaseItemResponse>(baseRequest);
        Singleton<Analytics>.instance.PurchaseStoreProduct(storeProducts, purchaseType, screenDetails);
        
        return new LegacyOfferBuyRequest(){ response = serverResponse };
    }

    /// <summary>
    /// The item travels as userInfo and configureCB points at ConfigureUnaffordablePrefabInstance,
    /// which fills in the modal's prefab instance with that item.
    /// </summary>
    public void ShowStoreInventoryItemNotAffordableUI(StoreInventoryItem item, Scene analyticsFromScene,
        string analyticsFromInfo = "") {
        Currency currency = ConfigManager.Data.Currencies[item.CurrencyId];
        string title = Util.Format(LocalizedStoreStrings.STORE_CURRENCIES_NEED_MORE_FORMAT, currency.Display);
        GenericPrefabModel notAffordableModel = new GenericPrefabModel(string.Empty);
        notAffordableModel.title = title;
        notAffordableModel.prefab = Singleton<ChromeManager>.instance.cards.unaffordableModal;
        notAffordableModel.userInfo = item;
        notAffordableModel.configureCB = ConfigureUnaffordablePrefabInstance;
        notAffordableModel.AnalyticsLogNavigateButtonPress(analyticsFromScene, analyticsFromInfo);
        Singleton<ModalManager>.instance.PushModal(notAffordableModel);
    }

    /// <summary>
    /// userInfo is expected to be the StoreInventoryItem passed by
    /// ShowStoreInventoryItemNotAffordableUI.
    /// </summary>
    public void ConfigureUnaffordablePrefabInstance(UnityEngine.GameObject inst, object userInfo) {
        StoreInventoryItem item = userInfo as StoreInventoryItem;
        CurrencyCard card = inst.GetComponentInChildren<CurrencyCard>();
        Currency currency = ConfigManager.Data.Currencies[item.CurrencyId];
        long walletAmount = ProfileManager.Player.Currencies[item.CurrencyId].Amount;
        card.Setup(currency, card, walletAmount, false);

        UnityEngine.Transform child = inst.transform.FindChild("Description");
        if (child) {
            TMPro.TextMeshProUGUI description = child.GetComponent<TMPro.TextMeshProUGUI>();
            
            // The prefab's own description text is the fallback, and the store's
            // UnaffordableMessage replaces it when the item names a store that has one.
            string descriptionMessage = description.text; // Default message
            // Replace default message with unaffordableMessage if it exists in the config
            if(!string.IsNullOrEmpty(item.StoreId)){
                Store store = ConfigManager.Data.Stores[item.StoreId];
                if(!string.IsNullOrEmpty(store.UnaffordableMessage)){
                    descriptionMessage = store.UnaffordableMessage;
                }
            }
            
            if (description) {
                // Named placeholders become positional ones: {currencyAmount} is the cost,
                // {currencyName} is the currency display name, and {currencyNeeded} is cost minus
                // wallet. Only the opening part is replaced, so format suffixes such as ":N0" are
                // kept. For example, with cost 500, wallet 320 and name "Gems", "Need
                // {currencyNeeded} more {currencyName}" becomes "Need 180 more Gems".
                string formattedString = descriptionMessage.Replace("{currencyAmount", "{0").Replace("{currencyName", "{1").Replace("{currencyNeeded", "{2");
                description.text = string.Format(formattedString, item.CurrencyCost, currency.Display, item.CurrencyCost - walletAmount);
            }
        }
        // The ItemName label is optional in the prefab and shows the item's display name when
        // present.
        child = inst.transform.FindChild("ItemName");
        if (child) {
            TMPro.TextMeshProUGUI itemName = child.GetComponent<TMPro.TextMeshProUGUI>();
            if (itemName) {
                itemName.text = item.Display;
            }
        }
        
        // The close button pops the modal that ShowStoreInventoryItemNotAffordableUI pushed.
        DarkenButton closeBtn = inst.GetComponentInChildren<DarkenButton>();
        closeBtn.Setup(delegate(object x) {
            Singleton<ModalManager>.instance.PopModal();
        });
    }
}
