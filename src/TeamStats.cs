using System.Collections.Generic;
using UnityEngine;
using TMPro;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// A team's name and totals: the attack, recovery and health of its heroes (and the helper hero,
/// when one joins), and its power with the relics and scrolls it brings.
/// </summary>
public class TeamStats : MonoBehaviour
{
	public TextMeshProUGUI teamDisplay;
	public TextMeshProUGUI attackText;
	public TextMeshProUGUI recoveryText;
	public TextMeshProUGUI healthText;
	public TextMeshProUGUI powerText;

	/// <summary>
	/// Without a player the local player's team is meant.
	/// </summary>
	public void LoadWithTeam(Team team, DORTATIA.Profile.Player player = null, List<Scroll> scrolls = null, DORTATIA.Profile.Hero helper = null)
	{
		if (player == null)
		{
			player = ProfileManager.Player;
		}

		var heroes = team.GetEquippedHeroes(player.Heroes);
		if (helper != null)
		{
			heroes.Add(helper);
		}

		var relics = new List<DORTATIA.Profile.Relic>();
		for (int i = 0; i < team.RelicIds.Count; i++)
		{
			var relic = team.GetRelicAt(i, player.Relics);
			if (relic != null)
			{
				relics.Add(relic);
			}
		}

		long attack = 0;
		long recovery = 0;
		long health = 0;
		long power = 0;
		foreach (var hero in heroes)
		{
			attack += hero.ConfigHero.AttackAtLevel(hero.Level, hero.AwakeningLevel);
			recovery += hero.ConfigHero.RecoveryAtLevel(hero.Level, hero.AwakeningLevel);
			health += hero.ConfigHero.HealthAtLevel(hero.Level, hero.AwakeningLevel);
			power += hero.Power;
		}
		foreach (var relic in relics)
		{
			power += relic.DisplayPower;
		}
		if (scrolls != null)
		{
			foreach (var scroll in scrolls)
			{
				power += scroll.DisplayPower;
			}
		}

		teamDisplay.text = string.IsNullOrEmpty(team.Display) ? string.Format(LocalizedCardStrings.TEAM_DISPLAY_FORMAT, team.TeamIndex + 1) : team.Display.ToUpper();
		attackText.text = string.Format("{0:N0}", attack);
		recoveryText.text = string.Format("{0:N0}", recovery);
		healthText.text = string.Format("{0:N0}", health);
		powerText.text = Util.Format(LocalizedCardStrings.POWER_FORMAT, power);
	}
}
