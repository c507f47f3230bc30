/// <summary>
/// Describes the raid boss rally selection scene to the scene system: its scene id, a circle dark
/// tile background, a spinner over the navigation bar, and a title-only bar. The bar context is
/// "RAIDBOSSRALLYSELECTION" plus the boss Id, or plus "DEBUG" when no observable is set.
/// analyticsDetails serializes the observed boss as a list entry.
/// </summary>
public class RaidBossRallySelectionModel : SceneModel
{
	public RaidBossObservable raidBossObservable;

	public CardFilterSpec heroSortSpec;
	public bool keepHeroSortSpecOnDismiss;

	public override Scene scene
	{
		get 
		{
			return Scene.RaidBossRallySelection; 
		}
	}

	public override BackgroundLayout BackgroundLayout
	{
		get
		{
			return global::BackgroundLayout.CircleDarkTileLayout();
		}
	}

	public override ChromeLayout ChromeLayout
	{
		get 
		{
			return ChromeLayout.SpinnerOverNavigationBar;
		}
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get
		{
			return global::NavigationBarLayout.TitleOnly;
		}
	}

	public override string NavigationBarContext
	{
		get 
		{
            return string.Format("RAIDBOSSRALLYSELECTION{0}", raidBossObservable != null ? raidBossObservable.RaidBoss.Id : "DEBUG");
		}
	}

	public override string analyticsDetails {
		get {
            return raidBossObservable.RaidBoss.AnalyticsSerializeRaidBossListEntry();
		}
	}
	
}
