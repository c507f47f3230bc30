/*
 * Gem statuses as bit values with Any as zero; Leech is 3, the bits of Poison and Heal together.
 */
namespace DORTATIA.Config {
    public enum GemStatus {
        Any = 0,
        Poison = 1 << 0,
        Heal = 1 << 1,
        Leech = 3,
        Petrify = 1 << 2,
        Bomb = 1 << 3,
        Charge = 1 << 4,
    }
}
