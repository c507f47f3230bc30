using DORTATIA;
using Events = DORTATIA.Analytics.Events;

/// <summary>
/// The battle's events.
/// </summary>
public partial class Analytics
{
    /// <summary>
    /// A battle started: the mission, its instance and what it was started from (quest or game
    /// mode).
    /// </summary>
    public void BattleMissionStart(BattleSceneModel model, Battle battle)
    {
        var e = new Events.MissionStart();
        e.Id = model.Mission.MissionId;
        e.Iid = model.missionProvider.missionInstanceId;
        e.Parid = model.Mission.QuestId;
        e.Partp = model.gameMode.ToString();
        LogEvent(e.Ec + e.En, "event", e);
    }
}
