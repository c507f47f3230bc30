/*
 * Error reasons in numbered bands: severities from 1, recoverable reasons from 100, and reasons
 * tied to a request or response from 1000. No member is 0.
 */
namespace DORTATIA.Protocol {
    public enum ErrorReason {
        // Severity
        Unknown = 1,
        ErrorPopup = 2, // This is an error that appears with a popup.

        // Recoverable 1XX
        Recoverable = 100,
        NetworkCommunication = 101,
        Timeout = 102,
        RefreshSession = 103,
        RenewSessionToken = 104,

        // Request/response specific 1XXX
        RequestSpecific = 1000,

        LinkAccount_Unauthorized = 1001,
        /// <summary>
        /// From here on, values count up implicitly from 1001, so LootBox_Unavailable comes out as
        /// 1026 and Client_IAP_Canceled's explicit 1027 follows it directly. A member inserted in
        /// this run would push LootBox_Unavailable to 1027 and duplicate that value, and would
        /// shift every implicit value after it.
        /// </summary>
        LinkAccount_GamerIdWillChange,
        
        IAP_ReceiptInvalid,
        
        Invite_PlayerNotExist,
        Invite_InsufficientFriendSlots,
        Invite_InviterInsufficientFriendSlots,
        
        PlayerDisplay_AlreadyTaken,
        PlayerDisplay_ProfanityFilter,
        PlayerDisplay_NotFound,

        AllyMission_AllyNotFriend,

        RaidBoss_ActivityIsInactive,
        RaidBoss_BossIsDead,
        RaidBoss_BossHasEscaped,
        RaidBoss_ParticipantListIsFull,
        RaidBoss_BattleIsOver,
        RaidBoss_BossNotOnList,

        Guild_NotFound,
        Guild_DisplayTaken,
        Guild_DisplayTagTaken,
        Guild_DisplayAndTagTaken,
        Guild_NoRoomAvailable,

        GuildWar_BattleEnemy_AttackedByOthers,
        GuildWar_BattleEnemy_Defeated,
        GuildWar_BattleEnemy_Expired,

        Pvp_BattleExpired,
        LootBox_Unavailable,

        Client_IAP_Canceled = 1027,
        Client_IAP_TryAgain,
    }
}
