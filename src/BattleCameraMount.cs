using UnityEngine;

/// <summary>
/// The mount the battle cameras hang from (the scene object "BattleCameraMount"). A shake jolts it
/// around its rest position for a while, fading out, and then puts it back.
/// </summary>
public class BattleCameraMount : MonoBehaviour
{
	private Vector3 restPosition;
	private float shakeAmount;
	private float shakeDuration;
	private float shakeTimeLeft;

	/// <summary>
	/// Shakes the mount by up to amount units for duration seconds; a new shake replaces one
	/// still running.
	/// </summary>
	public void Shake(float amount, float duration)
	{
		if (shakeTimeLeft <= 0f)
		{
			restPosition = transform.localPosition;
		}
		shakeAmount = amount;
		shakeDuration = Mathf.Max(duration, 0.0001f);
		shakeTimeLeft = duration;
	}

	void LateUpdate()
	{
		if (shakeTimeLeft <= 0f)
		{
			return;
		}
		shakeTimeLeft -= Time.deltaTime;
		if (shakeTimeLeft <= 0f)
		{
			transform.localPosition = restPosition;
			return;
		}
		float strength = shakeAmount * (shakeTimeLeft / shakeDuration);
		transform.localPosition = restPosition + new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f)) * strength;
	}
}
