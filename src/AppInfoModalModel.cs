/// <summary>
/// Describes the app info modal, which has no chrome or navigation bar and uses the default
/// background layout value.
/// </summary>
public class AppInfoModalModel : SceneModel {
    public override Scene scene {
        get { return Scene.AppInfoModal; }
    }

    public override BackgroundLayout BackgroundLayout {
        get { return default(BackgroundLayout); }
    }

    public override ChromeLayout ChromeLayout {
        get { return global::ChromeLayout.None; }
    }

    public override NavigationBarLayout NavigationBarLayout {
        get { return global::NavigationBarLayout.None; }
    }
}
