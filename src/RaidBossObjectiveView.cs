using DORTATIA.Config;
using TMPro;
using UnityEngine;

/// <summary>
/// The banner of a raid boss objective (its name and details), or, without an objective, the
/// banner saying how the boss ended: its name and state.
/// </summary>
public class RaidBossObjectiveView : MonoBehaviour
{
	public TextMeshProUGUI titleText;
	public TextMeshProUGUI detailsText;

	/// <summary>The banner shows text only: nothing to load.</summary>
	public void AssetsForModel(RaidBossObjective objective, DORTATIA.Profile.RaidBoss raidBoss, AssetLoader loader)
	{
	}

	public void Setup(RaidBossObjective objective, DORTATIA.Profile.RaidBoss raidBoss, AssetLoader loader)
	{
		if (titleText != null)
		{
			titleText.text = objective != null ? objective.Display : raidBoss.ConfigRaidBoss.Display;
		}
		if (detailsText != null)
		{
			detailsText.text = objective != null ? (string)objective.Details : raidBoss.GetState().ToString();
		}
	}

	public Rect SizeForView(object model)
	{
		return GetComponent<RectTransform>().rect;
	}
}
