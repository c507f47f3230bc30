/*
 * Holds the state of the raid boss team intel scene: the player, team slot and raid boss it shows,
 * whether the selector or the intel view is up, and the intel scroll position, plus fixed
 * background, chrome and navigation bar settings.
 */
using DORTATIA;
using UnityEngine;

public class RaidBossTeamIntelSceneModel : SceneModel
{
	public enum Mode
	{
		Selector,
		Intel
	}
	
	public DORTATIA.Profile.Player player;
	public int teamIndex;
	public DORTATIA.Config.RaidBoss raidBoss;
	public ScrollEquipUtil scrollUtil;
	
	/// <summary>
	/// Starts as Selector, the enum's first member, unless set.
	/// </summary>
	public Mode mode;
	
	public float intelVerticalNormalizedPosition = 1;
	
	public override Scene scene {
		get { return Scene.RaidBossTeamIntel; }
	}

	public override BackgroundLayout BackgroundLayout {
		get {
			return global::BackgroundLayout.CircleDarkTileLayout();
		}
	}

	public override ChromeLayout ChromeLayout {
		get {
			return global::ChromeLayout.NavigationBar;
		}
	}

	public override NavigationBarLayout NavigationBarLayout {
		get {
			return global::NavigationBarLayout.TitleOnly;
		}
	}

	public override string NavigationBarContext {
		get {
			return "RAID_BOSS_TEAM_INTEL";
		}
	}
}
