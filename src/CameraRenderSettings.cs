using UnityEngine;

/// <summary>
/// The render settings of one battle camera; the dolly's rack focus sets how far the focus has
/// been pulled.
/// </summary>
public class CameraRenderSettings : MonoBehaviour
{
	public float rackFocus;
}
