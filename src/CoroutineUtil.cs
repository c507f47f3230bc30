using System.Collections;
using UnityEngine;

/// <summary>
/// Coroutine helpers.
/// </summary>
public static class CoroutineUtil
{
	/// <summary>
	/// Waits the given seconds of scaled time, counted from the first step.
	/// </summary>
	public static IEnumerator WaitForSeconds(float seconds)
	{
		float start = Time.time;
		while (Time.time - start < seconds)
		{
			yield return null;
		}
	}
}
