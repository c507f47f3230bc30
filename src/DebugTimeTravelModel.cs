/// <summary>
/// Debug screen for moving the server clock. Laid out like the debug screen.
/// </summary>
public class DebugTimeTravelModel : SceneModel
{
	public override Scene scene
	{
		get { return Scene.DebugTimeTravel; }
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
		get { return "TIME TRAVEL"; }
	}
}
