using UnityEngine;

using System.Collections.Generic;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// The model of the guild details scene: the guild shown, the members known so far and whether
/// it was opened from an invite.
/// </summary>
public class GuildDetailsSceneModel : SceneModel
{
	public GuildInfo guildInfo;
	public List<SocialBasicInfo> members;
	public bool fromInvite;

	public GuildDetailsSceneModel(GuildInfo guildInfo, List<SocialBasicInfo> members, bool fromInvite)
	{
		this.guildInfo = guildInfo;
		this.members = members;
		this.fromInvite = fromInvite;
	}

	/// <summary>
	/// Details of a guild the player looks at from outside (a search result or suggestion).
	/// </summary>
	public static GuildDetailsSceneModel ViewPublicGuild(GuildInfo guildInfo, List<SocialBasicInfo> members, bool fromInvite)
	{
		return new GuildDetailsSceneModel(guildInfo, members, fromInvite);
	}

	public override Scene scene
	{
		get { return Scene.GuildDetails; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return BackgroundLayout.CircleDarkTileLayout(); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.NavigationBar; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return NavigationBarLayout.TitleOnly; }
	}

	public override string analyticsDetails
	{
		get { return guildInfo != null ? guildInfo.GuildId : string.Empty; }
	}
}
