/*
 * Request paths for guild operations, all under guild/: search and suggestions, member lists,
 * creating and editing, joining and leaving, invitations, accepting or rejecting members, kicking,
 * rank changes and chat.
 */
namespace DORTATIA.Protocol.Guild {
    public static class Protocol_GuildConstants {
        public const string GuildSearchUrl = "guild/search";
        public const string GuildSuggestionsUrl = "guild/suggestions";
        public const string GuildMembersListUrl = "guild/members";
        public const string GuildCreateUrl = "guild/create";
        public const string GuildEditUrl = "guild/edit";
        public const string GuildJoinUrl = "guild/join";
        public const string GuildLeaveUrl = "guild/leave";
        public const string GuildInviteSendUrl = "guild/invite/send";
        public const string GuildInviteAcceptUrl = "guild/invite/accept";
        public const string GuildInviteDeclineUrl = "guild/invite/decline";
        /// <summary>
        /// Accepting, rejecting and rejecting all act on members through guild/accept, guild/reject
        /// and guild/rejectall, apart from the guild/invite/ paths above.
        /// </summary>
        public const string GuildAcceptMemberUrl = "guild/accept";
        public const string GuildRejectMemberUrl = "guild/reject";
        public const string GuildRejectAllMembersUrl = "guild/rejectall";
        public const string GuildKickMemberUrl = "guild/kick";
        public const string GuildEditMemberTypeUrl = "guild/editmembertype";
        public const string GuildChatPostUrl = "guild/chat/post";
    }
}
