/*
 * Describes the debug screen: the DebugScreen scene, a circular charcoal tile background,
 * title-only chrome and navigation bar, and the navigation label DEBUG.
 */
using UnityEngine;

public class DebugSceneModel : SceneModel
{
	public DebugSceneModel()
	{
	}

	public override Scene scene
	{
		get { return Scene.DebugScreen; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return global::BackgroundLayout.CircleCharcoalTileLayout(); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.TitleOnlyCharcoal; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return global::NavigationBarLayout.TitleOnly; }
	}

	public override string NavigationBarContext
	{
		get { return "DEBUG"; }
	}

}
