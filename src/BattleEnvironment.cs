using UnityEngine;

/// <summary>
/// A battle environment prefab: the scenery and the camera path through it, one point per wave
/// segment, with the walk animation and acceleration curve of each segment (either may be left
/// out, and the dolly keeps its own).
/// </summary>
public class BattleEnvironment : MonoBehaviour
{
	public Transform[] cameraPath = new Transform[0];
	public AnimationClip[] cameraWalks = new AnimationClip[0];
	public AnimationCurve[] cameraAccels = new AnimationCurve[0];
}
