/*
 * Lets the player split a fixed number of one gift among fellow guild members, then sends the
 * split to the server. SetupLayout builds the header banner, the object pools and a flat row list,
 * then hands the table to this class as its data source. The row list holds section headers and
 * member rows, and the data-source callbacks read it. Each tap on a member row adds one gift to
 * that member's count until the pool reaches zero. Send posts the counts, blocks input until the
 * reply arrives, then shows a confirmation modal that pops the scene.
 */
using UnityEngine;
using DORTATIA;
using DORTATIA.Protocol;
using DORTATIA.Config;
using DORTATIA.Profile;
using GuildLeaderboard = DORTATIA.Profile.GuildLeaderboard;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using TMPro;

public class GuildGiftRecipientsController : SceneController<GuildGiftRecipientsSceneModel>, ITableDataSource, ITableDataSourceAdditions
{
	private InputBlocker inputBlocker;
	private WaitSpinner.Request spinner;
	private Coroutine fetchGuildMembersTask = null;
	private static DORTATIA.Config.LocalizedString GUILD_GIFT_NAV_TITLE = DORTATIA.Config.LocalizedString.Create("GUILD_GIFT_NAV_TITLE", "SELECT RECIPIENTS");
	private static DORTATIA.Config.LocalizedString GUILD_GIFT_SENDING = DORTATIA.Config.LocalizedString.Create("GUILD_GIFT_SENDING", "SENDING");
	private static DORTATIA.Config.LocalizedString GUILD_GIFT_SENT_TITLE = DORTATIA.Config.LocalizedString.Create("GUILD_GIFT_SENT_TITLE", "GUILD GIFTS SENT");
	private static DORTATIA.Config.LocalizedString GUILD_GIFT_SENT_BODY = DORTATIA.Config.LocalizedString.Create("GUILD_GIFT_SENT_BODY", "You sent {0} guild gifts to your guild mates. Members of {1} will appreciate your help in growing their strength.");
	private static DORTATIA.Config.LocalizedString GUILD_GIFT_SENT_CONFIRM = DORTATIA.Config.LocalizedString.Create("GUILD_GIFT_SENT_CONFIRM", "OK");

	public DarkenButton sendButton;
	public TableRect tableRect;

	public GameObject giftCardBanner;
	private Rect giftCardBannerSize;

	public GameObject emptyRecipientsItem;
	private Rect emptyRecipientsSize;

	public GameObject giftSendModalFramePrefab;
	public GameObject giftSendModalBackgroundPrefab;

	public GameObject sectionHeaderPrefab;
	private Rect sectionHeaderSize;
	private ObjectPool sectionHeaderPool;
	public SocialBasicInfoView recipientCellPrefab;
	private Rect recipientCellSize;
	private ObjectPool recipientCellPool;
	/// <summary>
	/// One entry per table row, as (index into orderedMembersList, marker). A marker of -1 is a
	/// member row; any other value is a section header drawn from that member's type. For example,
	/// a leader A followed by officers B and C gives (0,0),(0,-1),(1,1),(1,-1),(2,-1), which is
	/// five rows.
	/// </summary>
	private List<KeyValuePair<int, int>> orderedMembersLookup;
	private List<SocialBasicInfo> orderedMembersList;
	/// <summary>
	/// Gamer id mapped to the gifts given so far. It is sent as is when the player presses Send.
	/// </summary>
	private Dictionary<string, int> recipientAllocations = new Dictionary<string, int>();
	/// <summary>
	/// Starts at model.amount and falls by one per tap, so amount minus this value is the number of
	/// gifts given out.
	/// </summary>
	private int remainingAllocationCount;

	#region TableData
	float ITableDataSourceAdditions.SpacingForSection(TableRect tableRect, int section)
	{
		return 0;
	}

	int ITableDataSource.NumberOfSections(TableRect tableRect)
	{
		return 1;
	}

