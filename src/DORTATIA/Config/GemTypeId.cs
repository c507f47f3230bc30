namespace DORTATIA.Config
{
    /// <summary>
    /// Named gem types: None is the plain gem, which no match upgrades into.
    /// </summary>
    public static class GemTypeId
    {
        public const GemType None = GemType.Basic;
    }
}
