/*
 * Holds the pause menu's options and declares it as a modal scene with no chrome or navigation
 * bar.
 */
using System;

public class PauseMenuModalModel : SceneModel
{
    public override Scene scene { get { return Scene.PauseMenuModal; } }
    public override global::BackgroundLayout BackgroundLayout { get { return default(global::BackgroundLayout); } }
    public override global::ChromeLayout ChromeLayout { get { return global::ChromeLayout.None; } }
    public override global::NavigationBarLayout NavigationBarLayout { get { return global::NavigationBarLayout.None; } }

    /// <summary>
    /// When true, the appear tween is skipped.
    /// </summary>
    public bool instant;
    public Action OnQuitButtonPressed;
}
