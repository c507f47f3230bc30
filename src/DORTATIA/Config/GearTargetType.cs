/*
 * Scope of a gear target: All, one Affinity, or one HeroType.
 */
namespace DORTATIA.Config {
	public enum GearTargetType {
		All,
		Affinity,
		HeroType,
	}
}
