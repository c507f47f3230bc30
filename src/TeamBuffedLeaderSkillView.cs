using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TMPro;
using DORTATIA.Config;

/// <summary>
/// A row of a team's intel: a hero's leader skill and the heroes of the team it buffs (the hero
/// itself counts for the skill's self effects).
/// </summary>
public class TeamBuffedLeaderSkillView : PoolableObject
{
	public TextMeshProUGUI heroName;
	public TextMeshProUGUI skillName;
	public TextMeshProUGUI skillDescription;
	public TextMeshProUGUI buffedHeroes;
	public GameObject bottomDivider;
	public UnityEngine.UI.RawImage frameBackground;

	public override void ResetForPool()
	{
		heroName.text = string.Empty;
		skillName.text = string.Empty;
		skillDescription.text = string.Empty;
		buffedHeroes.text = string.Empty;
	}

	public void Setup(DORTATIA.Profile.Hero hero, List<DORTATIA.Profile.Hero> heroesOnTeam)
	{
		Skill skill = hero.ConfigHero.LeaderSkill;
		heroName.text = hero.ConfigHero.Display;
		skillName.text = skill.Display;
		skillDescription.text = skill.Description;
		buffedHeroes.text = string.Join(", ", heroesOnTeam
			.Where(teamHero => skill.CanApplyToHero(teamHero.ConfigHero, teamHero == hero))
			.Select(teamHero => (string)teamHero.ConfigHero.Display));
	}
}
