namespace DORTATIA.Profile {
    /// <summary>
    /// NotStarted is 0, so an unset state means NotStarted.
    /// </summary>
    public enum GuildWarInfoState {
        /// <summary>
        /// There are no matches available for party setups.
        /// </summary>
        NotStarted,
        /// <summary>
        /// There are matches to setup or engage in.
        /// </summary>
        MatchReady,
        /// <summary>
        /// The status of guild war is complete. No further action can happen and the data will be reset soon.
        /// </summary>
        SeasonEnded,
    }
}
