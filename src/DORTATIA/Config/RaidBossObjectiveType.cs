namespace DORTATIA.Config {
    /// <summary>
    /// Values run from FirstStrike 0 to Rally 4. The first three are per player and the last two
    /// are global.
    /// </summary>
    public enum RaidBossObjectiveType {
        FirstStrike, // player with first strike
        MostDamage, // player with highest damage
        LastStrike, // player with last damage

        /// <summary>
        /// Participation > 0
        /// </summary>
        Participation, // global: participating in the boss battle
        Rally, // global: successful defeat
    }
}
