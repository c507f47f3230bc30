/*
 * Template element for one store front item. Setup passes the item's inventory entry and store
 * view to the sibling StoreOfferView, naming itself as source. ItemRecycle passes the new parent
 * on to that view.
 */
using TMPro;
using UnityEngine;
using DORTATIA;

[RequireComponent(typeof(StoreOfferView))]
public class TemplateStoreItemElement : TemplateAssetElement<StoreFrontItem>
{
    public override void Setup(StoreFrontItem model, AssetLoader loader, TemplateSource view)
    {
        StoreOfferView offerView = GetComponent<StoreOfferView>();
        offerView.Setup(model.InventoryItem, ProfileManager.Player, model.StoreView, loader, view, this, analyticsFromScene, analyticsFromInfo);
    }

    public void ItemRecycle(Transform newParent)
    {
        StoreOfferView offerView = GetComponent<StoreOfferView>();
        offerView.Recycle(newParent);
    }
}
