/*
 * Whether a loot box is Solo (zero) or Guild.
 */
namespace DORTATIA.Config {
    public enum LootBoxType {
        Solo,
        Guild,
    }
}
