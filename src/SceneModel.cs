using UnityEngine;

/// <summary>
/// What a scene or modal is pushed with: which scene to load, the chrome, background and navigation
/// bar it shows, and the data its controller reads.
/// </summary>
public abstract class SceneModel
{
	public abstract Scene scene { get; }
	public abstract BackgroundLayout BackgroundLayout { get; }
	public abstract ChromeLayout ChromeLayout { get; }
	public abstract NavigationBarLayout NavigationBarLayout { get; }

	/// <summary>
	/// Title context handed to the navigation bar; empty by default.
	/// </summary>
	public virtual string NavigationBarContext
	{
		get { return string.Empty; }
	}

	public virtual string analyticsDetails
	{
		get { return string.Empty; }
	}

	/// <summary>
	/// A record whose model has this set is dropped from the navigation stack once a scene is pushed
	/// over it, so going back skips it.
	/// </summary>
	public bool removeFromStack;

	/// <summary>
	/// Where the scene's table was scrolled to (1 = top), kept so that coming back restores it.
	/// </summary>
	public float verticalNormalizedPosition = 1f;

	/// <summary>
	/// Logged when the scene is pushed. Screens with their own screen-view event override this.
	/// </summary>
	public virtual void LogAnalyticsScreenView(string screenNameSuffix = null)
	{
		Debug.Log(string.Format("ScreenView: {0}{1} ({2})", scene, screenNameSuffix, analyticsDetails));
	}
}
