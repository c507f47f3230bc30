/*
 * Fills a text from a raid boss activity. The template's placeholders display, battleCost,
 * powerBattleCost and powerBattleMult become indexes 0 to 3.
 */
using UnityEngine;
using DORTATIA.Config;

[RequireComponent(typeof(TMPro.TextMeshProUGUI))]
public class RaidBossActivityText : TemplateAssetElement<RaidBossActivity> {
	bool init;
	TMPro.TextMeshProUGUI text;
	string format;

	/// <summary>
	/// The guard lets Awake and Setup both call this, in either order, while the template is built
	/// only once.
	/// </summary>
	void Init() {
		if (init) {
			return;
		}
		init = true;

		text = GetComponent<TMPro.TextMeshProUGUI>();
		int i = -1;
		format = text.localizedText
			.Replace("{display", "{" + ++i)
			.Replace("{battleCost", "{" + ++i)
			.Replace("{powerBattleCost", "{" + ++i)
			.Replace("{powerBattleMult", "{" + ++i);
	}

	protected override void Awake() {
		base.Awake();
		Init();
	}

	public override void Setup(RaidBossActivity model, AssetLoader loader, TemplateSource view) {
		try {
			Init();

			if (model != null) {
				text.text = string.Format(format, model.Display, model.BattleEnergyCost, model.PowerAttackEnergyCost, model.PowerAttackDamageMultiplier);
			} else {
				text.text = string.Empty;
			}
		} catch (System.Exception e) {
			text.text = string.Empty;
			Debug.LogErrorFormat("RaidBossActivityText error with format '{0}'", format);
			Debug.LogException(e);
		}
	}
}
