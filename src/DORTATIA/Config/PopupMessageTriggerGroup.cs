/*
 * Trigger groups for popup messages with Any as zero; names that join several groups are separate
 * values, not bit unions.
 */
namespace DORTATIA.Config {
    public enum PopupMessageTriggerGroup {
        Any,
        StoreActivityMap,
        ActivityMapCampaignMapDungeonQuest,
        DungeonQuest,
        AllyMission,
        ActivityMapCampaignMap,
        ActivityMap,
        CampaignMap,
    }
}
