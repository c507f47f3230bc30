/*
 * Tile statuses as single-bit flags from 1 to 16, with Any as zero.
 */
namespace DORTATIA.Config {
    public enum TileStatus {
        Any,
        Poison = 1 << 0,
        Heal = 1 << 1,
        Armor = 1 << 2,
        Infected = 1 << 3,
        Punchout = 1 << 4,
    }
}
