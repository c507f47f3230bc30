/*
 * Chooses how a gacha offer's showcase is picked: Random, Fixed or FirstFixed.
 */
namespace DORTATIA.Config
{
	public enum GachaOfferShowcaseType
	{
		Random,
		Fixed,
		FirstFixed
	}
}
