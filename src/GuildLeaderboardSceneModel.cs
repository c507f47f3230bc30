using UnityEngine;

using DORTATIA;
using DORTATIA.Config;

/// <summary>
/// The model of the guild leaderboard scene: where its pages come from, and the guild war
/// season it was opened from (empty when none).
/// </summary>
public class GuildLeaderboardSceneModel : SceneModel
{
	public GuildLeaderboardDataSource dataSource { get; private set; }
	public string guildWarActivityId { get; set; }

	public GuildLeaderboardSceneModel(GuildLeaderboardDataSource dataSource)
	{
		this.dataSource = dataSource;
		this.guildWarActivityId = string.Empty;
	}

	/// <summary>
	/// The leaderboard opened at a guild's own league and page.
	/// </summary>
	public static GuildLeaderboardSceneModel LeaderboardByGuild(string leaderboardId, string guildId)
	{
		return new GuildLeaderboardSceneModel(GuildLeaderboardDataSource.SourceByGuild(leaderboardId, guildId));
	}

	public override Scene scene
	{
		get { return Scene.GuildLeaderboard; }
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
		get { return dataSource.leaderboardId; }
	}
}
