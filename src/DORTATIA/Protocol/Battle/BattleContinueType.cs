/*
 * How a battle continues: None (zero), Standard, or one of two PvP modes.
 */
namespace DORTATIA.Protocol.Battle {
    public enum BattleContinueType {
        None,
        Standard, // classic
        PvpTower,
        PvpRevenge
    }
}
