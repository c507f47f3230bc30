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

    /// <summary>
    /// A guild war battle started: against whom, with which team, from which wave, in which match.
    /// </summary>
    public void GuildWarBattleStart(int waveIndex, int teamIndex, string enemyGamerId, DORTATIA.Protocol.IBattleStartMissionProvider provider,
        DORTATIA.Profile.GuildWarMatchDetails matchDetails, DORTATIA.Config.Scroll[] scrolls)
    {
        var e = new Events.GuildWar.GuildWarBattleStart();
        e.Enemygamerid = enemyGamerId;
        e.Iid = provider.missionInstanceId;
        e.Teamid = teamIndex.ToString();
        e.Waveid = waveIndex.ToString();
        e.Actid = matchDetails.ActivityId;
        e.Gwd = matchDetails.ContextString;
        LogEvent(e.Ec + e.En, "event", e);
    }
}
