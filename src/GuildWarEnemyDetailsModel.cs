using System.Collections.Generic;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.GuildWar;

/// <summary>
/// The model of the guild war enemy details scene: the match, the player looked at (an enemy,
/// or one of the player's own guild for their own team intel), the target's state, the
/// selected tab and its scroll positions, and the scrolls equipped for the attack.
/// </summary>
public class GuildWarEnemyDetailsModel : SceneModel
{
	public enum Segment
	{
		MatchUp = 0,
		TeamIntel = 1
	}

	public enum TargetState
	{
		Normal,
		UnderAttack,
		Defeated,
		WarEnded
	}

	public GuildWarMatchDetails matchDetails;
	public string enemyGamerId;
	public bool isYourTeamIntel;
	public bool isPracticeMode;
	public ScrollEquipUtil scrollUtil;
	public int practiceModelTeamSelectorIndex;
	public Segment SelectedSegment = Segment.MatchUp;
	public float[] segmentVerticalNormalizedPositions = new float[] { 1f, 1f };
	public TargetState targetState = TargetState.Normal;

	private GuildWarPlayerInfo enemyPlayer;

	public bool IsShowingCurrentMatch { get; set; }

	public static GuildWarEnemyDetailsModel ModelForGuildWar(string enemyGamerId, GuildWarMatchDetails matchDetails, bool isYourTeamIntel, ScrollEquipUtil scrollUtil)
	{
		GuildWarEnemyDetailsModel model = new GuildWarEnemyDetailsModel();
		model.enemyGamerId = enemyGamerId;
		model.matchDetails = matchDetails;
		model.isYourTeamIntel = isYourTeamIntel;
		model.scrollUtil = scrollUtil;
		model.IsShowingCurrentMatch = true;
		return model;
	}

	/// <summary>
	/// The player looked at, found in the match by enemyGamerId (on their side, or on the player's
	/// own side for their own team intel); kept until ClearEnemyPlayer.
	/// </summary>
	public GuildWarPlayerInfo EnemyPlayer
	{
		get
		{
			if (enemyPlayer == null && matchDetails != null)
			{
				GuildWarMatch.Side side = isYourTeamIntel ? GuildWarMatch.Side.Ours : GuildWarMatch.Side.Theirs;
				foreach (GuildWarPlayerInfo player in matchDetails.GetPlayerList(side))
				{
					if (player.SocialBasicInfo != null && player.SocialBasicInfo.GamerId == enemyGamerId)
					{
						enemyPlayer = player;
						break;
					}
				}
			}
			return enemyPlayer;
		}
	}

	/// <summary>
	/// Forgets the player found, so the next EnemyPlayer reads the match details again.
	/// </summary>
	public void ClearEnemyPlayer()
	{
		enemyPlayer = null;
	}

	/// <summary>
	/// The war's state for the target: ended once the match has expired, else defeated, under
	/// attack or normal as the match details tell.
	/// </summary>
	public void RefreshTargetState()
	{
		ClearEnemyPlayer();
		GuildWarPlayerInfo player = EnemyPlayer;
		if (matchDetails != null && matchDetails.IsExpired())
		{
			targetState = TargetState.WarEnded;
		}
		else if (player != null && player.IsDefeated)
		{
			targetState = TargetState.Defeated;
		}
		else if (player != null && player.IsUnderAttack)
		{
			targetState = TargetState.UnderAttack;
		}
		else
		{
			targetState = TargetState.Normal;
		}
	}

	/// <summary>
	/// The match's guild war activity, or the practice battle's guild war activity in practice.
	/// </summary>
	public IPvpActivity activity
	{
		get
		{
			if (isPracticeMode)
			{
				return ConfigManager.Data.PracticeBattleSettings.PvpActivityForGuildWar();
			}
			return matchDetails.GuildWarActivity;
		}
	}

	public ISituationProvider situationProvider
	{
		get { return activity as ISituationProvider; }
	}

	public override Scene scene
	{
		get { return Scene.GuildWarEnemyDetails; }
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
		get { return NavigationBarLayout.SegmentedBar; }
	}

	public override string NavigationBarContext
	{
		get { return isYourTeamIntel ? "GUILDWAR_TEAM_INTEL" : "GUILDWAR_ENEMY_DETAILS"; }
	}

	public override string analyticsDetails
	{
		get { return string.Format("{0}|{1}", matchDetails != null ? matchDetails.ContextString : string.Empty, enemyGamerId); }
	}

	public override void LogAnalyticsScreenView(string screenNameSuffix = null)
	{
		Singleton<Analytics>.instance.ScreenViewGuildWarMatch(matchDetails, scene.ToString(), analyticsDetails, screenNameSuffix ?? string.Empty);
	}
}
