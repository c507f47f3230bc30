/*
 * Kinds of mission wave: Standard (zero) or Boss.
 */
namespace DORTATIA.Config {
    public enum MissionWaveType {
        Standard,
        Boss,
    }
}
