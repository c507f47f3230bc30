/*
 * Holds the state for the guild war player list scene: the match details object, which side to
 * show, an equip helper and, optionally, a pending match-details server response. GoToCurrentMatch
 * is the entry point for a live match. It builds one details object, hands that same object to the
 * guild war polling module, queues a details request and returns a model set to show the
 * opponents' side. ContextString combines the side with the match details and feeds both the
 * navigation bar context and the analytics details.
 */
using UnityEngine;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.GuildWar;

public class GuildWarPlayerListModel : SceneModel
{
	/// <summary>
	/// Null unless the caller supplies a fetch response; GoToCurrentMatch passes the request it
	/// just queued.
	/// </summary>
	public ThriftServer.Response<GuildWarMatchDetailsResponse> detailsResponse;
	public GuildWarMatchDetails matchDetails;
	public ScrollEquipUtil scrollUtil;

	public GuildWarPlayerListModel(GuildWarMatchDetails detailsHolder, GuildWarMatch.Side targetSide, ScrollEquipUtil util, bool currentMatch = false, ThriftServer.Response<GuildWarMatchDetailsResponse> fetchResponse = null)
	{
		this.matchDetails = detailsHolder;
		this.DisplaySide = targetSide;
		this.detailsResponse = fetchResponse;
		IsShowingCurrentMatch = currentMatch;
		this.scrollUtil = util;
	}

	public override Scene scene
	{
		get { return Scene.GuildWarPlayerList; }
	}

	public override BackgroundLayout BackgroundLayout
	{
		get { return global::BackgroundLayout.CircleDarkTileLayout(); }
	}

	public override ChromeLayout ChromeLayout
	{
		get { return global::ChromeLayout.NavigationBar; }
	}

	public override NavigationBarLayout NavigationBarLayout
	{
		get { return global::NavigationBarLayout.TitleOnly; }
	}

	public override string NavigationBarContext
	{
		get { return string.Format("{0}_{1}", scene.ToString(), ContextString); }
	}

	public override string analyticsDetails
	{
		get { return ContextString; }
	}

	public string ContextString
	{
		// With match details the value is the side name, an underscore and the details' own
		// context, for example "Theirs_" followed by that context; without details it is just the
		// side name.
		get { return matchDetails != null? string.Format("{0}_{1}", DisplaySide.ToString(), matchDetails.ContextString) : DisplaySide.ToString(); }
	}

	public GuildWarMatch.Side DisplaySide
	{
		get;
		private set;
	}

	public bool IsShowingCurrentMatch
	{
		get; private set;
	}

	public static GuildWarPlayerListModel GoToCurrentMatch(GuildWarMatch match)
	{
		GuildWarMatchDetails detailsHolder = new GuildWarMatchDetails(match.MatchId, match.ActivityId);
		GuildWarMatchPoll pollingModule = Singleton<PollingManager>.instance.GetPollingModule<GuildWarMatchPoll>(PollingManager.Module.GuildWarMatch);
		// The polling module and the returned model share this one details object, so updates from
		// polling reach the model.
		pollingModule.SetPollingMatch(detailsHolder);

		GuildWarMatchDetailsRequest request = new GuildWarMatchDetailsRequest(match.MatchId);
		ThriftServer.Request thriftRequest = new ThriftServer.Request();
		thriftRequest.url = "guildwar/matchdetails";
		thriftRequest.payload = request;

		var response = Singleton<ThriftServer>.instance.QueueRequest<GuildWarMatchDetailsResponse>(thriftRequest);

		// The activity config and the player's profile are used to build the equip helper for this
		// match.
		GuildWarActivity activityConfig = ConfigManager.Data.GuildWarActivities[match.ActivityId];
		// A live match always opens on the opponents' side, with the current-match flag set.
		return new GuildWarPlayerListModel(detailsHolder, GuildWarMatch.Side.Theirs, new ScrollEquipUtil(ProfileManager.Player, activityConfig), true, response);
	}

	public override void LogAnalyticsScreenView(string screenNameSuffix = null)
	{
		string screenName = this.scene.ToString();

		// Reports the scene name and ContextString together with the match details.
		Singleton<Analytics>.instance.ScreenViewGuildWarMatch(matchDetails, screenName, this.analyticsDetails, string.Empty);
	}
}
