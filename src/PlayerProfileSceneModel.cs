using DORTATIA.Profile;

/// <summary>
/// A player's profile screen, opened on a player as others see them (a raid boss participant).
/// </summary>
public class PlayerProfileSceneModel : SceneModel
{
	public SocialBasicInfo socialBasicInfo { get; private set; }

	public static PlayerProfileSceneModel ViewProfileWithSocialBasicInfo(SocialBasicInfo info)
	{
		return new PlayerProfileSceneModel { socialBasicInfo = info };
	}

	public override Scene scene
	{
		get { return Scene.PlayerProfile; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return BackgroundLayout.CircleDarkTileLayout(); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.NavigationBar; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return NavigationBarLayout.TitleOnly; }
	}

	public override string analyticsDetails
	{
		get { return socialBasicInfo != null ? socialBasicInfo.GamerId : string.Empty; }
	}
}
