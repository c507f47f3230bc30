using UnityEngine;

/// <summary>
/// Marks a skill FX prefab that plays on the board gems (a skill's FX prefab is the first of its
/// prefabs holding one).
/// </summary>
public class BoardGemFX : MonoBehaviour
{
}
