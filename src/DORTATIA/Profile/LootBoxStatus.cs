/*
 * Loot box states: Active (zero), Locked or Completed.
 */
namespace DORTATIA.Profile {
    public enum LootBoxStatus {
        Active,
        Locked,
        Completed,
    }
}
