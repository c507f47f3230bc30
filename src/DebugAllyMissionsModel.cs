/// <summary>
/// Debug screen listing the player's ally missions. Laid out like the debug screen.
/// </summary>
public class DebugAllyMissionsModel : SceneModel
{
	public override Scene scene
	{
		get { return Scene.DebugAllyMissions; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return global::BackgroundLayout.CircleCharcoalTileLayout(); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.TitleOnlyCharcoal; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return global::NavigationBarLayout.TitleOnly; }
	}

	public override string NavigationBarContext
	{
		get { return "ALLY MISSIONS"; }
	}
}
