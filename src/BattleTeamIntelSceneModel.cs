/*
 * Carries the inputs for the team-intel scene: the player, the team, an optional helper hero, the
 * scrolls to list, and an optional situation provider that filters relics. It also fixes the
 * scene's background, navigation-bar chrome and title-only bar.
 */
using System.Collections.Generic;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using Hero = DORTATIA.Profile.Hero;
using UnityEngine;

public class BattleTeamIntelSceneModel : SceneModel
{

	public override Scene scene { get {return global::Scene.BattleTeamIntel;} }

	public List<Scroll>      scrolls         = new List<Scroll>();
	public Player            player;
	public Team              team;
	public Hero              helper;
	/// <summary>
	/// When false, the controller leaves the scrolls section out of the table.
	/// </summary>
	public bool              showScrollsSection = true;
	public ISituationProvider activity;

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

	public override string NavigationBarContext
	{
		get { return "BATTLE_TEAM_INTEL"; }
	}
}
