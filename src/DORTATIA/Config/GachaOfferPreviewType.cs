/*
 * Ways to show a gacha offer preview; Hide is zero and so the default.
 */
namespace DORTATIA.Config {
    public enum GachaOfferPreviewType {
        Hide,
        Battle,
        Leader,
        ShowcaseMessage,
    }
}
