/*
 * Offer kinds numbered 0 to 6, in the same order as PurchasableOfferType.
 */
namespace DORTATIA.Config {
	public enum OfferType {
		Gacha,
		Card,
		LegacyStoreProduct,
		Subscription,
		InboxCampaign,
		Gem,
		GemPass,
	}
}
