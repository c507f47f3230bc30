using System;

namespace DORTATIA.Config {
    /// <summary>
    /// What kind of content the mission belongs to. This is used to figure out which activity type a mission belongs to since only one of the ids is non-zero.
    /// </summary>
    [Serializable]
    public enum MissionParentType {
        /// <summary>ActivityMapId</summary>
        Quest,
        /// <summary>DungeonQuestId</summary>
        DungeonQuest,
        /// <summary>RaidBossId</summary>
        RaidBoss,
        /// <summary>ActivityMapId</summary>
        GuildWar,
        /// <summary>
        /// Values are implicit, from Quest 0 to PvP 5, so inserting a member renumbers every one
        /// after it.
        /// </summary>
        Practice,
        /// <summary>PvpId</summary>
        PvP,
    }
}
