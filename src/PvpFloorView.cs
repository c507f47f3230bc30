using System.Collections.Generic;
using TMPro;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// One floor of the pvp tower: its name, and whether the player has cleared it, stands on it or
/// has yet to reach it, by its DisplayOrder against the floor of activityInfo.
/// </summary>
public class PvpFloorView : TemplateAssetView<PvpFloor>
{
    public TextMeshProUGUI displayText;
    public TextMeshProUGUI stateText;

    /// <summary>
    /// The info the floor is shown against; set before each Setup.
    /// </summary>
    public PvpActivityInfo activityInfo { get; set; }

    PvpFloor floor;

    public static LocalizedString FLOOR_CLEARED = LocalizedString.Create("FLOOR_CLEARED", "Cleared");
    public static LocalizedString FLOOR_CURRENT = LocalizedString.Create("FLOOR_CURRENT", "Current");
    public static LocalizedString FLOOR_LOCKED = LocalizedString.Create("FLOOR_LOCKED", "Locked");

    public override void Setup(PvpFloor model, AssetLoader loader, List<string> withTemplates)
    {
        floor = model;
        base.Setup(model, loader, withTemplates);

        displayText.text = floor.Display;
        PvpFloor current = activityInfo != null ? activityInfo.Floor : null;
        if (current == null || floor.DisplayOrder > current.DisplayOrder)
        {
            stateText.text = FLOOR_LOCKED;
        }
        else if (floor.DisplayOrder < current.DisplayOrder)
        {
            stateText.text = FLOOR_CLEARED;
        }
        else
        {
            stateText.text = FLOOR_CURRENT;
        }
    }
}
