using UnityEngine;
using TMPro;
using DORTATIA.Config;

/// <summary>
/// The banner heading a guild leaderboard league's section: the league's name.
/// </summary>
public class GuildLeaderboardLeagueBanner : MonoBehaviour
{
	public TextMeshProUGUI leagueText;

	/// <summary>
	/// The asset-gathering pass before Setup. A league names no art of its own (the banner's art is
	/// the prefab's), so nothing is queued.
	/// </summary>
	public void AssetsForLeaderboardLeague(GuildLeaderboardLeague league, AssetLoader loader)
	{
	}

	public void Setup(GuildLeaderboardLeague league, AssetLoader loader)
	{
		leagueText.text = league.Display;
	}
}
