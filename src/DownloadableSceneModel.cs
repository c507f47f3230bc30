/// <summary>
/// A scene the config describes (Data.DownloadableScenes) rather than the build: the id of its
/// config entry, which names its asset and whether it scrolls and shows the HUD and tab bar.
/// </summary>
public class DownloadableSceneModel : SceneModel
{
	public DownloadableSceneModel(string downloadableSceneId)
	{
		this.downloadableSceneId = downloadableSceneId;
	}

	public string downloadableSceneId { get; private set; }

	public override Scene scene
	{
		get { return Scene.DownloadableScene; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return default(BackgroundLayout); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.BottomNav | ChromeLayout.NavigationBar; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return NavigationBarLayout.TitleOnly; }
	}

	public override string analyticsDetails
	{
		get { return downloadableSceneId; }
	}
}
