/*
 * Mission availability mode: Sequential (zero, the default) or All.
 */
namespace DORTATIA.Config {
    public enum MissionAvailability {
        Sequential,
        All,
    }
}
