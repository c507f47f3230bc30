using System.Collections.Generic;

using DORTATIA.Config;
using Events = DORTATIA.Analytics.Events;
using RaidBoss = DORTATIA.Profile.RaidBoss;

/// <summary>
/// The raid boss screens' events. Each names the boss (config id), its instance and level.
/// </summary>
public partial class Analytics
{
    /// <summary>The list shown for an activity, its first three bosses as list entries.</summary>
    public void RaidBossListView(RaidBossActivity activity, List<RaidBoss> bosses)
    {
        var e = new Events.RaidBossListView();
        e.Rbactid = activity.RaidBossActivityId;
        if (bosses.Count > 0) e.Rbl1 = bosses[0].AnalyticsSerializeRaidBossListEntry();
        if (bosses.Count > 1) e.Rbl2 = bosses[1].AnalyticsSerializeRaidBossListEntry();
        if (bosses.Count > 2) e.Rbl3 = bosses[2].AnalyticsSerializeRaidBossListEntry();
        LogEvent(e.Ec + e.En, "event", e);
    }

    /// <summary>
    /// A won boss's rewards claimed: the last striker, and the player as MVP and participant
    /// where the player was.
    /// </summary>
    public void RaidBossClaim(RaidBoss boss)
    {
        var e = new Events.RaidBossClaim();
        e.Id = boss.ConfigId;
        e.Iid = boss.Id;
        e.Bosslevel = boss.Level;
        e.Details = boss.AnalyticsSerializeRaidBossListEntry();
        string me = ProfileManager.Player.BasicInfo.GamerId;
        if (boss.LastStrikeGamer != null) e.Rblaststrike = boss.LastStrikeGamer.GamerId;
        if (boss.Damage > 0 && boss.Damage >= boss.TopDamage) e.Rbmvp = me;
        if (boss.Damage > 0) e.Rbparticipant = me;
        LogEvent(e.Ec + e.En, "event", e);
    }

    /// <summary>A boss that cannot be won any more dismissed; the reason is its state.</summary>
    public void RaidBossDismiss(RaidBoss boss)
    {
        var e = new Events.RaidBossDismiss();
        e.Id = boss.ConfigId;
        e.Iid = boss.Id;
        e.Bosslevel = boss.Level;
        e.Details = boss.AnalyticsSerializeRaidBossListEntry();
        e.Reason = boss.GetState().ToString();
        LogEvent(e.Ec + e.En, "event", e);
    }
}
