using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;
using DORTATIA;
using System.Collections.Generic;

/// <summary>
/// Dungeon quest element tied to gacha offer availability.
/// </summary>
public class DungeonQuestGachaOffer : DungeonQuestElement
{

    //show if a step up offer is available
    public Boolean EnableIfGachaAvailable = true;

    /// <summary>
    /// Setup leaves this object as it is.
    /// </summary>
    public override void Setup(DORTATIA.Config.DungeonQuest dungeon, AssetLoader loader, List<object> textCache)
    {
    }
}
