/*
 * Actions an error's button can take: Retry (zero), Reset, or OpenUrl.
 */
namespace DORTATIA.Protocol {
    public enum ErrorButtonAction {
        Retry,
        Reset,
        OpenUrl,
    }
}
