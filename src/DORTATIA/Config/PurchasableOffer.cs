namespace DORTATIA.Config
{
  /// <summary>
  /// An offer of any kind, named by its type and id, as the buy paths take it: whether it is paid
  /// through the app store, and with which IAP product. Its values are looked up in the config on
  /// each read.
  /// </summary>
  public class PurchasableOffer
  {
    public PurchasableOffer(PurchasableOfferType offerType, string offerId)
    {
      this.OfferType = offerType;
      this.OfferId = offerId;
    }

    public PurchasableOfferType OfferType { get; private set; }

    public string OfferId { get; private set; }

    /// <summary>
    /// The two enums share their member values.
    /// </summary>
    public OfferType OfferTypeAsConfigOfferType
    {
      get { return (OfferType)(int)this.OfferType; }
    }

    /// <summary>
    /// Card and gacha offers carry the product id; the others name it (inbox campaign and
    /// subscription) or take it from their store product (gem, gem pass, legacy store product).
    /// </summary>
    public string IapProductId
    {
      get
      {
        Data data = ConfigManager.Data;
        switch (this.OfferType)
        {
          case PurchasableOfferType.Card:
            return data.CardOffers[this.OfferId].IapProductId;
          case PurchasableOfferType.Gacha:
            return data.GachaOffers[this.OfferId].IapProductId;
          case PurchasableOfferType.Subscription:
            return data.SubscriptionOffers[this.OfferId].IapProductId;
          case PurchasableOfferType.InboxCampaign:
            return data.InboxCampaignOffers[this.OfferId].IapProductId;
          case PurchasableOfferType.LegacyStoreProduct:
            return data.StoreProducts[data.LegacyStoreProductOffers[this.OfferId].StoreProductId].IapProductId;
          case PurchasableOfferType.Gem:
            return data.StoreProducts[data.GemOffers[this.OfferId].StoreProductId].IapProductId;
          case PurchasableOfferType.GemPass:
            return data.StoreProducts[data.GemPassOffers[this.OfferId].StoreProductId].IapProductId;
        }
        return string.Empty;
      }
    }

    /// <summary>
    /// Card and gacha offers say so themselves; any other offer is an in-app purchase when it has
    /// an IAP product.
    /// </summary>
    public bool IsIAP
    {
      get
      {
        switch (this.OfferType)
        {
          case PurchasableOfferType.Card:
            return ConfigManager.Data.CardOffers[this.OfferId].IsIAP;
          case PurchasableOfferType.Gacha:
            return ConfigManager.Data.GachaOffers[this.OfferId].IsIAP;
        }
        return !string.IsNullOrEmpty(this.IapProductId);
      }
    }

    /// <summary>
    /// A gacha offer whose loot box is a guild one.
    /// </summary>
    public bool IsGuildLootBox()
    {
      return this.OfferType == PurchasableOfferType.Gacha && ConfigManager.Data.GachaOffers[this.OfferId].IsGuildLootBox();
    }
  }
}
