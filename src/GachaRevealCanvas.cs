using UnityEngine;

/// <summary>
/// Marks the part of a gacha reveal effect drawn on the UI layer: the results screen moves each one
/// under its UI effects group when the effect is spawned.
/// </summary>
public class GachaRevealCanvas : MonoBehaviour
{
}
