/*
 * Resolves a templated offer id and sets up the sibling StoreOfferView with it, the current player
 * and the analytics context. This passes the bare offer id, where TemplateAssetStoreOfferInventory
 * passes an inventory item.
 */
using UnityEngine;
using DORTATIA;
using Config = DORTATIA.Config;

[RequireComponent(typeof(StoreOfferView))]
public class TemplateOfferElement : MonoBehaviour, ITemplateAssetElement
{
    [TemplateSymbolAttribute(Config.TemplateSymbolType.Offer)]
    public string offerId;
    public Scene analyticsFromScene { get; set;}
    public string analyticsFromInfo { get; set; } 

    public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source)
    {
        var player = ProfileManager.Player;

        string replacedOfferId= view.GetReplacement(offerId, false);

        StoreOfferView offerView = GetComponent<StoreOfferView>();

        offerView.Setup(replacedOfferId, player, loader, view, source, analyticsFromScene, analyticsFromInfo);
    }
}
