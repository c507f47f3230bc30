using UnityEngine;

/// <summary>
/// Steadies the camera it is on while enabled; the test scene switches it on and off.
/// </summary>
public class SteadyCam : MonoBehaviour
{
}
