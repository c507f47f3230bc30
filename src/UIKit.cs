using UnityEngine;

/// <summary>
/// Sits on a UI scene's root and names the camera its canvas is drawn with, by which screen
/// positions and the canvas's world positions convert into each other.
/// </summary>
public class UIKit : MonoBehaviour
{
	public Camera uiCamera;
}
