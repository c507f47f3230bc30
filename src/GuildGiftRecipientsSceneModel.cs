/*
 * Holds the gift being shared, how many of it to give, a copy of the guild and its member list for
 * the recipients scene. It can queue a guild members request when it is built. The controller
 * waits for that request to finish and then calls ParseResponsePayload to swap in the server's
 * member list.
 */
using UnityEngine;
using DORTATIA;
using DORTATIA.Protocol;
using DORTATIA.Protocol.Guild;
using DORTATIA.Config;
using DORTATIA.Profile;
using System.Collections.Generic;

public class GuildGiftRecipientsSceneModel : SceneModel
{
	#region Model
	public ThriftServer.Response<GuildMembersListResponse> response { get; protected set; }
	public Gift gift;
	public int amount;
	public GuildInfo guildInfo;
	public SocialBasicInfo leader;
	public List<SocialBasicInfo> guildMembers;

	/// <summary>
	/// The guild info is copied, but the member list is kept as passed in. When fetch is true, the
	/// list is replaced once the member request finishes.
	/// </summary>
	public GuildGiftRecipientsSceneModel(GuildInfo info, List<SocialBasicInfo> members, string giftConfigId, int giftAmount, bool fetch = true)
	{
		guildInfo = info.CopySelf();
		guildMembers = members;
		amount = giftAmount;
		gift = ConfigManager.Data.Gifts[giftConfigId];
		if (fetch)
		{
			ReloadMembers();
		}
	}

	#region SceneModel
	public override Scene scene
	{
		get { return Scene.GuildGiftRecipients; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return global::BackgroundLayout.SingleColor(Color.black); }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return global::NavigationBarLayout.TitleOnly; }
	}

	public override string NavigationBarContext
	{
		get { return "GUILD_GIFT_RECIPIENTS"; }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return global::ChromeLayout.NavigationBar; }
	}

	public override string analyticsDetails
	{
		get
		{
			return (gift != null) ? gift.GiftId : string.Empty;
		}
	}
	#endregion
	#endregion

	#region Server
	/// <summary>
	/// Takes the guild and a fresh copy of its member list from the local profile. A null list
	/// becomes an empty list.
	/// </summary>
	public void ReloadYourGuildInfo()
	{
		Player player = ProfileManager.Player;
		guildInfo = player.GuildInfo.CopySelf();
		guildMembers = (player.GuildMembers != null) ? new List<SocialBasicInfo>(player.GuildMembers) : new List<SocialBasicInfo>();
	}

	public void ReloadMembers()
	{
		DORTATIA.Protocol.Guild.GuildMembersListRequest payload = new GuildMembersListRequest(guildInfo.GuildId);

		ThriftServer.Request request = new ThriftServer.Request
		{
			url = "guild/members",
			payload = payload,
		};

		response = Singleton<ThriftServer>.instance.QueueRequest<GuildMembersListResponse>(request);
	}

	/// <summary>
	/// Finds the first member of the configured leader type. Response is cleared afterwards, so the
	/// controller's wait-and-parse step runs only once.
	/// </summary>
	public void ParseResponsePayload()
	{
		guildMembers = response.payload.Members;
		guildInfo.MemberCount = guildMembers.Count;

		GuildMemberType leaderType = ConfigManager.Data.GuildSettings.GuildLeaderType;
		foreach (var member in guildMembers)
		{
			if (member.GuildBasicInfo != null && member.GuildBasicInfo.MemberType == leaderType)
			{
				leader = member;
				break;
			}
		}

		response = null;
	}
	#endregion
}
