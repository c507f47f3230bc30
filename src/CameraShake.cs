/*
 * After the configured delay, finds the battle camera mount by object name and asks it to shake
 * with this amount and duration.
 */
using System.Collections;
using UnityEngine;

public class CameraShake : MonoBehaviour
{
	public float delay = 0.0f;
	public float amount = 1.0f;
	public float duration = 0.1f;

	private IEnumerator Start()
	{
		yield return new WaitForSeconds(delay);
		BattleCameraMount cameraMount = GameObject.Find("BattleCameraMount").GetComponent<BattleCameraMount>();
		if (cameraMount)
		{
			cameraMount.Shake(amount, duration);
		}
	}
}
