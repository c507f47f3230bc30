/*
 * Shows the end-of-season guild war results. SetupAssetDependencies queues banner sprites for the
 * league ribbons. It finds your guild's row and builds two guild-info objects from the player's
 * guild that differ in frame: this season's reward frame and the frame earned last season.
 * SetupLayout relies on those fields being set first. It fills the header, the fixed top rows,
 * your own row, both emblems and the final-position text, and hides the before/after comparison
 * when the leaderboard event is off or the guild has no leaderboard entry. Continue queues a
 * viewed-results request, blocks input until it finishes, then pops the scene.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using DORTATIA;
using DORTATIA.Config;

using DORTATIA.Profile;
using DORTATIA.Protocol.GuildWar;

public class GuildWarSeasonResultController : SceneController<GuildWarSeasonResultModel>
{
	/// <summary>
	/// Analytics labels passed to the two buttons' Setup calls.
	/// </summary>
	private const string kAnalyticsContinue = "continue";
	private const string kAnalyticsViewLeaderboard = "viewleaderboard";

	public GuildWarInfoView headerView;
	public DarkenButton leaderboardButton;
	public DarkenButton continueButton;
	public GuildLeaderboardPositionInfoView[] positionViews;
	public GuildInfoView emblemBefore;
	public GameObject arrow;
	public GuildInfoView emblemReward;
	public TextMeshProUGUI yourFinalPositionText;
	public GuildLeaderboardPositionInfoView yourPositionView;
	public TextMeshProUGUI elitePlayText;

	private string elitePlayTextFormat;
	private InputBlocker inputBlocker;

	private DORTATIA.Profile.GuildInfo seasonGuildInfo;
	private DORTATIA.Profile.GuildInfo previousGuildInfo;

	private DORTATIA.Protocol.Leaderboard.GuildLeaderboardPositionInfo yourInfo;

	/// <summary>
	/// Takes a display position and a total count; the ALT format below takes only the position.
	/// </summary>
	static DORTATIA.Config.LocalizedString GUILD_WAR_SEASON_RESULT_POSITION_FORMAT = DORTATIA.Config.LocalizedString.Create("GUILD_WAR_SEASON_RESULT_POSITION_FORMAT", "Final Position #{0:N0}/{1:N0}");
	static DORTATIA.Config.LocalizedString GUILD_WAR_SEASON_RESULT_POSITION_ALT_FORMAT = DORTATIA.Config.LocalizedString.Create("GUILD_WAR_SEASON_RESULT_POSITION_ALT_FORMAT", "Final Position #{0:N0}");

	public override SceneModel DebugSceneModel()
	{
		string debugActivity = DebugGuildWarData.GetFirstActiveGuildWarActivity();

		return new GuildWarSeasonResultModel(debugActivity, true);
	}

	#region Normal game load setup
	public override IEnumerator SetupAssetDependencies()
	{
		DORTATIA.Config.GuildLeaderboard leaderboard = ConfigManager.Data.GuildLeaderboards[model.guildWarActivity.GuildLeaderboardId];

		foreach (DORTATIA.Config.GuildLeaderboardLeague league in leaderboard.Leagues.Values)
		{
			foreach (DORTATIA.Config.GuildLeaderboardRibbon ribbon in league.Ribbons.Values)
			{
				// Ribbons with no banner asset are skipped, so only ribbons with a banner get a
				// sprite queued.
				if (!string.IsNullOrEmpty(ribbon.GuildWarBannerAssetId))
				{
					DORTATIA.Config.Asset guildWarBannerAsset = ConfigManager.Data.Assets[ribbon.GuildWarBannerAssetId];
					this.assetLoader.AddSync<Sprite>(guildWarBannerAsset);
				}
			}
		}

		// Leaves yourInfo null when the model found no position, which is -1, or when that key is
		// missing.
		model.guildWarInfo.Positions.TryGetValue(model.yourGuildPosition, out yourInfo);

		DORTATIA.Profile.Player profilePlayer = ProfileManager.Player;
		DORTATIA.Config.GuildSettings guildSettings = ConfigManager.Data.GuildSettings;

		//set up season image
		seasonGuildInfo = (profilePlayer.GuildInfo).CopySelf();
		string frameAssetId = guildSettings.DefaultFrameAssetId;
		// A negative position means the model did not find your guild in the results, so the
		// default frame stays.
		if (model.yourGuildPosition >= 0)
		{
			DORTATIA.Config.GuildLeaderboardRibbon ribbon = model.yourGuildLeague.RibbonForPosition(model.yourGuildPosition);

			// A ribbon with no reward frame also keeps the default frame.
			if (!string.IsNullOrEmpty(ribbon.RewardFrameAssetId))
			{
				frameAssetId = ribbon.RewardFrameAssetId;
			}
		}

		seasonGuildInfo.FrameAssetId = frameAssetId;

		//set up previous image
		previousGuildInfo = seasonGuildInfo.CopySelf();
		string prevFrameAssetId = guildSettings.DefaultFrameAssetId;

		DORTATIA.Profile.GuildWarInfo prev = model.guildWarInfo.PreviousGuildWarInfo;
		if (prev != null)
		{
			// Scans last season's results for this guild; -1 means it was not listed, so the
			// default frame is used.
			int position = -1;
			foreach (KeyValuePair<int, DORTATIA.Protocol.Leaderboard.GuildLeaderboardPositionInfo> pair in prev.Positions)
			{
				if (pair.Value.GuildInfo.GuildId.Equals(seasonGuildInfo.GuildId))
				{
					position = pair.Key;
					break;
				}
			}

			if (position >= 0)
			{
				DORTATIA.Config.GuildLeaderboard prevLeaderboard = ConfigManager.Data.GuildLeaderboards[prev.ConfigActivity.GuildLeaderboardId];
				// The league is chosen from the guild's current entry for the previous
				// leaderboard's id, not from last season's data.
				string leagueId = seasonGuildInfo.GuildLeaderboards[prevLeaderboard.LeaderboardId].GuildLeaderboardLeagueId;
				DORTATIA.Config.GuildLeaderboardLeague league = prevLeaderboard.Leagues[leagueId];

				DORTATIA.Config.GuildLeaderboardRibbon prevRibbon = league.RibbonForPosition(position);
				if (!string.IsNullOrEmpty(prevRibbon.RewardFrameAssetId))
				{
					prevFrameAssetId = prevRibbon.RewardFrameAssetId;
				}
			}
		}

		previousGuildInfo.FrameAssetId = prevFrameAssetId;

		yield break;
	}

	public override IEnumerator SetupLayout()
	{
		Singleton<AudioManager>.instance.PlayNonBattleMusic(false);

		headerView.Setup(model.guildWarInfo, this.assetLoader, emptyTemplates);

		DORTATIA.Config.GuildLeaderboard leaderboard = ConfigManager.Data.GuildLeaderboards[model.guildWarActivity.GuildLeaderboardId];

		DORTATIA.Profile.Player player = ProfileManager.Player;
		DORTATIA.Profile.GuildLeaderboard playerGuildLeaderboard = null;
		DORTATIA.Config.GuildLeaderboardLeague league = null;
		// When the player's guild has no entry for this leaderboard, league stays null and is
		// passed to every row as null.
		if (player.GuildInfo.GuildLeaderboards.TryGetValue(leaderboard.LeaderboardId, out playerGuildLeaderboard))
		{
			string leagueId = playerGuildLeaderboard.GuildLeaderboardLeagueId;
			league = model.guildLeaderboard.Leagues[leagueId];
		}

		for (int i = 0; i < positionViews.Length; ++i)
		{
			GuildLeaderboardPositionInfoView view = positionViews[i];

			DORTATIA.Protocol.Leaderboard.GuildLeaderboardPositionInfo info = null;
			// Row i shows result position i; a missing position yields null info, which
			// SetupGuildPositionItem turns into position -1.
			model.guildWarInfo.Positions.TryGetValue(i, out info);

			SetupGuildPositionItem(view, i, info, leaderboard, league);
		}

		SetupGuildPositionItem(yourPositionView, model.yourGuildPosition, yourInfo, leaderboard, league);

		emblemBefore.Setup(previousGuildInfo, this.assetLoader, emptyTemplates);
		emblemReward.Setup(seasonGuildInfo, this.assetLoader, emptyTemplates);

		DORTATIA.Profile.GuildLeaderboard profileGuildLeaderboard = null;
		if (seasonGuildInfo.GuildLeaderboards.TryGetValue(leaderboard.LeaderboardId, out profileGuildLeaderboard))
		{
			// Placement is zero-based, so 1 is added: placement 4 of 120 guilds shows "Final
			// Position #5/120".
			this.yourFinalPositionText.text = DORTATIA.Util.Format(GUILD_WAR_SEASON_RESULT_POSITION_FORMAT, profileGuildLeaderboard.YourGuildPlacement + 1, profileGuildLeaderboard.TotalGuilds);
		}
		else
		{
			this.yourFinalPositionText.text = DORTATIA.Util.Format(GUILD_WAR_SEASON_RESULT_POSITION_FORMAT, "--", "--");
		}

		// The label's authored text is read as the format before it is replaced by the formatted
		// value.
		elitePlayTextFormat = elitePlayText.text;
		int clampValue = model.guildWarActivity.MaxInitialGuildLeaderboardScore;
		elitePlayText.text = Util.Format(elitePlayTextFormat, clampValue);

		leaderboardButton.Setup(OnLeaderboardPressed, null, kAnalyticsViewLeaderboard);
		continueButton.Setup(OnContinuePressed, null, kAnalyticsContinue);

		EventInfo leaderboardEventInfo = UnlockUtils.GetEventInfo(leaderboard.EventIds, leaderboard.EventPhases, false);
		// In this case the emblem comparison and the leaderboard button are hidden. The text
		// switches to the position-only format taken from this war's results, and your row is set
		// up again from that entry. If the guild is not in the results, the text set above stays.
		if (leaderboardEventInfo == null || profileGuildLeaderboard == null)
		{
			this.emblemBefore.gameObject.SetActive(false);
			this.arrow.SetActive(false);
			this.leaderboardButton.gameObject.SetActive(false);

			foreach (KeyValuePair<int, DORTATIA.Protocol.Leaderboard.GuildLeaderboardPositionInfo> pair in model.guildWarInfo.Positions)
			{
				if (pair.Value.GuildInfo.GuildId.Equals(seasonGuildInfo.GuildId))
				{
					this.yourFinalPositionText.text = DORTATIA.Util.Format(GUILD_WAR_SEASON_RESULT_POSITION_ALT_FORMAT, pair.Key + 1);
					this.yourPositionView.Setup(pair.Value, this.assetLoader, emptyTemplates);
					break;
				}
			}
		}

		yield break;
	}

	private void SetupGuildPositionItem(GuildLeaderboardPositionInfoView obj, int position, DORTATIA.Protocol.Leaderboard.GuildLeaderboardPositionInfo info, DORTATIA.Config.GuildLeaderboard leaderboard, DORTATIA.Config.GuildLeaderboardLeague league)
	{
		// Rows without data get position -1.
		obj.position = (info != null) ? position : -1;
		obj.leaderboard = leaderboard;
		obj.league = league;
		obj.Setup(info, this.assetLoader, emptyTemplates);
	}
	#endregion

	#region Button events
	private void OnLeaderboardPressed(object param)
	{
		// Opens the leaderboard centred on your guild and tags it with this activity before
		// pushing it.
		GuildLeaderboardSceneModel leaderboardModel = GuildLeaderboardSceneModel.LeaderboardByGuild(model.guildLeaderboard.LeaderboardId, model.guildId);
		leaderboardModel.guildWarActivityId = model.guildWarActivity.GuildWarActivityId;
		Singleton<DORTATIA.SceneManager>.instance.PushScene(leaderboardModel, false);
	}

	private void OnContinuePressed(object param)
	{
		// Set before the request so the scene is marked for removal from the stack.
		model.removeFromStack = true;

		GuildWarSeasonViewedResultsRequest request = new GuildWarSeasonViewedResultsRequest(model.seasonActivityId);
		ThriftServer.Request thriftRequest = new ThriftServer.Request();
		thriftRequest.url = "guildwar/season/viewedresults";
		thriftRequest.payload = request;

		var response = Singleton<ThriftServer>.instance.QueueRequest<GuildWarSeasonViewedResultsResponse>(thriftRequest);

		StartCoroutine(OnContinuePressedCR(response));
	}

	private IEnumerator OnContinuePressedCR(ThriftServer.Response<GuildWarSeasonViewedResultsResponse> response)
	{
		// Input stays blocked until the request completes, so Continue cannot be pressed again.
		inputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();

		if (response != null)
		{
			WaitSpinner.Request spinner = Singleton<ChromeManager>.instance.RequestSpinner(2.0f, null);

			// Checks once per frame until the response reports done.
			while (!response.done)
			{
				yield return null;
			}

			Singleton<ChromeManager>.instance.SpinnerDone(spinner);
		}

		Singleton<BlockableEventSystem>.instance.ClearInputBlocker(inputBlocker);
		inputBlocker = null;

		// The response contents are not inspected; the scene is popped once the request is done.
		Singleton<DORTATIA.SceneManager>.instance.PopScene();
	}
	#endregion
}
