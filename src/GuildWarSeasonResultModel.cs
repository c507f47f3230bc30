/*
 * Gathers everything the season result screen needs when the model is built. It reads the activity
 * and its leaderboard from config, then, for a player in a guild, the guild war results for that
 * activity. It finds the guild's position in those results and, from the guild's leaderboard
 * entry, its league and division. Positions is replaced with an empty dictionary when null, so
 * later lookups and loops work.
 */
using System.Collections.Generic;

using DORTATIA.Config;
using DORTATIA.Profile;

public class GuildWarSeasonResultModel : SceneModel
{
	public DORTATIA.Profile.GuildWarInfo guildWarInfo;

	public GuildWarSeasonResultModel(string activityId, bool debug = false )
	{
		this.seasonActivityId = activityId;
		guildWarActivity = ConfigManager.Data.GuildWarActivities[activityId];
		guildLeaderboard = ConfigManager.Data.GuildLeaderboards[guildWarActivity.GuildLeaderboardId];
		// -1 marks "not found"; the controller checks for a non-negative value before using the
		// league.
		yourGuildPosition = -1;

		DORTATIA.Profile.Player profilePlayer = ProfileManager.Player;
		// For a player not in a guild, guildId, guildWarInfo and yourGuildLeague all stay null.
		if (profilePlayer.InGuild)
		{
			guildId = profilePlayer.GuildInfo.GuildId;

			if( profilePlayer.GuildWars.TryGetValue(activityId, out guildWarInfo))
			{
				if (guildWarInfo.Positions == null)
				{
					guildWarInfo.Positions = new Dictionary<int, DORTATIA.Protocol.Leaderboard.GuildLeaderboardPositionInfo>();
				}

				foreach (var pair in guildWarInfo.Positions)
				{
					// The first result whose guild id matches sets the position. League and
					// division then come from the guild's entry for this leaderboard, which is
					// looked up by indexer.
					if (pair.Value.GuildInfo.GuildId.Equals(profilePlayer.GuildInfo.GuildId))
					{
						yourGuildPosition = pair.Key;
						string leagueId = profilePlayer.GuildInfo.GuildLeaderboards[guildLeaderboard.LeaderboardId].GuildLeaderboardLeagueId;
						yourGuildLeague = guildLeaderboard.Leagues[leagueId];
						yourDivisionId = profilePlayer.GuildInfo.GuildLeaderboards[guildLeaderboard.LeaderboardId].DivisionId;
						break;
					}
				}
			}
		}
	}

	public override Scene scene
	{
		get { return Scene.GuildWarSeasonResult; }
	}
	public override BackgroundLayout BackgroundLayout
	{
		get { return global::BackgroundLayout.CircleDarkTileLayout(); }
	}
	public override ChromeLayout ChromeLayout
	{
		get { return global::ChromeLayout.None; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return global::NavigationBarLayout.None; }
	}

	public override string NavigationBarContext
	{
		// Scene name plus activity id, for example "GuildWarSeasonResult_" followed by the id.
		get { return string.Format("{0}_{1}", scene.ToString(), seasonActivityId); }
	}

	public override string analyticsDetails
	{
		get { return seasonActivityId; }
	}

	public string seasonActivityId { get; private set; }

	public DORTATIA.Config.GuildWarActivity guildWarActivity { get; private set; }
	public DORTATIA.Config.GuildLeaderboard guildLeaderboard { get; private set; }
	public string guildId { get; private set; }

	public int yourGuildPosition { get; private set; }
	public DORTATIA.Config.GuildLeaderboardLeague yourGuildLeague { get; private set; }
	public int yourDivisionId { get; private set; }
}
