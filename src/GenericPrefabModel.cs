using System;
using UnityEngine;

/// <summary>
/// A modal that shows a prefab inside the standard popup frame: a title, the prefab (configured by
/// configureCB with userInfo once made) and the paddings around it. The name given identifies the
/// modal in analytics.
/// </summary>
public class GenericPrefabModel : SceneModel
{
	public readonly string name;

	public string title { get; set; }
	public GameObject prefab { get; set; }
	public object userInfo { get; set; }
	public Action<GameObject, object> configureCB { get; set; }
	public float overridePopupWidth { get; set; }
	public float middlePaddingHeightMinimum { get; set; }
	public float middlePaddingHeightPreferred { get; set; }
	public float bottomPaddingHeightMinimum { get; set; }
	public float bottomPaddingHeightPreferred { get; set; }
	public bool closeButtonOverrideCanvas { get; set; }
	public int closeButtonSortingOrder { get; set; }

	public GenericPrefabModel(string name)
	{
		this.name = name;
	}

	public override Scene scene
	{
		get { return Scene.GenericPrefabModal; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return new BackgroundLayout(); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.None; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return NavigationBarLayout.None; }
	}

	public override string analyticsDetails
	{
		get { return name; }
	}

	/// <summary>
	/// Logs the navigation from the given scene to this modal.
	/// </summary>
	public void AnalyticsLogNavigateButtonPress(Scene fromScene, string fromInfo)
	{
		Analytics.instance.NavigationButtonPress(fromScene.ToString(), fromInfo, Scene.GenericPrefabModal.ToString(), name);
	}
}
