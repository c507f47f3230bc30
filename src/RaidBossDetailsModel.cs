/*
 * Configures the raid boss details scene with a fixed background, full chrome and a title-only
 * navigation bar, and builds its navigation context and analytics text from the held boss
 * instance.
 */
using UnityEngine;

public class RaidBossDetailsModel : SceneModel
{
    public RaidBossObservable raidBossInstance;
    public ScrollEquipUtil scrollUtil;

    public override Scene scene { get { return Scene.RaidBossDetails; } }
    
    public override BackgroundLayout BackgroundLayout { get { return BackgroundLayout.CircleDarkTileLayout(); } }
    public override ChromeLayout ChromeLayout { get { return ChromeLayout.Full; } }
    public override NavigationBarLayout NavigationBarLayout { get { return NavigationBarLayout.TitleOnly; } }
    public override string NavigationBarContext
    {
        get
        {
            // A boss with Id "b7" gives "RAIDBOSSDETAILS_b7"; with no instance set, this gives
            // "RAIDBOSSDETAILS_DEBUG".
            return "RAIDBOSSDETAILS_" + ((raidBossInstance != null) ? raidBossInstance.RaidBoss.Id : "DEBUG");
        }
    }

    public override string analyticsDetails
    {
        get { return raidBossInstance.RaidBoss.AnalyticsSerializeRaidBossListEntry(); }
    }
}
