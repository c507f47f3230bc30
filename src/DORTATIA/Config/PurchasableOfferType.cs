/*
 * Purchasable offer kinds numbered 0 to 6, matching OfferType member for member.
 */
namespace DORTATIA.Config {
    public enum PurchasableOfferType {
        Gacha,
        Card,
        LegacyStoreProduct,
        Subscription,
        InboxCampaign,
        Gem,
        GemPass,
    }
}
