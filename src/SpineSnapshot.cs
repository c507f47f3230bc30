using UnityEngine;

/// <summary>
/// Draws a Spine character through its own camera into a texture, once or every frame. The card
/// renderer places the character by the snapshot camera's position and the size of the last
/// snapshot.
/// </summary>
public class SpineSnapshot : MonoBehaviour
{
    public Camera snapshotCamera;
    public bool snapshotEveryFrame { get; set; }

    /// <summary>
    /// The world size the last snapshot covered.
    /// </summary>
    public Vector3 lastSize;
}
