/*
 * Request paths for guild war, all under guildwar/: match details, team setup, battle start, wave
 * clear and defeat, chat, and marking match or season results as viewed.
 */
namespace DORTATIA.Protocol.GuildWar {
    public static class Protocol_GuildWarConstants {
        public const string GuildWarMatchDetailsRequestUrl = "guildwar/matchdetails";
        public const string GuildWarSetTeamRequestUrl = "guildwar/setteam";
        public const string GuildWarBattleStartUrl = "guildwar/battle/start";
        public const string GuildWarBattleWaveClearUrl = "guildwar/battle/waveclear";
        public const string GuildWarBattleDefeatUrl = "guildwar/battle/defeat";
        /// <summary>
        /// Has the same name as GuildChatPostUrl in the guild constants but holds
        /// guildwar/chat/post.
        /// </summary>
        public const string GuildChatPostUrl = "guildwar/chat/post";
        public const string GuildWarViewedMatchResultsUrl = "guildwar/match/viewedresults";
        public const string GuildWarViewedSeasonResultsUrl = "guildwar/season/viewedresults";
    }
}
