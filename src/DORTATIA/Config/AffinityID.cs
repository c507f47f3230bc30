namespace DORTATIA.Config
{
    /// <summary>
    /// It determines the dmg mul.
    /// </summary>
    public enum AffinityID
    {
        /// <summary>
        /// Clear is neutral; AddClearAffinity adds it when config data lacks one.
        /// </summary>
        Clear   = 0,
        Earth	= 1,
        Fire	= 2,
        Water	= 3,
        Light	= 4,
        Dark	= 5,
        Health	= 6
    }
}
