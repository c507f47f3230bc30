/*
 * Request paths for fetching leaderboards by gamer or by page, and guild leaderboards by guild, by
 * page or by members, under leaderboard/ and leaderboard/guild/.
 */
namespace DORTATIA.Protocol.Leaderboard {
    public static class Protocol_LeaderboardConstants {
        public const string LeaderboardFetchGamerUrl = "leaderboard/fetchbygamer";
        public const string LeaderboardFetchPageUrl = "leaderboard/fetchbypage";
        public const string GuildLeaderboardFetchUrl = "leaderboard/guild/fetchbyguild";
        public const string GuildLeaderboardFetchPageUrl = "leaderboard/guild/fetchbypage";
        public const string GuildMembersLeaderboardFetchUrl = "leaderboard/guild/fetchmembers";
    }
}
