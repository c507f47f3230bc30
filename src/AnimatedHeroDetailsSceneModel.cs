/*
 * Describes the animated hero details scene. It holds the hero the controller shows, and returns a
 * dark tiled background, a title-and-subtitle navigation bar and its bar context key.
 */
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;

public class AnimatedHeroDetailsSceneModel : SceneModel {
	public DORTATIA.Profile.Hero hero;

	public override Scene scene {
		get { return Scene.AnimatedHeroDetails; }
	}
	public override BackgroundLayout BackgroundLayout {
		get { return global::BackgroundLayout.CircleDarkTileLayout(); }
    }

    public override NavigationBarLayout NavigationBarLayout {
        get { return global::NavigationBarLayout.TitleAndSubtitle; }
    }

    public override string NavigationBarContext {
		get { return "ANIMATED_HERO_DETAILS"; }
	}

    public override ChromeLayout ChromeLayout {
		get { return global::ChromeLayout.NavigationBar; }
	}
}
