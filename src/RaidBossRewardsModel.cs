/*
 * Scene model for the raid boss rewards screen, which picks its background, chrome and navigation
 * bar from the raid boss it is given.
 */
using DORTATIA;

public class RaidBossRewardsModel : SceneModel {
    public RaidBossObservable raidBossObservable;
    public override Scene scene {
        get { return Scene.RaidBossRewards; }
    }
    public override BackgroundLayout BackgroundLayout {
        get {
            var isGrayscale = false;
            // With no observable the normal layout is used, and a boss that has escaped, been
            // killed or is full gets the grayscale background.
            if (raidBossObservable != null) {
                var state = raidBossObservable.RaidBoss.GetState();
                isGrayscale = state == DORTATIA.Profile.RaidBoss.State.Escaped || state == DORTATIA.Profile.RaidBoss.State.Killed || state == DORTATIA.Profile.RaidBoss.State.Full;
            }
            if (isGrayscale) {
                return global::BackgroundLayout.RaidBossRewardsGrayscaleLayout();
            } else {
                return global::BackgroundLayout.RaidBossRewardsLayout();
            }
        }
    }
    public override ChromeLayout ChromeLayout { get { return ChromeLayout.Transparent_BackButton; } }
    public override NavigationBarLayout NavigationBarLayout { get { return global::NavigationBarLayout.TitleOnly; } }
    /// <summary>
    /// The context is RAIDBOSSREWARDS_ plus the boss id, or RAIDBOSSREWARDS_Debug when no
    /// observable is set.
    /// </summary>
    public override string NavigationBarContext { get { return string.Format("RAIDBOSSREWARDS_{0}", raidBossObservable != null ? raidBossObservable.RaidBoss.Id : "Debug"); } }
    public override string analyticsDetails { get { return raidBossObservable.RaidBoss.AnalyticsSerializeRaidBossListEntry(); } }
}
