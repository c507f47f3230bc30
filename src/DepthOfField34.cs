using UnityEngine;

/// <summary>
/// The depth-of-field image effect on a battle camera; the dolly removes it where the quality
/// settings turn depth of field off.
/// </summary>
public class DepthOfField34 : MonoBehaviour
{
}
