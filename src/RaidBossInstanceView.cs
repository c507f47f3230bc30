using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One raid boss row: its name and level, its health as text and as a filled bar, and its state.
/// </summary>
public class RaidBossInstanceView : MonoBehaviour
{
	public TextMeshProUGUI displayText;
	public TextMeshProUGUI levelText;
	public TextMeshProUGUI healthText;
	public TextMeshProUGUI stateText;
	public Image healthBar;

	public DORTATIA.Profile.RaidBoss raidBoss { get; private set; }

	public void Setup(DORTATIA.Profile.RaidBoss model, AssetLoader loader, List<string> withTemplates)
	{
		raidBoss = model;
		if (displayText != null) displayText.text = model.ConfigRaidBoss.Display;
		// Levels count from 0 and show from 1.
		if (levelText != null) levelText.text = string.Format("Lv {0}", model.Level + 1);
		if (healthText != null) healthText.text = string.Format("{0:N0}/{1:N0}", model.CurrentHealth, model.MaxHealth);
		if (stateText != null) stateText.text = model.GetState().ToString();
		if (healthBar != null) healthBar.fillAmount = model.MaxHealth > 0 ? (float)model.CurrentHealth / model.MaxHealth : 0f;
	}

	public void ResetForPool()
	{
		raidBoss = null;
		foreach (var text in new[] { displayText, levelText, healthText, stateText })
		{
			if (text != null) text.text = string.Empty;
		}
		if (healthBar != null) healthBar.fillAmount = 0f;
	}
}