	int ITableDataSource.NumberOfItems(TableRect tableRect, int section)
	{
		int count = 0;
		if (orderedMembersLookup.Count > 0)
		{
			count = orderedMembersLookup.Count;
		}
		else
		{
			// Want to fill the open space here with some sort of a placeholder cell
			count = 1;
		}

		return count;
	}

	/// <summary>
	/// The marker test matches Item, so a row's size and its pooled object always agree.
	/// </summary>
	Rect ITableDataSource.SizeForItem(TableRect tableRect, int section, int index)
	{
		Rect s = emptyRect;
		if (orderedMembersLookup.Count > 0)
		{
			if (orderedMembersLookup[index].Value < 0)
			{
				s = recipientCellSize;
			}
			else
			{
				s = sectionHeaderSize;
			}
		}
		else
		{
			// We want to fill the open space here with some sort of a placeholder cell
			s = emptyRecipientsSize;
		}
		return s;
	}

	/// <summary>
	/// Pooled rows go back to their pool. The placeholder is a scene object that is never pooled,
	/// so it is hidden by moving it to the pool's parking position.
	/// </summary>
	void ITableDataSource.RecycleItem(TableRect tableRect, int section, int index, GameObject obj)
	{
		if (orderedMembersLookup.Count > 0)
		{
			obj.GetComponent<PoolableObject>().Destroy();
		}
		else
		{
			// We want to fill the open space here with some sort of a placeholder cell
			obj.GetComponent<RectTransform>().position = recipientCellPool.pooledObjectPosition;
		}
	}

	/// <summary>
	/// Header rows show the display text for the member's type. Member rows get a fresh button
	/// binding, the profile view and the current gift count, so a recycled cell never keeps stale
	/// data.
	/// </summary>
	GameObject ITableDataSource.Item(TableRect tableRect, int section, int index)
	{
		GameObject obj = null;
		if (orderedMembersLookup.Count > 0)
		{
			KeyValuePair<int, int> p = orderedMembersLookup[index];
			SocialBasicInfo member = orderedMembersList[p.Key];
			if (p.Value >= 0)
			{
				obj = sectionHeaderPool.SpawnObject();
				GuildMemberTypeDisplay display = ConfigManager.Data.GuildMemberTypeDisplays[member.GuildBasicInfo.MemberType];
				foreach (TextMeshProUGUI txt in obj.GetComponentsInChildren<TextMeshProUGUI>(true))
				{
					txt.text = display.Display;
				}
			}
			else
			{
				obj = recipientCellPool.SpawnObject();
				DarkenButton button = obj.GetOrAddComponent<DarkenButton>();
				// The table row index is passed, not the member index, so OnGuildMemberPressed can
				// find this exact cell again through tableRect.ItemAt.
				button.Setup(OnGuildMemberPressed, new MemberButtonParam(index, member));
				button.Disabled = false;
				SocialBasicInfoView v = obj.GetComponent<SocialBasicInfoView>();
				v.Setup(member, assetLoader, emptyTemplates);
				GuildGiftRecipientCountText text = obj.GetComponentInChildren<GuildGiftRecipientCountText>();
				if (text != null)
				{
					int count = 0;
					if (recipientAllocations.ContainsKey(member.GamerId))
					{
						count = recipientAllocations[member.GamerId];
					}
					text.SetCount(count);
				}
			}
		}
		else
		{
			// We want to fill the open space here with some sort of a placeholder cell
			obj = emptyRecipientsItem;
			// With no other members, the single placeholder row offers a button that opens the
			// invite-friends scene.
			DarkenButton button = obj.GetComponentInChildren<DarkenButton>();
			if (button != null)
			{
				button.Setup(OnInviteFriendsPressed);
			}
		}
		return obj;
	}

	void ITableDataSource.RecycleHeader(TableRect tableRect, int section, GameObject obj)
	{

	}

	/// <summary>
	/// The banner is the sticky section header. Its height was capped in SetupLayout.
	/// </summary>
	Rect ITableDataSource.SizeForHeader(TableRect tableRect, int section)
	{
		return giftCardBannerSize;
	}

