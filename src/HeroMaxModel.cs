/// <summary>
/// The hero capacity modal, opened to buy more capacity or because the player holds more heroes
/// than it allows.
/// </summary>
public class HeroMaxModel : SceneModel
{
	public enum Reason
	{
		IncreaseCapacity,
		OverCapacity
	}

	public Reason reason { get; set; }

	public override Scene scene
	{
		get { return Scene.HeroMaxModal; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return default(BackgroundLayout); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.None; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return NavigationBarLayout.None; }
	}

	/// <summary>
	/// Logs the navigation from the given screen to this modal.
	/// </summary>
	public void AnalyticsLogNavigateButtonPress(Scene fromScene, string fromInfo)
	{
		Analytics.instance.NavigationButtonPress(fromScene.ToString(), fromInfo, Scene.HeroMaxModal.ToString(), reason.ToString());
	}
}
