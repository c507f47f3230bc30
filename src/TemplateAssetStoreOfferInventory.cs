/*
 * Sets up the sibling StoreOfferView for one offer in one store, with both ids given as template
 * symbols resolved through the view. It passes the first inventory item whose OfferId matches,
 * together with the current player, a null StoreView and the analytics context.
 */
using System;
using System.Linq;

using UnityEngine;

using DORTATIA;
using Config = DORTATIA.Config;

[RequireComponent(typeof(StoreOfferView))]
public class TemplateAssetStoreOfferInventory : MonoBehaviour, ITemplateAssetElement
{
    [TemplateSymbolAttribute(Config.TemplateSymbolType.Store)]
    public string storeId;
    [TemplateSymbolAttribute(Config.TemplateSymbolType.Offer)]
    public string offerId;
    public Scene analyticsFromScene { get; set; }
    public string analyticsFromInfo { get; set; }
    public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source)
    {
        string replacedStoreId = view.GetReplacement(storeId, false);
        string replacedOfferId= view.GetReplacement(offerId, false);

        var player = ProfileManager.Player;

        // Find the inventory item of the offer in the store
        var offer = ConfigManager.Data.StoreInventories[replacedStoreId].FirstOrDefault(item => string.Equals(item.OfferId, replacedOfferId));

        StoreOfferView offerView = GetComponent<StoreOfferView>();

        StoreView storeView = null;

        offerView.Setup(offer, player, storeView, loader, view, source, analyticsFromScene, analyticsFromInfo);
    }
}
