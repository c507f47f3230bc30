/*
 * Loot item kinds numbered 0 to 7, in the same order as LootBoxItemType.
 */
namespace DORTATIA.Config {
    public enum LootItemType {
        Nothing,
        Catalyst,
        Currency,
        Hero,
        Gift,
        Relic,
        Scroll,
        Crate,
    }
}
