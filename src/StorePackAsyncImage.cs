/*
 * Loads the pack art for a store inventory item. It picks a pack asset id based on the offer type,
 * looks the asset up in config, and hands it with the scrim color to an AsyncImage, which is added
 * to the object if it is missing.
 */
using UnityEngine;
using UnityEngine.UI;
using DORTATIA;
using Config = DORTATIA.Config;

[RequireComponent(typeof(Image))]   // packs might want a scrim on top of them
public class StorePackAsyncImage : StorePackElement
{
    public override void Reset()
    {
        // Clears the AsyncImage, adding one first if the object has none.
        this.GetOrAddComponent<AsyncImage>().Reset();
    }

    public override void Setup(Config.StoreInventoryItem storeInventoryItem, MonoBehaviour source, Color scrimColor)
    {
        Config.Asset packAsset = null;

        // A null item leaves packAsset null, so the image is still set up but with no asset.
        if(null != storeInventoryItem)
        {
            string packAssetId = string.Empty;

            switch(storeInventoryItem.OfferType)
            {
                // These offer types have no pack image id, so the id stays empty and a null asset
                // is passed on.
                case Config.OfferType.Card:
                case Config.OfferType.LegacyStoreProduct:
                case Config.OfferType.Subscription:
                    break;

                case Config.OfferType.Gacha:
                    packAssetId = storeInventoryItem.Gacha.PackAsset().AssetId;
                    break;

                case Config.OfferType.InboxCampaign:
                    packAssetId = storeInventoryItem.GetInboxCampaignOffer().PackImageAssetId;
                    break;

                case Config.OfferType.Gem:
                    packAssetId = storeInventoryItem.GetGemOffer().PackImageAssetId;
                    break;

                case Config.OfferType.GemPass:
                    packAssetId = storeInventoryItem.GetGemPassOffer().PackImageAssetId;
                    break;
            }

            // The asset is looked up only for a non-empty id.
            if(false == string.IsNullOrEmpty(packAssetId))
            {
                packAsset = ConfigManager.Data.Assets[packAssetId];
            }
        }

        AsyncImage asyncImage = this.GetOrAddComponent<AsyncImage>();
        asyncImage.SetStartingColor(scrimColor);
        asyncImage.Setup(packAsset, source);
    }
}