	GameObject ITableDataSource.HeaderItem(TableRect tableRect, int section)
	{
		return giftCardBanner;
	}

	void ITableDataSource.RecycleFooter(TableRect tableRect, int section, GameObject obj)
	{

	}

	Rect ITableDataSource.SizeForFooter(TableRect tableRect, int section)
	{
		return emptyRect;
	}

	GameObject ITableDataSource.FooterItem(TableRect tableRect, int section)
	{
		return null;
	}
	#endregion

	#region Controller
	/// <summary>
	/// Both pools are created in SetupLayout and may be null if the scene is destroyed earlier.
	/// </summary>
	public override void OnDestroy()
	{
		if (sectionHeaderPool != null)
		{
			sectionHeaderPool.Destroy();
			sectionHeaderPool = null;
		}
		if (recipientCellPool != null)
		{
			recipientCellPool.Destroy();
			recipientCellPool = null;
		}
		base.OnDestroy();
	}

	/// <summary>
	/// Builds an offline test model: fetch is false, so no request is sent. It has one fake leader
	/// and uses the first configured gift with 10 to give.
	/// </summary>
	public override SceneModel DebugSceneModel()
	{
		string emblemId = ConfigManager.Data.GuildSettings.NoEmblemId;
		string frameId = ConfigManager.Data.GuildSettings.DefaultFrameAssetId;
		GuildInfo guildInfo = new GuildInfo(
			Guid.NewGuid().ToString(), DateTimeUTC.Now, "Test Guild", "TES", "Description", GuildJoinType.AutoJoin, 1, "USA", emblemId, frameId, new Dictionary<string, GuildLeaderboard>());

		string giftId = ConfigManager.Data.Gifts.Keys.ToList()[0];

		GuildGiftRecipientsSceneModel model = new GuildGiftRecipientsSceneModel(guildInfo, new List<SocialBasicInfo>(), giftId, 10, false);
		GuildMemberType leaderType = ConfigManager.Data.GuildSettings.GuildLeaderType;
		SocialBasicInfo leaderInfo = new SocialBasicInfo("empty", "fool", DateTimeUTC.Now, 0, 0, 0, 0, "r4_Dark_Cyclops_e3", 0);
		leaderInfo.GuildBasicInfo = new GuildBasicInfo("guildId", DateTimeUTC.Now, guildInfo.Display, guildInfo.DisplayTag, leaderType, emblemId, frameId);

		model.guildMembers.Add(leaderInfo);
		return model;
	}

	/// <summary>
	/// Replaces the model's guild and member list with the local profile copy. A server response,
	/// if one was queued, overwrites them later in SetupLayout.
	/// </summary>
	public override IEnumerator SetupAssetDependencies()
	{
		model.ReloadYourGuildInfo();
		yield break;
	}

