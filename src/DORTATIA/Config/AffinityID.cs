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
        Health	= 6,
        /// <summary>
        /// The same value as Clear: a skill affinity of Neutral means the owner's own affinity,
        /// and None or _NONE as a filter or argument means no particular affinity.
        /// </summary>
        Neutral = Clear,
        None    = Clear,
        _NONE   = Clear,
        /// <summary>
        /// An event of no particular colour, offered to skills of every affinity.
        /// </summary>
        Any     = -1
    }
}
