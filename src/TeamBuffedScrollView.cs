using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using TMPro;
using DORTATIA.Config;

/// <summary>
/// A row of a team's intel: a scroll taken into battle and the heroes of the team it buffs.
/// </summary>
public class TeamBuffedScrollView : PoolableObject
{
	public TextMeshProUGUI scrollName;
	public TextMeshProUGUI skillDescription;
	public TextMeshProUGUI buffedHeroes;
	public GameObject bottomDivider;
	public TextMeshProUGUI setProgress;

	public override void ResetForPool()
	{
		scrollName.text = string.Empty;
		skillDescription.text = string.Empty;
		buffedHeroes.text = string.Empty;
		setProgress.text = string.Empty;
	}

	public void Setup(Scroll scroll, List<DORTATIA.Profile.Hero> heroesOnTeam)
	{
		scrollName.text = scroll.Display;
		skillDescription.text = string.Join("\n", scroll.SkillsUi.Select(skill => (string)skill.Description));
		buffedHeroes.text = string.Join(", ", heroesOnTeam
			.Where(hero => scroll.CanApplyToHero(hero))
			.Select(hero => (string)hero.ConfigHero.Display));
	}

	/// <summary>
	/// A scroll set row: the weight of the team's scrolls of the set against the weight its best
	/// bonus needs; the row then shows the set's first scroll through Setup.
	/// </summary>
	public void SetupForSet(int requiredTotal, int setTotal, Scroll[] scrolls)
	{
		setProgress.text = string.Format("{0}/{1}", setTotal, requiredTotal);
	}
}
