/*
 * Gem kinds: Basic at zero, then A through D at 1 to 4.
 */
namespace DORTATIA.Config {
    public enum GemType {
        Basic,
        A,
        B,
        C,
        D,
    }
}
