namespace DORTATIA.Config {
    /// <summary>
    /// Enemy stats that skills modify.
    /// </summary>
    public enum EnemyStat {
        ATK,
    }
}
