/*
 * Describes the ally mission preparation scene. It carries the chosen ally and mission id, and
 * fixes the scene's dark tiled background, navigation bar chrome and title context key.
 */
using DORTATIA.Profile;

public class AllyMissionPrepModel : SceneModel {
	public SocialBasicInfo ally;
	public string allyMissionId;

	public override Scene scene {
		get { return Scene.AllyMissionPrep; }
	}

	public override BackgroundLayout BackgroundLayout {
		get { return BackgroundLayout.CircleDarkTileLayout(); }
	}

	public override ChromeLayout ChromeLayout {
		get { return ChromeLayout.NavigationBar; }
	}

	public override NavigationBarLayout NavigationBarLayout {
		get { return NavigationBarLayout.TitleAndSubtitle; }
	}

	public override string NavigationBarContext {
		get { return "ALLYMISSIONPREP"; }
	}

	public override string analyticsDetails {
		get {
			// Joins the mission id and the ally's gamer id with an underscore, e.g. "m1" and "g7"
			// give "m1_g7"; ally must be set before this is read.
			return string.Format ("{0}_{1}", allyMissionId, ally.GamerId);
		}
	}
}
