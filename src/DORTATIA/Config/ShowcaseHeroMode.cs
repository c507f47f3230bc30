/*
 * Hero showcase display modes: Classic (zero), Animated or Hide.
 */
namespace DORTATIA.Config {
    public enum ShowcaseHeroMode {
        Classic,
        Animated,
        Hide,
    }
}
