/*
 * Two kinds of Fortune's Favor bonus: XpBonus (zero) or LevelBonus.
 */
namespace DORTATIA.Config {
	public enum FortunesFavorBonusType {
		XpBonus,
		LevelBonus,
	}
}
