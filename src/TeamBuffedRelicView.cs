using System.Collections.Generic;
using TMPro;
using UnityEngine;
using DORTATIA.Config;
using Hero = DORTATIA.Profile.Hero;
using Relic = DORTATIA.Profile.Relic;

/// <summary>
/// A row of a team's intel: one of its relics, its level and what its skills do at the relic's
/// power. Setup is handed the team's heroes too; the row shows the relic alone.
/// </summary>
public class TeamBuffedRelicView : MonoBehaviour
{
	private static LocalizedString LEVEL_FORMAT = LocalizedString.Create("TEAM_BUFFED_RELIC_LEVEL_FORMAT", "LV {0}");

	public TextMeshProUGUI nameLabel;
	public TextMeshProUGUI levelLabel;
	public TextMeshProUGUI descriptionLabel;

	/// <summary>
	/// The relic's skills, each described at the relic's power, one a line.
	/// </summary>
	public void Setup(Relic relic, List<Hero> heroes)
	{
		DORTATIA.Config.Relic configRelic = relic.ConfigRelic;
		nameLabel.text = configRelic.Display;
		levelLabel.text = Util.Format(LEVEL_FORMAT, relic.Level);

		List<string> lines = new List<string>();
		foreach (Skill skill in configRelic.SkillsUi)
		{
			lines.Add(skill.GetFormattedDescription(relic.DisplayPower));
		}
		descriptionLabel.text = string.Join("\n", lines);
	}
}
