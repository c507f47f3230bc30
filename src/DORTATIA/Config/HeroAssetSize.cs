/*
 * Hero asset sizes S, M and L, with the spaced values 10, 20 and 30.
 */
namespace DORTATIA.Config {
	public enum HeroAssetSize {
		S=10,
		M=20,
		L=30,
	}
}
