using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TMPro;
using DORTATIA.Config;

/// <summary>
/// A row of a team's intel: an equipped relic, its level and skills, and the heroes of the team
/// its skills buff within its gear target.
/// </summary>
public class TeamBuffedRelicView : PoolableObject
{
	public TextMeshProUGUI relicName;
	public TextMeshProUGUI levelLabel;
	public TextMeshProUGUI skillDescription;
	public TextMeshProUGUI buffedHeroes;
	public GameObject bottomDivider;
	public TextMeshProUGUI setProgress;
	public UnityEngine.UI.RawImage frameBackground;

	public override void ResetForPool()
	{
		relicName.text = string.Empty;
		levelLabel.text = string.Empty;
		skillDescription.text = string.Empty;
		buffedHeroes.text = string.Empty;
		setProgress.text = string.Empty;
	}

	public void Setup(DORTATIA.Profile.Relic relic, List<DORTATIA.Profile.Hero> heroesOnTeam)
	{
		Relic config = relic.ConfigRelic;
		relicName.text = config.Display;
		levelLabel.text = string.Format("Lv {0}", relic.Level + 1);
		skillDescription.text = string.Join("\n", config.SkillsUi.Select(skill => (string)skill.Description));
		buffedHeroes.text = string.Join(", ", heroesOnTeam
			.Where(hero => config.Skills.Any(skill => skill.CanApplyToHero(hero.ConfigHero, true, config.GearTarget)))
			.Select(hero => (string)hero.ConfigHero.Display));
	}

	/// <summary>
	/// A relic set row: how many of the set's relics the team has against the count its bonus
	/// needs (e.g. "2/3"); the row then shows the set's first relic through Setup.
	/// </summary>
	public void SetupForSet(int requiredTotal, int setTotal, DORTATIA.Profile.Relic[] relics)
	{
		setProgress.text = string.Format("{0}/{1}", setTotal, requiredTotal);
	}
}
