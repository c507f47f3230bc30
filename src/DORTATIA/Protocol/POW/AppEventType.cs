/*
 * App lifecycle events: Pause (zero) and Resume.
 */
namespace DORTATIA.Protocol.POW {
    public enum AppEventType {
        Pause,
        Resume
    }
}
