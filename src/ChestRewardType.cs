using DORTATIA.Config;

/// <summary>
/// How a purchase pack's rewards are shown: a gacha pack's are revealed card by card.
/// </summary>
public static class ChestRewardType
{
	public const OfferType ItemReveal = OfferType.Gacha;
}
