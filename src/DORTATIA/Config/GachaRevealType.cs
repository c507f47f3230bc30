/*
 * Two gacha reveal styles; Classic is zero and so the default.
 */
namespace DORTATIA.Config
{
	public enum GachaRevealType
	{
		Classic,
		Modern
	}
}
