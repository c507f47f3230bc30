namespace DORTATIA.Config {
    /// <summary>
    /// How a trigger compares a value with its threshold.
    /// </summary>
    public enum ComparisonType {
        eq = 0,
        ne = 1,
        lt = 2,
        lte = 3,
        gt = 4,
        gte = 5,
    }
}
