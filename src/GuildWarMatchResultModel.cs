/// <summary>
/// The model of a guild war match's result scene: the activity and match shown, whether the
/// results animate in, and whether the next guild war scene is pushed after it.
/// </summary>
public class GuildWarMatchResultModel : SceneModel
{
	public string activityId { get; private set; }
	public string matchId { get; private set; }
	public bool animateResults { get; set; }
	public bool autoPushNextGuildWarScene { get; set; }

	public GuildWarMatchResultModel(string activityId, string matchId, bool animateResults)
	{
		this.activityId = activityId;
		this.matchId = matchId;
		this.animateResults = animateResults;
		this.autoPushNextGuildWarScene = true;
	}

	public override Scene scene
	{
		get { return Scene.GuildWarMatchResult; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return BackgroundLayout.CircleDarkTileLayout(); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.None; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return NavigationBarLayout.None; }
	}

	public override string NavigationBarContext
	{
		get { return string.Format("{0}_{1}", scene.ToString(), matchId); }
	}

	public override string analyticsDetails
	{
		get { return matchId; }
	}
}
