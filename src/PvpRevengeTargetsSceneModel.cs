/*
 * Scene model for the revenge-targets screen. The constructor resolves the activity config from
 * its id and loads a filtered copy of the player's revenge targets for that activity. The
 * controller calls ReloadRevengeTargets again whenever the player's target timestamp advances. The
 * overrides pick the scene, background, chrome, navigation bar and analytics details.
 */
using System;
using System.Collections.Generic;

public class PvpRevengeTargetsSceneModel : SceneModel
{
    public string pvpActivityId;
    public DORTATIA.Config.PvpActivity activity;
    public List<DORTATIA.Profile.PvpRevengeTarget> modelTargets;
    /// <summary>
    /// Set from the player's timestamp on each reload made while in a guild.
    /// </summary>
    public DateTime pvpRevengeTargetsLastUpdated = Util.EPOCH_START;

    public PvpRevengeTargetsSceneModel(string id)
    {
        pvpActivityId = id;
        activity = ConfigManager.Data.PvpActivities[pvpActivityId];
        modelTargets = new List<DORTATIA.Profile.PvpRevengeTarget>();
        // The list is created before the reload because the not-in-guild branch clears it rather
        // than replacing it.
        ReloadRevengeTargets();
    }

    public override Scene scene
    {
        get { return Scene.PvpRevengeTargets; }
    }

    public override BackgroundLayout BackgroundLayout
    {
        get { return global::BackgroundLayout.CircleDarkTileLayout(); }
    }

    public override ChromeLayout ChromeLayout
    {
        get { return ChromeLayout.MenuButtonList; }
    }

    public override NavigationBarLayout NavigationBarLayout
    {
        get { return global::NavigationBarLayout.TitleAndCurrencies; }
    }

    public override string NavigationBarContext
    {
        // For example, an activity id "x" gives the context "PVP_REVENGE_x".
        get { return string.Format("PVP_REVENGE_{0}", pvpActivityId); }
    }

    public override string analyticsDetails
    {
        get { return !string.IsNullOrEmpty(pvpActivityId) ? pvpActivityId : string.Empty; }
    }

    public void ReloadRevengeTargets()
    {
        var player = ProfileManager.Player;
        // Outside a guild the list is just emptied, and neither the timestamp nor the player's
        // targets are read.
        if (player.InGuild)
        {
            pvpRevengeTargetsLastUpdated = player.pvpRevengeTargetsLastUpdated;
            var now = Singleton<ServerTimeManager>.instance.GetUTC();
            // A new list is built, so the RemoveAll below does not alter the player's own target
            // list.
            modelTargets = new List<DORTATIA.Profile.PvpRevengeTarget>(player.PvpRevengeInfos[pvpActivityId].RevengeTargets);
            // Drops every target whose expiry is earlier than the current server UTC time.
            modelTargets.RemoveAll((target) =>
            {
                return target.ExpireTime.ToDateTime() < now;
            });
        }
        else
        {
            modelTargets.Clear();
        }
    }
}
