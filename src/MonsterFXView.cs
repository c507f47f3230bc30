using UnityEngine;

/// <summary>
/// An enemy's effects prefab (the battle preloads one per enemy).
/// </summary>
public class MonsterFXView : MonoBehaviour
{
}
