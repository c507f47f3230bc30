/*
 * Template view for one store front item. Setup stores the model and then calls the base Setup.
 * PromiseImplicits declares the symbols that DeliverImplicits fills from the model's inventory
 * item: cost, stock, IAP product, ids and one flag per offer type. Flags are "YES" when set and
 * empty otherwise. ItemRecycle calls every recycler under the view, inactive ones included, and
 * then every store item element with the new parent.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using DORTATIA;
using Config = DORTATIA.Config;

public class TemplateStoreItemView : TemplateAssetView<StoreFrontItem>
{
    private StoreFrontItem item;
    /// <summary>
    /// newParent defaults to null and is passed on unchanged.
    /// </summary>
    public void ItemRecycle(Transform newParent = null)
    {
        var assetRecyclers = gameObject.GetComponentsInChildren<ITemplateAssetElementRecycler>(true);
        foreach (var itemRecycler in assetRecyclers)
        {
            itemRecycler.Recycle();
        }
        foreach (TemplateStoreItemElement storeItem in GetComponentsInChildren<TemplateStoreItemElement>(true))
        {
            storeItem.ItemRecycle(newParent);
        }
    }

    public override void Setup(StoreFrontItem model, AssetLoader loader, List<string> withTemplates)
    {
        // DeliverImplicits reads item; before any Setup it is null.
        item = model;
        base.Setup(model, loader, withTemplates);
    }

    public override void ResetForPool()
    {
    }

    public override void PromiseImplicits(Action<Config.TemplateSymbolType, string> addImplicit)
    {
        // Each key promised here is also added in DeliverImplicits. The store, card, gacha,
        // subscription and legacy offer id keys further down all receive the same offer id.
        addImplicit.Invoke(Config.TemplateSymbolType.AsyncCurrencyIconSmall, "item.currencyId");
        addImplicit.Invoke(Config.TemplateSymbolType.String, "item.cost");
        addImplicit.Invoke(Config.TemplateSymbolType.String, "item.stock");
        addImplicit.Invoke(Config.TemplateSymbolType.IAPProduct, "item.iapPrice");
        addImplicit.Invoke(Config.TemplateSymbolType.Flag, "item.isIAP");
        addImplicit.Invoke(Config.TemplateSymbolType.Flag, "item.isVipExclusive.visible");
        addImplicit.Invoke(Config.TemplateSymbolType.Store, "store.id");
        addImplicit.Invoke(Config.TemplateSymbolType.StoreFront, "storefront.offer.id");
        addImplicit.Invoke(Config.TemplateSymbolType.Offer, "store.offer.id");
        addImplicit.Invoke(Config.TemplateSymbolType.SubscriptionOffer, "store.subscription.offer.id");
        addImplicit.Invoke(Config.TemplateSymbolType.CardOffer, "store.card.offer.id");
        addImplicit.Invoke(Config.TemplateSymbolType.GachaOffer, "store.gacha.offer.id");
        addImplicit.Invoke(Config.TemplateSymbolType.LegacyIapGemsOffer, "store.legacy.iap.offer.id");

        addImplicit.Invoke(Config.TemplateSymbolType.Flag, "offer.type.gacha");
        addImplicit.Invoke(Config.TemplateSymbolType.Flag, "offer.type.card");
        addImplicit.Invoke(Config.TemplateSymbolType.Flag, "offer.type.inboxcampaign");
        addImplicit.Invoke(Config.TemplateSymbolType.Flag, "offer.type.subscription");
        addImplicit.Invoke(Config.TemplateSymbolType.Flag, "offer.type.gem");
        addImplicit.Invoke(Config.TemplateSymbolType.Flag, "offer.type.gempass");
    }

    public override void DeliverImplicits(Dictionary<string, string> replacements)
    {
        var currencyIdString = string.Empty;
        var costString = string.Empty;
        var stockString = string.Empty;
        var iapPriceString = string.Empty;
        var isIapString = string.Empty;
        var isVipExclusive = false;
        var isGachaString = string.Empty;
        var isCardString = string.Empty;
        var isIcString = string.Empty;
        var isSubscriptionString = string.Empty;
        var isGemString = string.Empty;
        var isGemPassString = string.Empty;
        var storeIdString = string.Empty;
        var storeFrontOfferIdString = string.Empty;
        // With no item, every key is still added, with an empty string.
        if (item != null)
        {
            Config.StoreInventoryItem storeInventoryItem = item.InventoryItem;
            // The N0 format specifier requests thousands separators and no decimals.
            costString = Util.Format("{0:N0}", storeInventoryItem.CurrencyCost);
            currencyIdString = storeInventoryItem.CurrencyId;
            stockString = GetStockString(storeInventoryItem, storeInventoryItem.AvailableInventory);
            isVipExclusive = storeInventoryItem.GetIsVipExclusive();
            iapPriceString = storeInventoryItem.GetIapProductId();
            // The IAP flag reuses the product id, so it is non-empty exactly when the item has an
            // IAP product id.
            isIapString = iapPriceString;
            storeIdString = storeInventoryItem.StoreId;
            storeFrontOfferIdString = storeInventoryItem.OfferId;

            isGachaString = storeInventoryItem.OfferType == Config.OfferType.Gacha ? "YES" : string.Empty;
            isCardString = storeInventoryItem.OfferType == Config.OfferType.Card ? "YES" : string.Empty;
            isIcString = storeInventoryItem.OfferType == Config.OfferType.InboxCampaign ? "YES" : string.Empty;
            isSubscriptionString = storeInventoryItem.OfferType == Config.OfferType.Subscription ? "YES" : string.Empty;
            isGemString = storeInventoryItem.OfferType == Config.OfferType.Gem ? "YES" : string.Empty;
            isGemPassString = storeInventoryItem.OfferType == Config.OfferType.GemPass ? "YES" : string.Empty;
        }
        // Dictionary.Add throws if a key is already present, so the incoming dictionary must not
        // hold any of these keys yet.
        replacements.Add("item.currencyId", currencyIdString);
        replacements.Add("item.cost", costString);
        replacements.Add("item.stock", stockString);
        replacements.Add("item.iapPrice", iapPriceString);
        replacements.Add("item.isIAP", isIapString);
        replacements.Add("item.isVipExclusive.visible", isVipExclusive ? "YES" : string.Empty);
        replacements.Add("store.id", storeIdString);
        replacements.Add("storefront.offer.id", storeFrontOfferIdString);
        // The same inventory offer id is exposed under all six offer id keys.
        replacements.Add("store.offer.id", storeFrontOfferIdString);
        replacements.Add("store.subscription.offer.id", storeFrontOfferIdString);
        replacements.Add("store.card.offer.id", storeFrontOfferIdString);
        replacements.Add("store.gacha.offer.id", storeFrontOfferIdString);
        replacements.Add("store.legacy.iap.offer.id", storeFrontOfferIdString);

        replacements.Add("offer.type.gacha", isGachaString);
        replacements.Add("offer.type.card", isCardString);
        replacements.Add("offer.type.inboxcampaign", isIcString);
        replacements.Add("offer.type.subscription", isSubscriptionString);
        replacements.Add("offer.type.gem", isGemString);
        replacements.Add("offer.type.gempass", isGemPassString);
    }

    /// <summary>
    /// Checks run in a fixed order: sold out, then gacha name, then campaign display, then
    /// unlimited, then a remaining count. A gacha with stock 0 reads as sold out, while a gacha
    /// with int.MaxValue stock shows its name, because the gacha check comes before the unlimited
    /// one. A card with stock 7 gets the remaining-count text built with 7.
    /// </summary>
    private string GetStockString(Config.StoreInventoryItem item, int stockCount)
    {
        string stockString = string.Empty;

        if (stockCount == 0)
        {
            stockString = LocalizedStoreStrings.STORE_INVENTORY_SOLD_OUT;
        }
        else if (item.OfferType == Config.OfferType.Gacha)
        {
            stockString = item.Gacha.Name;
        }
        else if (item.OfferType == Config.OfferType.InboxCampaign)
        {
            stockString = item.GetInboxCampaignOffer().Display;
        }
        else if (stockCount == int.MaxValue)
        {
            stockString = LocalizedStoreStrings.STORE_INVENTORY_UNLIMITED;
        }
        else
        {
            stockString = Util.Format(LocalizedStoreStrings.STORE_INVENTORY_REMAIN_FORMAT, stockCount);

        }

        return stockString;
    }
}
