using System.Collections.Generic;
using TMPro;
using DORTATIA.Config;

/// <summary>
/// A pvp activity's widget or banner: its name, with the activity's templates filled in.
/// </summary>
public class PvpActivityView : TemplateAssetView<PvpActivity>
{
    public TextMeshProUGUI displayText;

    public override void Setup(PvpActivity model, AssetLoader loader, List<string> withTemplates)
    {
        base.Setup(model, loader, withTemplates);
        displayText.text = model.Display;
    }
}
