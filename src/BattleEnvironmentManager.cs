using UnityEngine;

/// <summary>
/// Holds the battle's environment and answers where the camera stands along its path: progress
/// p lies between path point floor(p) and the next one.
/// </summary>
public class BattleEnvironmentManager : MonoBehaviour
{
	public BattleEnvironment environment;
	public CameraRenderSettings[] renderSettings = new CameraRenderSettings[0];

	/// <summary>
	/// Puts the mission's environment in place (a copy of the loaded prefab, under this object)
	/// with the scene's camera settings.
	/// </summary>
	public void Configure(CameraRenderSettings[] renderSettings, BattleEnvironment environment)
	{
		this.renderSettings = renderSettings;
		if (environment != null)
		{
			this.environment = Instantiate(environment, transform);
		}
	}

	Transform[] path
	{
		get { return environment != null ? environment.cameraPath : new Transform[0]; }
	}

	public Vector3 GetCameraPositionAt(float progress)
	{
		if (path.Length == 0)
		{
			return transform.position;
		}
		int index = Mathf.Clamp(Mathf.FloorToInt(progress), 0, path.Length - 1);
		int next = Mathf.Min(index + 1, path.Length - 1);
		return Vector3.Lerp(path[index].position, path[next].position, Mathf.Clamp01(progress - index));
	}

	public void GetCameraRotationAt(Transform target, float progress)
	{
		if (path.Length == 0)
		{
			return;
		}
		int index = Mathf.Clamp(Mathf.FloorToInt(progress), 0, path.Length - 1);
		int next = Mathf.Min(index + 1, path.Length - 1);
		target.rotation = Quaternion.Lerp(path[index].rotation, path[next].rotation, Mathf.Clamp01(progress - index));
	}

	public AnimationClip GetCameraWalkAt(float progress)
	{
		int index = Mathf.FloorToInt(progress);
		return environment != null && index >= 0 && index < environment.cameraWalks.Length ? environment.cameraWalks[index] : null;
	}

	public AnimationCurve GetCameraAccelAt(float progress)
	{
		int index = Mathf.FloorToInt(progress);
		return environment != null && index >= 0 && index < environment.cameraAccels.Length ? environment.cameraAccels[index] : null;
	}
}
