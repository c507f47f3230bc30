/*
 * Holds the create/edit scene's state: the working GuildInfo, the mode flag, the navigation and
 * chrome layout picked for that mode, and the last display name and tag the server rejected. The
 * controller writes form values and picker choices into guildInfo and reads the rejected values
 * during validation.
 */
using System;
using System.Collections.Generic;
using DORTATIA;
using DORTATIA.Profile;
using GuildLeaderboard = DORTATIA.Profile.GuildLeaderboard;
using DORTATIA.Config;

public class GuildCreateEditSceneModel : SceneModel {
	/// <summary>
	/// Set by the controller when the server rejects a name or tag, and compared with the trimmed
	/// field text; empty means nothing was rejected.
	/// </summary>
	public string lastUsedInvalidDisplay = string.Empty;
	public string lastUsedInvalidTag = string.Empty;

	private NavigationBarLayout navBarLayout;
	private string navBarContext;
	private ChromeLayout chromeLayout;

	public GuildCreateEditSceneModel(GuildInfo info, bool isCreate = false) {
		if (info == null) {
			GuildSettings guildSettings = ConfigManager.Data.GuildSettings;
			List<GuildJoinTypeDisplay> joinTypeDisplays = new List<GuildJoinTypeDisplay>(ConfigManager.Data.GuildJoinTypeDisplays.Values);
			joinTypeDisplays.Sort(delegate(GuildJoinTypeDisplay x, GuildJoinTypeDisplay y) { return x.DisplayOrder.CompareTo(y.DisplayOrder); });
			// With no existing guild, the join type with the lowest DisplayOrder becomes the
			// default, alongside the configured no-emblem id and default frame.
			GuildJoinType guildJoinType = joinTypeDisplays[0].GuildJoinType;

			guildInfo = new GuildInfo(string.Empty, null, string.Empty, string.Empty, string.Empty, guildJoinType, 0, string.Empty, guildSettings.NoEmblemId, guildSettings.DefaultFrameAssetId, new Dictionary<string, GuildLeaderboard>());
		}
		else {
			guildInfo = info.CopySelf();
		}
		this.isCreate = isCreate;

		// Create mode uses the segmented search/create bar; edit mode uses a title-only navigation
		// bar.
		if (isCreate) {
			navBarLayout = NavigationBarLayout.SegmentedBar;
			navBarContext = "SEARCH_CREATE";
			chromeLayout = ChromeLayout.SegmentedBar;
		}
		else {
			navBarLayout = NavigationBarLayout.TitleOnly;
			navBarContext = "GUILD_EDIT";
			chromeLayout = ChromeLayout.NavigationBar;
		}
	}

	public override Scene scene {
		get	{ return Scene.GuildCreateEdit; }
	}

	public override BackgroundLayout BackgroundLayout {
		get	{ return BackgroundLayout.CircleDarkTileLayout(); }
	}

	public override NavigationBarLayout NavigationBarLayout {
		get { return navBarLayout;}
	}

	public override string NavigationBarContext {
		get	{ return navBarContext; }
	}

	public override ChromeLayout ChromeLayout { 
		get { return chromeLayout; } 
	}

	/// <summary>
	/// Reports the guild id, or an empty string when there is no guild info.
	/// </summary>
	public override string analyticsDetails {
		get { return (guildInfo != null) ? guildInfo.GuildId : string.Empty; }
	}

	public GuildInfo guildInfo { get; private set; }

	public bool isCreate { get; private set; }
}
