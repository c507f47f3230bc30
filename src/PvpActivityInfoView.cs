using System.Collections.Generic;
using TMPro;
using UnityEngine;
using DORTATIA.Profile;

/// <summary>
/// Where the player stands in a pvp activity: the tower and floor of the info.
/// </summary>
public class PvpActivityInfoView : MonoBehaviour
{
    public TextMeshProUGUI towerText;
    public TextMeshProUGUI floorText;

    public void Setup(PvpActivityInfo info, AssetLoader loader, List<string> withTemplates)
    {
        towerText.text = info.Tower.Display;
        floorText.text = info.Floor.Display;
    }
}