	/// <summary>
	/// Waits for any pending member fetch before building the rows. Sizes, pools and table data
	/// must all be ready before the table is given this data source, because ReloadData calls
	/// straight back into SizeForItem and Item.
	/// </summary>
	public override IEnumerator SetupLayout()
	{
		remainingAllocationCount = model.amount;
		Singleton<AudioManager>.instance.PlayNonBattleMusic();
		if (model.response != null)
		{
			while (!model.response.done)
			{
				yield return null;
			}
			model.ParseResponsePayload();
		}

		NavigationBar navBar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
		navBar.SetupNavigationItems(OnBackButtonPressed, GUILD_GIFT_NAV_TITLE);

		// The card we anchor off of might overlap with the chrome at the top of the screen. Size it to fit without overlapping
		giftCardBannerSize = giftCardBanner.GetComponent<RectTransform>().rect;
		float panelHeight = mainPanel.GetHeight();
		// For example, an 800-unit banner in a 1000-unit panel is cut to 450, so the list keeps at
		// least 55% of the panel.
		float headerHeight = Mathf.Min(giftCardBannerSize.height, panelHeight * 0.45f);
		giftCardBannerSize.height = headerHeight;
		GiftCard card = giftCardBanner.GetComponentInChildren<GiftCard>();
		card.Setup(model.gift, card, remainingAllocationCount);
		sendButton.Setup(OnSendPressed);
		// Send stays disabled until at least one gift has been given out. OnGuildMemberPressed
		// uses the same test.
		sendButton.Disabled = (remainingAllocationCount == model.amount);

		// set pool for section headers
		sectionHeaderPool = new ObjectPool(sectionHeaderPrefab, 5, this.mainPanel.gameObject);
		sectionHeaderPool.OptimizeForUi(false, false, 5, this.mainPanel);
		sectionHeaderSize = sectionHeaderPrefab.GetComponent<RectTransform>().rect;

		// set pool for user cells
		recipientCellPool = new ObjectPool(recipientCellPrefab.gameObject, 5, this.mainPanel.gameObject);
		recipientCellPool.OptimizeForUi(false, false, 5, this.mainPanel);
		recipientCellSize = recipientCellPrefab.GetComponent<RectTransform>().rect;

		// Hide the empty Placeholder
		emptyRecipientsSize = emptyRecipientsItem.GetComponent<RectTransform>().rect;
		emptyRecipientsItem.GetComponent<RectTransform>().position = recipientCellPool.pooledObjectPosition;

		yield return StartCoroutine(SetupTableData());

		// Do this here rather than in the model so if setting up our assets fails, the error will appear in the correct scene
		tableRect.dataSource = this;
		tableRect.dataSourceAdditions = this;
		tableRect.stickyHeaders = true;
		tableRect.ReloadData();
		// Restores the scroll position that AnimateControllerDisappear saved on the model.
		tableRect.verticalNormalizedPosition = model.verticalNormalizedPosition;
		tableRect.ReloadUI();

		yield return null;
	}

	/// <summary>
	/// Creates a prefab instance filling the anchor, binds a DarkenButton callback and sets all of
	/// its text labels to the same string.
	/// </summary>
	void CreateButton(GameObject prefab, RectTransform anchor, string text, Action<object> callback, object param = null)
	{
		GameObject button = GameObject.Instantiate(prefab);
		button.GetComponent<RectTransform>().SetParentAndFill(anchor);
		button.GetOrAddComponent<DarkenButton>().Setup(callback, param);
		foreach (TextMeshProUGUI title in button.GetComponentsInChildren<TextMeshProUGUI>(true))
		{
			title.text = text;
		}
	}
	#endregion

	#region Animations
	/// <summary>
	/// Freezes table updates and saves the scroll offset, clamped to 0..1, so SetupLayout can
	/// restore it when the scene is shown again.
	/// </summary>
	public override IEnumerator AnimateControllerDisappear(Transition transition)
	{
		if (fetchGuildMembersTask != null)
		{
			StopCoroutine(fetchGuildMembersTask);
			fetchGuildMembersTask = null;
		}

		// The table is not animated for this scene; freeze it and remember the scroll position
		tableRect.skipUpdateTableRect = true;
		model.verticalNormalizedPosition = Mathf.Clamp(tableRect.verticalNormalizedPosition, 0, 1);
		yield break;
	}
	#endregion

