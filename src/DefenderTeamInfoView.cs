using System.Collections.Generic;
using TMPro;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.Pvp;
using Hero = DORTATIA.Profile.Hero;
using Relic = DORTATIA.Profile.Relic;

/// <summary>
/// A defender team's power: the defensive power of its heroes with its relics, shown with
/// customPowerFormatString ({0} when unset).
/// </summary>
public class DefenderTeamInfoView : TemplateAssetView<DefenderTeamInfo>
{
    public TextMeshProUGUI powerText;

    /// <summary>
    /// The activity the team defends (a pvp tower or a guild war); set before Setup.
    /// </summary>
    public IPvpActivity activity { get; set; }
    public string customPowerFormatString { get; set; }

    public override void Setup(DefenderTeamInfo model, AssetLoader loader, List<string> withTemplates)
    {
        base.Setup(model, loader, withTemplates);

        List<Relic> relics = model.AsNonNullRelics;
        int power = 0;
        foreach (Hero hero in model.AsNonNullHeroes)
        {
            power += hero.DefensivePower(relics);
        }
        string format = string.IsNullOrEmpty(customPowerFormatString) ? "{0}" : customPowerFormatString;
        powerText.text = Util.Format(format, power);
    }
}
