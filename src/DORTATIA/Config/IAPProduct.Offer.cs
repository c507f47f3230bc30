using System.Collections.Generic;

namespace DORTATIA.Config
{
  /// <summary>
  /// The offer an IAP product buys, found among the config's offers.
  /// </summary>
  public partial class IAPProduct
  {
    /// <summary>
    /// The offer named by OfferId whose IAP product is this one; null when no offer of any kind
    /// sells it.
    /// </summary>
    public PurchasableOffer Offer
    {
      get
      {
        Data data = ConfigManager.Data;
        string id = this.OfferId;
        if (string.IsNullOrEmpty(id))
          return null;
        var candidates = new List<PurchasableOffer>();
        if (data.CardOffers != null && data.CardOffers.ContainsKey(id))
          candidates.Add(new PurchasableOffer(PurchasableOfferType.Card, id));
        if (data.GachaOffers != null && data.GachaOffers.ContainsKey(id))
          candidates.Add(new PurchasableOffer(PurchasableOfferType.Gacha, id));
        if (data.SubscriptionOffers != null && data.SubscriptionOffers.ContainsKey(id))
          candidates.Add(new PurchasableOffer(PurchasableOfferType.Subscription, id));
        if (data.InboxCampaignOffers != null && data.InboxCampaignOffers.ContainsKey(id))
          candidates.Add(new PurchasableOffer(PurchasableOfferType.InboxCampaign, id));
        if (data.LegacyStoreProductOffers != null && data.LegacyStoreProductOffers.ContainsKey(id))
          candidates.Add(new PurchasableOffer(PurchasableOfferType.LegacyStoreProduct, id));
        if (data.GemOffers != null && data.GemOffers.ContainsKey(id))
          candidates.Add(new PurchasableOffer(PurchasableOfferType.Gem, id));
        if (data.GemPassOffers != null && data.GemPassOffers.ContainsKey(id))
          candidates.Add(new PurchasableOffer(PurchasableOfferType.GemPass, id));
        foreach (PurchasableOffer offer in candidates)
        {
          if (offer.IapProductId == this.IapProductId)
            return offer;
        }
        return null;
      }
    }

    /// <summary>
    /// The offer bought by the app store's product id; null when no IAP product has that id.
    /// </summary>
    public static PurchasableOffer OfferFromPlatformId(string vendorProductId)
    {
      foreach (IAPProduct iapProduct in ConfigManager.Data.IapProducts.Values)
      {
        if (iapProduct.VendorProductId == vendorProductId)
          return iapProduct.Offer;
      }
      return null;
    }
  }
}