	#region Table Data
	/// <summary>
	/// Drops the local player, sorts the rest, then adds a header row each time the member type
	/// changes before the member's own row.
	/// </summary>
	private IEnumerator SetupTableData()
	{
		string meGamerId = ProfileManager.Player.BasicInfo.GamerId;
		List<SocialBasicInfo> orderedMembers = model.guildMembers.Where(m => !m.GamerId.Equals(meGamerId)).ToList();
		// Sorts by the configured display order of each member type. Ties go by join time, with
		// earlier joiners first.
		orderedMembers.Sort((m1, m2) =>
		{
			int order = ConfigManager.Data.GuildMemberTypeDisplays[m1.GuildBasicInfo.MemberType].DisplayOrder;
			int order2 = ConfigManager.Data.GuildMemberTypeDisplays[m2.GuildBasicInfo.MemberType].DisplayOrder;
			int rc = order.CompareTo(order2);
			if (rc == 0)
			{
				rc = m1.GuildBasicInfo.JoinTime.ToDateTime().CompareTo(m2.GuildBasicInfo.JoinTime.ToDateTime());
			}
			return rc;
		});

		// groupIndex only marks whether the first member has been seen. The first member always
		// opens a header, so the starting lastMemberType never matters.
		int groupIndex = -1;
		GuildMemberType lastMemberType = GuildMemberType.Member3;
		List<KeyValuePair<int, int>> indexes = new List<KeyValuePair<int, int>>();
		for (int i = 0; i < orderedMembers.Count; i++)
		{
			GuildBasicInfo cur = orderedMembers[i].GuildBasicInfo;
			if (groupIndex < 0)
			{
				groupIndex = 0;
				lastMemberType = cur.MemberType;
				indexes.Add(new KeyValuePair<int, int>(i, i));
			}
			else if (lastMemberType != cur.MemberType)
			{
				++groupIndex;
				lastMemberType = cur.MemberType;
				indexes.Add(new KeyValuePair<int, int>(i, i));
			}
			indexes.Add(new KeyValuePair<int, int>(i, -1));
		}
		orderedMembersList = orderedMembers;
		orderedMembersLookup = indexes;
		yield return null;
	}

	/// <summary>
	/// Holds off table updates while the rows are rebuilt and every visible cell is recycled, so
	/// the table never lays out against half-built data.
	/// </summary>
	private IEnumerator ReloadTableCR()
	{
		tableRect.skipUpdateTableRect = true;
		yield return StartCoroutine(SetupTableData());
		tableRect.RecycleChildren(true);
		tableRect.ReloadDataAndUI();
		tableRect.skipUpdateTableRect = false;
	}
	#endregion

	#region Events
	private void OnBackButtonPressed(object param)
	{
		Singleton<DORTATIA.SceneManager>.instance.PopScene();
	}

	private void OnSendPressed(object param)
	{
		StartCoroutine(SendRequestAndPop());
	}

	/// <summary>
	/// Shows a spinner and blocks scene input while the send request is in flight.
	/// </summary>
	private IEnumerator SendRequestAndPop()
	{
		SendGiftsRequest payload = new SendGiftsRequest();
		payload.GiftId = model.gift.GiftId;
		payload.Recipients = recipientAllocations;
		ThriftServer.Request request = new ThriftServer.Request
		{
			url = "gifts/send",
			payload = payload,
		};
		ThriftServer.Response<SendGiftsResponse> response = Singleton<ThriftServer>.instance.QueueRequest<SendGiftsResponse>(request);
		inputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();
		spinner = Singleton<ChromeManager>.instance.RequestSpinner(2.0f, GUILD_GIFT_SENDING);
		while (!response.done)
		{
			yield return null;
		}
		// Both are released before the result is checked, so a failed send still leaves the screen
		// usable.
		Singleton<BlockableEventSystem>.instance.ClearInputBlocker(inputBlocker);
		inputBlocker = null;
		Singleton<ChromeManager>.instance.SpinnerDone(spinner);
		spinner = null;
		// A failed send leaves the payload null; the error is reported and the screen stays up.
		if (response.payload == null) {
			yield break;
		}

		Singleton<Analytics>.instance.GuildGiftSend(model.guildInfo, model.gift.GiftId, recipientAllocations);
		// For example, allocations {A:2, B:1} add up to 3, which is shown in the body text and as
		// the reward amount.
		int totalGifts = 0;
		foreach (int count in recipientAllocations.Values)
		{
			totalGifts += count;
		}

		string body = Util.Format(GUILD_GIFT_SENT_BODY, totalGifts, model.guildInfo.Display);
		DORTATIA.Profile.Reward reward = new DORTATIA.Profile.Reward();
		reward.Type = LootItemType.Gift;
		reward.Amount = totalGifts;
		reward.Id = model.gift.GiftId;
		List<DORTATIA.Profile.Reward> rewards = new List<DORTATIA.Profile.Reward>();
		rewards.Add(reward);
		HorizontalRewardsModel confirmModel = new HorizontalRewardsModel(GUILD_GIFT_SENT_TITLE, body, GUILD_GIFT_SENT_CONFIRM, rewards, OnConfirmModal);
		confirmModel.OverrideFrameAndBackground(giftSendModalFramePrefab, giftSendModalBackgroundPrefab);
		Singleton<ModalManager>.instance.PushModal(confirmModel);
	}

