/*
 * Scene model for the tutorial animatic modal, with no background, chrome or navigation bar.
 */
using UnityEngine;
using DORTATIA;

public class TutorialAnimaticModalModel : SceneModel
{
    public string animaticGroupID;
    /// <summary>
    /// The current page. The controller's Next and Back change it in place.
    /// </summary>
    public int animaticIndex;

    public override Scene scene
    {
        get { return Scene.TutorialAnimaticModal; }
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
        // Analytics report which animatic group was opened.
        get { return animaticGroupID; }
    }
}
