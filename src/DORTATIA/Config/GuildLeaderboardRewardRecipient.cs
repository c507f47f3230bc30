namespace DORTATIA.Config {
    /// <summary>
    /// Who recipe recipients of leaderboard rewards. Note that some types could overlap.
    /// </summary>
    public enum GuildLeaderboardRewardRecipient {
        /// <summary>
        /// Everyone is 0, so an unset recipient means Everyone.
        /// </summary>
        Everyone,
        Leader,
    }
}
