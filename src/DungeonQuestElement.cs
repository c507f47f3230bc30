using UnityEngine;
using System.Collections.Generic;
using DORTATIA;
using DORTATIA.Config;

/// <summary>
/// Represents an dynamic element of a dungeon quest cell.
/// </summary>
/// <remarks>
/// This component is added to any gameObject that should know about the current dungeon quest cell that is showing.  It is found
/// on an object and then given the an appropriate dungeon quest  for that position.  The overrides do nothing by default but, by implementing the methods,
/// the named elements can become informed and responsive.
/// </remarks>
/// 
public abstract class DungeonQuestElement : MonoBehaviour
{

    /// <summary>
    /// Gather pass, which does nothing by default. In Setup, textCache is shared by all elements of
    /// one cell for one refresh, and the first element to fill it decides its contents.
    /// </summary>
    public virtual void AssetsForDungeonQuest(DungeonQuest dungeon, AssetLoader loader) { }

    /// <summary>
    /// Setups up the described DungeonQuestElement.
    /// </summary>
    /// <param name="dungeon">Dungeon data structure shown by the cell</param>
    /// <param name="loader">Loads async assets</param>
    /// <param name="textCache">Shared text arguments which can be used to pass text to elements of multiple gameobjects and avoid copying expensive string replacement</param>
    public abstract void Setup(DungeonQuest dungeon, AssetLoader loader, List<object> textCache);
}
