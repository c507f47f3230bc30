/*
 * Scene model for the guild friend invite screen, fixing its scene id, background, chrome and
 * title-only navigation bar, and carrying the sort spec the controller keeps between visits.
 */
using DORTATIA;

public class GuildInviteFriendModel : SceneModel {
	public CardFilterSpec heroSortSpec;
	/// <summary>
	/// When set, the next ControllerDidDisappear keeps the sort spec and clears this flag.
	/// </summary>
	public bool keepHeroSortSpecOnDismiss;
	
	public override Scene scene {
		get { return global::Scene.GuildInviteFriend; }
	}

	public override BackgroundLayout BackgroundLayout {
		get { return global::BackgroundLayout.CircleDarkTileLayout(); }
	}

	public override ChromeLayout ChromeLayout {
		get { return global::ChromeLayout.NavigationBarPlayerInfo; }
	}

	public override NavigationBarLayout NavigationBarLayout {
		get { return global::NavigationBarLayout.TitleOnly; }
	}

	public override string NavigationBarContext {
		get { return "GUILDINVITEFRIEND_SELECT"; }
	}

	public override string analyticsDetails {
		// The guild id for analytics when the player is in a guild, and empty otherwise.
		get { return ProfileManager.Player.InGuild ? ProfileManager.Player.GuildInfo.GuildId : string.Empty; }
	}
}
