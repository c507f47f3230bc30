/*
 * Holds which guild leaderboard the rewards scene shows, the scene's fixed chrome and navigation
 * layouts, and the scroll position the controller saves and restores. SetupData resolves the
 * leaderboard id to its config entry.
 */
using UnityEngine;
using DORTATIA.Config;

public class GuildLeaderboardLeagueRewardsSceneModel : SceneModel
{
    public string leaderboardId;
    private bool setupComplete;

    public GuildLeaderboard leaderboard;

    #region SceneModel

    public override Scene scene { get { return Scene.GuildLeaderboardLeagueRewards; } }
    public override BackgroundLayout BackgroundLayout { get { return global::BackgroundLayout.CircleDarkTileLayout(); } }
    public override ChromeLayout ChromeLayout { get { return global::ChromeLayout.FullUi; } }
    public override NavigationBarLayout NavigationBarLayout { get { return global::NavigationBarLayout.TitleOnly; } }
    public override string NavigationBarContext { get { return "GUILDLEADERBOARD_LEAGUE_REWARDS"; } }
    public override string analyticsDetails { get { return string.Format("{0}", leaderboardId); } }

    #endregion

    /// <summary>
    /// Runs only once per model. It needs leaderboardId set, and it fills leaderboard, which the
    /// controller reads from then on.
    /// </summary>
    public void SetupData()
    {
        if (setupComplete) return;

        leaderboard = ConfigManager.Data.GuildLeaderboards[leaderboardId];

        setupComplete = true;
    }
}
