/*
 * Popup message themes: Classic (zero), hide close, hide background, or hide all.
 */
namespace DORTATIA.Config {
    public enum PopupMessageTheme {
        Classic,
        HideClose,
        HideBackground,
        HideAll,
    }
}