	private IEnumerator OnConfirmModal(object param)
	{
		// our scene is "complete" after this modal. Since it can pile on other modals, try to do nothing which would leave the user still staring at the screen
		Singleton<DORTATIA.SceneManager>.instance.PopScene();
		yield break;
	}

	/// <summary>
	/// Does nothing once every gift is given out. Otherwise it adds one gift to the member and
	/// updates only that cell and the banner card. For example, with an amount of 3, tapping A
	/// twice gives {A:2} and leaves 1 to give.
	/// </summary>
	private void OnGuildMemberPressed(object param)
	{
		if (remainingAllocationCount > 0)
		{
			MemberButtonParam memberParam = param as MemberButtonParam;
			SocialBasicInfo info = memberParam.social;
			int allocation = 0;
			if (recipientAllocations.ContainsKey(info.GamerId))
			{
				allocation = recipientAllocations[info.GamerId];
			}

			++allocation;
			recipientAllocations[info.GamerId] = allocation;
			--remainingAllocationCount;

			// Update the table cell
			TableRect.IndexPath itemIndexPath = new TableRect.IndexPath();
			itemIndexPath.section = 0;
			itemIndexPath.index = memberParam.tableItemIndex;
			GameObject itemObject = tableRect.ItemAt(itemIndexPath);
			GuildGiftRecipientCountText countText = itemObject.GetComponentInChildren<GuildGiftRecipientCountText>();
			if (countText != null)
			{
				countText.SetCount(allocation);
			}

			GiftCard card = giftCardBanner.GetComponentInChildren<GiftCard>();
			card.Setup(model.gift, card, remainingAllocationCount);
		}
		// This check runs even when no gift was left to give.
		sendButton.Disabled = (remainingAllocationCount == model.amount);
	}

	/// <summary>
	/// Carries the table row index, which counts header rows too, together with the member for that
	/// row.
	/// </summary>
	private class MemberButtonParam
	{
		public int tableItemIndex;
		public SocialBasicInfo social;
		public MemberButtonParam(int index, SocialBasicInfo info)
		{
			tableItemIndex = index;
			social = info;
		}
	}

	/// <summary>
	/// Logs the navigation and then pushes the invite-friends scene.
	/// </summary>
	private void OnInviteFriendsPressed(object param)
	{
		Singleton<Analytics>.instance.GuildNavigation(
			ProfileManager.Player.GuildInfo, Scene.GuildGiftRecipients.ToString(), string.Empty,
		   Scene.GuildInviteFriend.ToString(), string.Empty
	   );
		Singleton<DORTATIA.SceneManager>.instance.PushScene(new GuildInviteFriendModel(), false);
	}

	/// <summary>
	/// Rebuilds the member list from the profile and refreshes the table without leaving the scene.
	/// </summary>
	private void ReloadTableWithPlayerProfileData()
	{
		DORTATIA.Profile.Player player = ProfileManager.Player;
		model.guildMembers = (player.GuildMembers != null) ? new List<SocialBasicInfo>(player.GuildMembers) : new List<SocialBasicInfo>();
		StartCoroutine(ReloadTableCR());
	}
	#endregion
}
