using System;
using System.Collections.Generic;
using DORTATIA.Config;

namespace DORTATIA
{
	/// <summary>
	/// The card picker that fills a team slot: which kind of card it lists (heroes, relics or
	/// scrolls, for a battle team or a defender team), the slot it fills, and for relics and scrolls
	/// the situation they are picked for. Built through the ModelFor... functions.
	/// </summary>
	public class TeamAddHeroSelectionSceneModel : SceneModel
	{
		public enum Mode
		{
			TeamHero,
			TeamRelic,
			TeamScroll,
			DefenseTeamHero,
			DefenseTeamRelic
		}

		public Mode mode { get; private set; }
		public int teamIndex { get; private set; }
		public int position { get; private set; }
		/// <summary>
		/// The situation relics and scrolls are picked for; null when none applies.
		/// </summary>
		public ISituationProvider activity { get; private set; }
		public ScrollEquipUtil scrollUtil { get; private set; }
		/// <summary>
		/// The scroll the pick replaces; null to add one.
		/// </summary>
		public Scroll replacedScroll { get; private set; }
		/// <summary>
		/// A defender team's slots (empty ids for empty slots), which are not a profile team.
		/// </summary>
		public List<string> defenseIds { get; private set; }
		public bool isGvg { get; private set; }
		public bool shouldShowHeroPower { get; set; }
		/// <summary>
		/// Called with the hero picked, for screens that handle the pick themselves.
		/// </summary>
		public Action<DORTATIA.Profile.Hero> heroSelectedCallback { get; set; }

		public static TeamAddHeroSelectionSceneModel ModelForTeamHeroEquip(int teamIndex, int position)
		{
			return new TeamAddHeroSelectionSceneModel { mode = Mode.TeamHero, teamIndex = teamIndex, position = position };
		}

		public static TeamAddHeroSelectionSceneModel ModelForTeamRelicEquip(int teamIndex, int position, ISituationProvider activity = null)
		{
			return new TeamAddHeroSelectionSceneModel { mode = Mode.TeamRelic, teamIndex = teamIndex, position = position, activity = activity };
		}

		public static TeamAddHeroSelectionSceneModel ModelForTeamScrollEquip(Scroll replacedScroll, ScrollEquipUtil scrollUtil)
		{
			return new TeamAddHeroSelectionSceneModel { mode = Mode.TeamScroll, teamIndex = -1, position = -1, replacedScroll = replacedScroll, scrollUtil = scrollUtil, activity = scrollUtil.activity };
		}

		public static TeamAddHeroSelectionSceneModel ModelForDefenseTeamHeroEquip(List<string> heroIds, int position, bool isGvg)
		{
			return new TeamAddHeroSelectionSceneModel { mode = Mode.DefenseTeamHero, teamIndex = -1, position = position, defenseIds = heroIds, isGvg = isGvg };
		}

		public static TeamAddHeroSelectionSceneModel ModelForDefenseTeamRelicEquip(List<string> relicIds, bool isGvg)
		{
			return new TeamAddHeroSelectionSceneModel { mode = Mode.DefenseTeamRelic, teamIndex = -1, position = -1, defenseIds = relicIds, isGvg = isGvg };
		}

		public override Scene scene
		{
			get { return Scene.TeamAddHeroSelection; }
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
			get { return mode.ToString(); }
		}
	}
}
