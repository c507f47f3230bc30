/// <summary>
/// Debug screen for picking the language the strings load in. Laid out like the debug screen.
/// </summary>
public class DebugChangeLanguageModel : SceneModel
{
	public override Scene scene
	{
		get { return Scene.DebugChangeLanguage; }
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
		get { return "LANGUAGE"; }
	}
}
