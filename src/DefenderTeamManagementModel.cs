using System.Collections.Generic;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.Pvp;

/// <summary>
/// The defender team being edited: the guild war defenders (live or practice) or the PvP tower
/// defenders (live or practice), as the player's profile holds them. heroIds keeps empty
/// slots as empty strings; the non-null lists hold only the filled slots, in order.
/// </summary>
public class DefenderTeamManagementModel : SceneModel
{
	public enum ActivityType
	{
		GuildWar,
		GuildWarPractice,
		PvpTower,
		PvpTowerPractice
	}

	public string activityId { get; private set; }
	public ActivityType activityType { get; private set; }

	public List<string> heroIds { get; private set; }
	public List<DORTATIA.Profile.Hero> heroes { get; private set; }
	public List<DORTATIA.Profile.Relic> relics { get; private set; }
	public List<string> nonNullHeroIds { get; private set; }
	public List<DORTATIA.Profile.Hero> nonNullHeroes { get; private set; }
	public List<DORTATIA.Profile.Relic> nonNullRelics { get; private set; }

	public DefenderTeamManagementModel(string activityId, ActivityType activityType)
	{
		this.activityId = activityId;
		this.activityType = activityType;
		SyncCardIds();
	}

	/// <summary>
	/// The profile's defender team of this activity type (a new empty one when the profile has
	/// none yet).
	/// </summary>
	public DefenderTeamInfo teamInfo
	{
		get
		{
			Player player = ProfileManager.Player;
			bool isGvg = activityType == ActivityType.GuildWar || activityType == ActivityType.GuildWarPractice;
			DefenderTeamInfo info = isGvg ? player.GuildWarDefenderTeamInfo : player.PvpDefenderTeamInfo;
			if (info == null)
			{
				info = new DefenderTeamInfo();
				info.HeroIds = new List<string>();
				info.RelicIds = new List<string>();
				if (isGvg)
				{
					player.GuildWarDefenderTeamInfo = info;
				}
				else
				{
					player.PvpDefenderTeamInfo = info;
				}
			}
			return info;
		}
	}

	/// <summary>
	/// Reads the team's ids again and looks up the heroes and relics the player owns; an id the
	/// player does not own counts as an empty slot.
	/// </summary>
	public void SyncCardIds()
	{
		Player player = ProfileManager.Player;
		DefenderTeamInfo info = teamInfo;

		heroIds = new List<string>();
		heroes = new List<DORTATIA.Profile.Hero>();
		nonNullHeroIds = new List<string>();
		nonNullHeroes = new List<DORTATIA.Profile.Hero>();
		foreach (string heroId in info.HeroIds ?? new List<string>())
		{
			DORTATIA.Profile.Hero hero = null;
			if (!string.IsNullOrEmpty(heroId) && player.Heroes != null)
			{
				player.Heroes.TryGetValue(heroId, out hero);
			}
			heroIds.Add(hero != null ? heroId : string.Empty);
			heroes.Add(hero);
			if (hero != null)
			{
				nonNullHeroIds.Add(heroId);
				nonNullHeroes.Add(hero);
			}
		}

		relics = new List<DORTATIA.Profile.Relic>();
		nonNullRelics = new List<DORTATIA.Profile.Relic>();
		foreach (string relicId in info.RelicIds ?? new List<string>())
		{
			DORTATIA.Profile.Relic relic = null;
			if (!string.IsNullOrEmpty(relicId) && player.Relics != null)
			{
				player.Relics.TryGetValue(relicId, out relic);
			}
			relics.Add(relic);
			if (relic != null)
			{
				nonNullRelics.Add(relic);
			}
		}
	}

	public override Scene scene
	{
		get { return Scene.DefenderTeamManagement; }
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

	public override string NavigationBarContext
	{
		get { return string.Format("{0}_{1}", scene.ToString(), activityType.ToString()); }
	}

	public override string analyticsDetails
	{
		get { return activityId; }
	}
}
