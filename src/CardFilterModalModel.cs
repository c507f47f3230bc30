/*
 * Describes the card filter modal scene, carrying a filter spec, a callback that takes a
 * CardFilterSpec, and a title, with no chrome or navigation bar shown.
 */
using UnityEngine;
using System;

public class CardFilterModalModel : SceneModel {
	public CardFilterSpec filterSpec;
	public Action<CardFilterSpec> filterCallback;
	public string title;

	public CardFilterModalModel () {}

	public override Scene scene {
		get { return Scene.CardFilterModal; }
	}

	public override BackgroundLayout BackgroundLayout {
		// Returns the type's default value rather than a named layout.
		get { return default(BackgroundLayout); }
	}

	public override ChromeLayout ChromeLayout {
		get { return ChromeLayout.None; }
	}

	public override NavigationBarLayout NavigationBarLayout {
		get { return NavigationBarLayout.None; }
	}

	/// <summary>
	/// Stores the origin scene name and info, readable later through the properties below, then
	/// reports the navigation to Analytics.
	/// </summary>
	public void AnalyticsLogNavigateButtonPress(Scene fromScene, string fromInfo) {
		analyticsFromSceneName = fromScene.ToString();
		analyticsFromInfo = fromInfo;
		Analytics.instance.NavigationButtonPress (analyticsFromSceneName, analyticsFromInfo, Scene.CardFilterModal.ToString (), null);
	}
	public string analyticsFromSceneName { get; private set; }
	public string analyticsFromInfo{ get; private set; }
}
