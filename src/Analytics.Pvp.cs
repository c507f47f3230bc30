using System;
using System.Collections.Generic;

using Events = DORTATIA.Analytics.Events;
using PvpRevengeTarget = DORTATIA.Profile.PvpRevengeTarget;

/// <summary>
/// The pvp screens' events.
/// </summary>
public partial class Analytics
{
    /// <summary>
    /// The revenge list shown for an activity, its first twelve targets as
    /// "target id|opponent gamer id|expire time".
    /// </summary>
    public void PvpRevengeListView(string activityId, List<PvpRevengeTarget> targets)
    {
        var e = new Events.PvPRevengeListView();
        e.PvpAid = activityId;
        var slots = new Action<string>[] {
            v => e.Revenge1 = v, v => e.Revenge2 = v, v => e.Revenge3 = v, v => e.Revenge4 = v,
            v => e.Revenge5 = v, v => e.Revenge6 = v, v => e.Revenge7 = v, v => e.Revenge8 = v,
            v => e.Revenge9 = v, v => e.Revenge10 = v, v => e.Revenge11 = v, v => e.Revenge12 = v,
        };
        for (int i = 0; i < targets.Count && i < slots.Length; i++)
        {
            PvpRevengeTarget target = targets[i];
            slots[i](string.Format("{0}|{1}|{2:o}", target.RevengeTargetId, target.Opponent.SocialBasicInfo.GamerId, target.ExpireTime.ToDateTime()));
        }
        LogEvent(e.Ec + e.En, "event", e);
    }
}
