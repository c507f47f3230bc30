using System.Collections.Generic;
using TMPro;
using RaidBoss = DORTATIA.Profile.RaidBoss;

/// <summary>
/// The popup offering battle energy for a raid boss attack: the energy's name and what the
/// player holds. Its button is set up by the caller.
/// </summary>
public class BattleEnergyPotionPurchasePopupView : TemplateAssetView<RaidBoss>
{
	public DarkenButton button;
	public TextMeshProUGUI energyText;

	public override void Setup(RaidBoss model, AssetLoader loader, List<string> withTemplates)
	{
		base.Setup(model, loader, withTemplates);
		if (energyText != null)
		{
			DORTATIA.Profile.Currency energy = ProfileManager.Player.Currencies[model.RaidBossActivity.BattleEnergyId];
			energyText.text = string.Format("{0}: {1:N0}", energy.ConfigCurrency.Display, energy.Amount);
		}
	}
}
