namespace DORTATIA.Config {
    /// <summary>
    /// A stat of an enemy that a skill can modify.
    /// </summary>
    public enum EnemyStat {
        ATK = 0,
    }
}
