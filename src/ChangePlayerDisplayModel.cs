/// <summary>
/// The modal where the player picks a new display name.
/// </summary>
public class ChangePlayerDisplayModel : SceneModel
{
	public override Scene scene
	{
		get { return Scene.ChangePlayerDisplay; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return new BackgroundLayout(); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.None; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return NavigationBarLayout.None; }
	}
}
