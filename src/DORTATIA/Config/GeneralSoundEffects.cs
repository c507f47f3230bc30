/*
 * General sound effect ids; all five here are gacha effects, numbered 0 to 4.
 */
namespace DORTATIA.Config {
	public enum GeneralSoundEffects {
		GachaCardFlyIn,
		GachaCardFlyOut,
		GachaExplodeCards,
		GachaExplodeMain,
		GachaSpin,
	}
}
