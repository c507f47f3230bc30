/*
 * Shows the player's friends who are not already members of the player's guild as a three-column
 * table of hero cards, and lets the player send each of them a guild invitation with a custom
 * message. SetupLayout builds the friend list and maps each friend's profile hero to the friend.
 * It then sorts the heroes through a CardFilterSpec that the model shares, and the
 * ITableDataSource members feed the table from filteredHeroes and heroToFriend. Tapping a card
 * records that card, opens a message modal, and on submit a coroutine posts the invite, marks the
 * friend in invitedFriends and updates the card. Sort changes come back through
 * OnHeroSortSpecUpdated, which filters again and reloads the table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol.Guild;
using DORTATIA.Profile;
using Hero = DORTATIA.Profile.Hero;

public class GuildInviteFriendController : SceneController<GuildInviteFriendModel>, ITableDataSource, ITableDataSourceAdditions {
	// Layout
	private const float bottomPadding = 9f;
	/// <summary>
	/// Negative spacing makes neighbouring cards overlap horizontally, so SetupLayout widens each
	/// cell by half of it, which is 3.5.
	/// </summary>
	private const float cellSpacing = -7f;
	private const float lineSpacing = 6f;
	private const int ITEMS_PER_ROW = 3;
	
	private bool startRefreshTimer = false;
	private Coroutine raidTicketRefreshTimerCR;
	private bool startRefreshButton = false;
	private Coroutine raidTicketRefreshButtonCR;
	
	public static LocalizedString GUILDINVITEFRIEND_TITLE =
		LocalizedString.Create("GUILDINVITEFRIEND_TITLE", "INVITE FRIEND");
	private static LocalizedString GUILDINVITEFRIENDS_TITLE =
		LocalizedString.Create("GUILDINVITEFRIENDS_TITLE", "INVITE FRIENDS");

	private static LocalizedString GUILDINVITEFRIENDS_INVITEMSG = LocalizedString.Create("GUILDINVITEFRIENDS_INVITEMSG", "Invite friends to join your guild");
	private static LocalizedString GUILDINVITEFRIENDS_NOFRIENDS = LocalizedString.Create("GUILDINVITEFRIENDS_NOFRIENDS", "You don't have any friends available to join a guild.");
	private static LocalizedString GUILDINVITEFRIENDS_SENT = LocalizedString.Create("GUILDINVITEFRIENDS_SENT", "INVITE SENT");
	private static LocalizedString GUILDINVITEFRIENDS_INVITING = LocalizedString.Create("GUILDINVITEFRIENDS_INVITING", "INVITING...");
	private static LocalizedString GUILDINVITEFRIENDS_INVITE = LocalizedString.Create("GUILDINVITEFRIENDS_INVITE", "INVITE");

	private InputBlocker inputBlocker;
	private WaitSpinner.Request spinner;
	private GuildInviteSelectionHeroCard tappedHeroCard;
	/// <summary>
	/// Maps a friend's profile hero back to the friend, because the table and the last-online sort
	/// work on Hero lists and need this to reach the friend data.
	/// </summary>
	private Dictionary<Hero, SocialBasicInfo> heroToFriend = new Dictionary<Hero, SocialBasicInfo>();
	/// <summary>
	/// Holds the friends invited during this visit, so that a cell rebuilt later for one of them
	/// still shows the sent state.
	/// </summary>
	private HashSet<SocialBasicInfo> invitedFriends = new HashSet<SocialBasicInfo>();
	private Rect friendCardSize;
	private ObjectPool friendCardObjectPool;
	private GameObject friendsText;
	private Rect friendsTextSize;
	private GameObject noFriendsText;
	private Rect noFriendsTextSize;
	public TextMeshProUGUI noHeroesFromFilterPrefab;
	private TextMeshProUGUI noHeroesFromFilter;
	private Rect noHeroesFromFilterSize;
	private Rect emptyHeaderSize;
	private ObjectPool sectionHeaderObjectPool = null;
	private List<SocialBasicInfo> friends;
	private List<Hero> filteredHeroes;
	private CardFilterSpec heroSorter;

	public TableRect tableRect;
	public GameObject prefabContainer;
	public TextMeshProUGUI guildInviteSelectionTextPrefab;
	public GuildInviteSelectionHeroCard heroCardFriendPrefab;
	public InputGuildCustomMessage inputGuildCustomMessagePrefab;
	
	
	float ITableDataSourceAdditions.SpacingForSection(TableRect tableRect, int section) {
		return 20f;
	}

	int ITableDataSource.NumberOfSections(TableRect tableRect) {
		return 1;
	}

	int ITableDataSource.NumberOfItems(TableRect tableRect, int section) {
		return filteredHeroes.Count;
	}

	Rect ITableDataSource.SizeForItem(TableRect tableRect, int section, int index) {
		return friendCardSize;
	}

	void ITableDataSource.RecycleItem(TableRect tableRect, int section, int index, GameObject obj) {
		friendCardObjectPool.PoolObject(obj, false, false);
	}

	/// <summary>
	/// Cells come from a pool and may still carry a previous friend's state, so both branches set
	/// the button text, the disabled flag and the card button's enabled flag. Invited friends get a
	/// disabled button. Any other friend gets the invite handler on both the button and the card,
	/// and the cell is passed as the parameter so the handler knows which card was tapped.
	/// </summary>
	GameObject ITableDataSource.Item(TableRect tableRect, int section, int index) {
		
		GameObject go = friendCardObjectPool.SpawnObject(false, true);
		Hero friendHero = filteredHeroes[index];
		SocialBasicInfo socialBasicInfo = heroToFriend[friendHero];

		GuildInviteSelectionHeroCard inviteCell = go.GetComponent<GuildInviteSelectionHeroCard>();
		inviteCell.Setup(socialBasicInfo);

		TextMeshProUGUI inviteButtonText = inviteCell.inviteButton.GetComponentInChildren<TextMeshProUGUI>();
		if (invitedFriends.Contains(socialBasicInfo)) {
			inviteButtonText.text = GUILDINVITEFRIENDS_SENT;
			inviteCell.inviteButton.Disabled = true;
			inviteCell.heroCard.Button.enabled = false;
		} else {
			inviteButtonText.text = GUILDINVITEFRIENDS_INVITE;
			inviteCell.inviteButton.Setup((param) => GuildInvitePressed(param), inviteCell);
			inviteCell.inviteButton.Disabled = false;
			inviteCell.heroCard.Button.Setup((param) => GuildInvitePressed(param), inviteCell);
			inviteCell.heroCard.Button.enabled = true;
		}

		return go;
	}

	/// <summary>
	/// The header is one shared object, not a pooled one, so recycling it only moves it to the
	/// pool's pooledObjectPosition.
	/// </summary>
	void ITableDataSource.RecycleHeader(TableRect tableRect, int section, GameObject obj) {
		obj.transform.position = friendCardObjectPool.pooledObjectPosition;
	}

	/// <summary>
	/// When there are friends and at least one passes the filter, the header is the invite message.
	/// Otherwise it is an empty spacer a fifth of the table's height, for which HeaderItem returns
	/// no object.
	/// </summary>
	Rect ITableDataSource.SizeForHeader(TableRect tableRect, int section) {
		Rect headerRect = emptyRect;

		if (heroToFriend.Count > 0) {
			if (filteredHeroes.Count > 0) {
				headerRect = friendsTextSize;
			} else {
				headerRect = emptyHeaderSize;
			}
		} else {
			headerRect = emptyHeaderSize;
		}

		return headerRect;
	}

	GameObject ITableDataSource.HeaderItem(TableRect tableRect, int section) {
		GameObject headerGO = null;
		if (heroToFriend.Count > 0 && filteredHeroes.Count > 0) {
			headerGO = friendsText;
		}

		return headerGO;
	}

	void ITableDataSource.RecycleFooter(TableRect tableRect, int section, GameObject obj) {
		obj.transform.position = friendCardObjectPool.pooledObjectPosition;
	}

	/// <summary>
	/// The footer explains an empty grid. It is the no-match text when friends exist but the filter
	/// hides all of them, the no-friends text when the list is empty, and emptyRect otherwise.
	/// </summary>
	Rect ITableDataSource.SizeForFooter(TableRect tableRect, int section) {
		Rect footerRect = emptyRect;
		if (heroToFriend.Count > 0 && filteredHeroes.Count == 0) {
			footerRect = noHeroesFromFilterSize;
		} else if (heroToFriend.Count == 0) {
			footerRect = noFriendsTextSize;
		}

		return footerRect;
	}

	GameObject ITableDataSource.FooterItem(TableRect tableRect, int section) {
		GameObject footerGO = null;
		if (heroToFriend.Count > 0 && filteredHeroes.Count == 0) {
			footerGO = noHeroesFromFilter.gameObject;
		} else if (heroToFriend.Count == 0) {
			footerGO = noFriendsText;
		}

		return footerGO;
	}
	
	public override void OnDestroy() {
		if (friendCardObjectPool != null) {
			friendCardObjectPool.Destroy();
			friendCardObjectPool = null;
		}

		base.OnDestroy();
	}

	public override IEnumerator SetupLayout() {
		Singleton<AudioManager>.instance.PlayNonBattleMusic(false);
		
		Player player = ProfileManager.Player;
		// A new list, so the removals below leave the player's own collection untouched.
		friends = new List<SocialBasicInfo>(player.Friends.ValueArray());
		HashSet<string> playerGuildIds = new HashSet<string>();
		if (player.GuildMembers != null) {
			foreach (SocialBasicInfo socialInfo in player.GuildMembers) {
				playerGuildIds.Add(socialInfo.GamerId);
			}
		}

		// Walks backwards so RemoveAt does not shift the entries still to be checked. A friend is
		// dropped when their GamerId is in the guild member set.
		for (int i = friends.Count - 1; i >= 0; --i) {
			SocialBasicInfo socialInfo = friends[i];
			if (playerGuildIds.Contains(socialInfo.GamerId)) {
				friends.RemoveAt(i);
			}
		}
		
		// Dictionary.Add throws on a repeated key, so each remaining friend needs a distinct
		// ProfileHero.
		foreach (SocialBasicInfo socialInfo in friends) {
			heroToFriend.Add(socialInfo.ProfileHero, socialInfo);
		}

		heroSorter = CardFilterSpec.SpecForHeroes(new List<Hero>( heroToFriend.Keys ));
		
		// Adds LastOnline as the first sort option and makes it the default, with the most recent
		// activity first.
		heroSorter.sortTypes.Insert(0, CardFilterSpec.SortType.LastOnline);
		heroSorter.SetSortType(CardFilterSpec.SortType.LastOnline, true);
		heroSorter.SetSortOrder(CardFilterSpec.SortOrder.Descending, true);
		
		// On a repeat visit the model already holds a spec, and its settings are copied onto the
		// new sorter built for the current heroes. Either way the model then points at heroSorter
		// itself, so both references name one object.
		if (model.heroSortSpec == null) {
			model.heroSortSpec = heroSorter;
		} else {
			heroSorter.CopySettings(model.heroSortSpec);
			model.heroSortSpec = heroSorter;
		}
		
		ResortHeroes();
		
		NavigationBar navBar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
		
		navBar.backButton.Setup(OnBackButtonPressed);
		navBar.backButton.gameObject.SetActive(true);
		navBar.leftDecoration.gameObject.SetActive(false);
		
		navBar.sortFilterButton.Setup(OnSortButtonPressed);
		navBar.sortFilterButton.gameObject.SetActive(true);
		navBar.rightDecoration.gameObject.SetActive(false);
		
		navBar.titleOnlyText.text = GUILDINVITEFRIENDS_TITLE;
		navBar.UpdateSortIcon(heroSorter.HasSetFilters);
		
		// The size argument is the smaller of 4 and the friend count, which makes it zero when
		// there are no friends.
		friendCardObjectPool = new ObjectPool(heroCardFriendPrefab.gameObject, Mathf.Min(4, friends.Count), prefabContainer, false);
		
		// Optimize memory for UI
		friendCardObjectPool.OptimizeForUi(false, false, ITEMS_PER_ROW, mainPanel);
		
		// The header and footer texts are single instances. They are parented into the table
		// content and parked at the pool position until the table asks for them.
		TextMeshProUGUI friendsTextPrefab = Instantiate (guildInviteSelectionTextPrefab);
		friendsTextPrefab.text = GUILDINVITEFRIENDS_INVITEMSG;
		friendsText = friendsTextPrefab.gameObject;
		friendsText.transform.SetParent(tableRect.content, false);
		friendsText.transform.position = friendCardObjectPool.pooledObjectPosition;
		
		TextMeshProUGUI noFriendsTextPrefab = Instantiate (guildInviteSelectionTextPrefab);
		noFriendsTextPrefab.text = GUILDINVITEFRIENDS_NOFRIENDS;
		noFriendsText = noFriendsTextPrefab.gameObject;
		noFriendsText.transform.SetParent(tableRect.content, false);
		noFriendsText.transform.position = friendCardObjectPool.pooledObjectPosition;
		
		noHeroesFromFilter = Instantiate (noHeroesFromFilterPrefab);
		noHeroesFromFilter.transform.SetParent(tableRect.content, false);
		noHeroesFromFilter.transform.position = friendCardObjectPool.pooledObjectPosition;
		
		// Waits one frame so that the table width and the texts' preferred heights are read after
		// a layout update.
		yield return null;
		
		float width = tableRect.GetComponent<RectTransform>().GetWidth();
		RectTransform tableRectTransform = tableRect.GetComponent<RectTransform>();
		RectTransform heroCardRect = heroCardFriendPrefab.GetComponent<RectTransform>();
		
		// 3 per row:
		float newWidth = (width / ITEMS_PER_ROW) - cellSpacing/2;
		// Each cell is a third of the table width plus 3.5, and it keeps the prefab's aspect
		// ratio. For example, a 900-wide table and a 200 by 280 prefab give a width of 300 + 3.5 =
		// 303.5 and a height of 303.5 × 1.4 = 424.9.
		float newHeight = newWidth * (heroCardRect.GetHeight()/heroCardRect.GetWidth());
		friendCardSize = new Rect(0f, 0f, newWidth, newHeight);
		friendsTextSize = new Rect(0f, 0f, width, friendsTextPrefab.preferredHeight);
		noFriendsTextSize = new Rect(0f, 0f, width, noFriendsTextPrefab.preferredHeight);
		noHeroesFromFilterSize = new Rect(0f, 0f, width, noHeroesFromFilter.preferredHeight);
		// This is the spacer header used when no cards are shown, at 20% of the table's height.
		emptyHeaderSize = new Rect(0f, 0f, width, tableRectTransform.GetHeight() * 0.20f);
		
		tableRect.dataSource = this;
		tableRect.dataSourceAdditions = this;

		tableRect.bottomMargin = bottomPadding;
		tableRect.itemSpacing = cellSpacing;
		tableRect.lineSpacing = lineSpacing;
		tableRect.ReloadData();
		// The scroll position is restored after ReloadData so it applies to the reloaded content.
		// It comes from the value saved when the scene last disappeared or the sort changed.
		tableRect.verticalNormalizedPosition = model.verticalNormalizedPosition;
		tableRect.ReloadUI(false);
		
		StartCoroutine(SetupTutorial());
	}

	/// <summary>
	/// The sort spec is reset unless the model's keep flag is set, and the flag is cleared so it
	/// covers only one dismissal. Because model.heroSortSpec is heroSorter, the reset reaches the
	/// live sorter too. The scroll position is clamped to 0..1 before it is stored, and then the
	/// cells are recycled with table updates suppressed.
	/// </summary>
	public override void ControllerDidDisappear() {
		if (model.keepHeroSortSpecOnDismiss) {
			model.keepHeroSortSpecOnDismiss = false; // reset
		} else {
			model.heroSortSpec.ResetToDefaults();
		}
		model.verticalNormalizedPosition = Mathf.Clamp(tableRect.verticalNormalizedPosition, 0f, 1f);
		tableRect.skipUpdateTableRect = true;
		tableRect.RecycleChildren(true);
	}
	
	/// <summary>
	/// Only a GenericPrefabModalController whose prefab has an InputGuildCustomMessage, such as the
	/// invite modal, gets CleanUp. Any other modal is ignored.
	/// </summary>
	public override IEnumerator ModalDidDisappear(IModalController modal) {
		GenericPrefabModalController genericModal = modal.gameObject.GetComponent<GenericPrefabModalController>();
		InputGuildCustomMessage inputModal = genericModal != null ? genericModal.prefabInstance.GetComponent<InputGuildCustomMessage>() : null;
		if (inputModal != null) {
			inputModal.CleanUp();
		}
        yield break;
	}
	
	private void OnBackButtonPressed(object param) {
		Singleton<SceneManager>.instance.PopScene();
	}

	/// <summary>
	/// The tapped cell is stored because the modal's configure callback and the send coroutine both
	/// read it after this method returns.
	/// </summary>
	private void GuildInvitePressed(object param) {
		tappedHeroCard = param as GuildInviteSelectionHeroCard;

		GenericPrefabModel modalModel =
			new GenericPrefabModel("Guild Invite Modal");
		modalModel.title = GUILDINVITEFRIEND_TITLE;
		modalModel.prefab = inputGuildCustomMessagePrefab.gameObject;
		modalModel.configureCB = ConfigureGuildInviteModal;
		modalModel.middlePaddingHeightMinimum = 0f;
		modalModel.middlePaddingHeightPreferred = 0f;
		modalModel.bottomPaddingHeightMinimum = 0f;
		modalModel.bottomPaddingHeightPreferred = 0f;
		modalModel.closeButtonOverrideCanvas = true;
		modalModel.closeButtonSortingOrder = 1;
		Singleton<ModalManager>.instance.PushModal(modalModel);
	}

	/// <summary>
	/// The default text fills the configured invitation template with the friend's name, the guild
	/// display name and the guild tag, in that order.
	/// </summary>
	private void ConfigureGuildInviteModal(GameObject obj, object userInfo) {
		string friendName = tappedHeroCard.socialInfo.Display;
		string guildDisplayName = ProfileManager.Player.GuildInfo.Display;
		string guildDisplayTag = ProfileManager.Player.GuildInfo.DisplayTag;
		
		string messageText = Util.Format(ConfigManager.Data.GuildSettings.JoinInvitationDefault, new object[] { friendName, guildDisplayName, guildDisplayTag });

		InputGuildCustomMessage inputGuildCustomMessage = obj.GetComponent<InputGuildCustomMessage>();
		inputGuildCustomMessage.Setup(
			InputGuildCustomMessage.INVITE,
			string.Empty,
			messageText,
			true);
		inputGuildCustomMessage.messageInputtedCallback = OnGuildInviteMessageInputted;
	}

	/// <summary>
	/// The spinner and the input blocker are stored in fields and released by
	/// OnGuildInvitePressedCR once the response is done.
	/// </summary>
	private void OnGuildInviteMessageInputted(string text) {
		spinner = Singleton<ChromeManager>.instance.RequestSpinner(2f, GUILDINVITEFRIENDS_INVITING);
		inputBlocker = Singleton<BlockableEventSystem>.instance.ModalInputBlocker();
		StartCoroutine(OnGuildInvitePressedCR(tappedHeroCard.socialInfo, text));
	}
	
	private IEnumerator OnGuildInvitePressedCR(SocialBasicInfo friend, string message) {
		GuildInviteSendRequest payload = new GuildInviteSendRequest();
		payload.GamerId = friend.GamerId;
		// A null message is sent as an empty string.
		payload.Message = message ?? string.Empty;
		ThriftServer.Request request = new ThriftServer.Request();
		request.url = "guild/invite/send";
		request.payload = payload;
		ThriftServer.Response<GuildInviteSendResponse> response = Singleton<ThriftServer>.instance.QueueRequest<GuildInviteSendResponse>(request);

		// Polls once per frame until the queued request reports done.
		while (!response.done) {
			yield return null;
		}
		
		Singleton<BlockableEventSystem>.instance.ClearInputBlocker(inputBlocker);
		inputBlocker = null;
		Singleton<ChromeManager>.instance.SpinnerDone(spinner);
		spinner = null;
		
		if( ProfileManager.Player.InGuild ) {
			Singleton<Analytics>.instance.GuildInviteSend(ProfileManager.Player.GuildInfo, friend.GamerId, model.scene.ToString());
		}
		
		// The friend is recorded so that cells rebuilt from the pool also show the sent state. The
		// tapped card is updated in place, and then the message modal is popped.
		invitedFriends.Add(friend);
		TextMeshProUGUI buttonText = tappedHeroCard.inviteButton.GetComponentInChildren<TextMeshProUGUI>();
		buttonText.text = GUILDINVITEFRIENDS_SENT;
		tappedHeroCard.inviteButton.Disabled = true;
		tappedHeroCard.heroCard.Button.enabled = false;
		
		Singleton<ModalManager>.instance.PopModal();
	}

	/// <summary>
	/// The modal edits a copy of the spec, so heroSorter changes only when OnHeroSortSpecUpdated
	/// copies the chosen settings back.
	/// </summary>
	private void OnSortButtonPressed(object param) {
		CardFilterModalModel modalModel = new CardFilterModalModel();

		modalModel.filterCallback = OnHeroSortSpecUpdated;
		modalModel.filterSpec = model.heroSortSpec.Copy();
		modalModel.title = CardFilterModalController.SORT_HEROES;
		modalModel.AnalyticsLogNavigateButtonPress(model.scene, model.analyticsDetails);

		Singleton<ModalManager>.instance.PushModal(modalModel);
	}

	/// <summary>
	/// Rebuilds filteredHeroes from the sorter's filter. The LastOnline order is applied here,
	/// using each friend's LastActivity found through heroToFriend.
	/// </summary>
	private void ResortHeroes() {
		filteredHeroes = heroSorter.FilterHeroes();

		if (heroSorter.selectedSortType == CardFilterSpec.SortType.LastOnline) {
			filteredHeroes.Sort(SortByLastOnline);
		}
	}

	/// <summary>
	/// Puts the most recent activity first by comparing y's time with x's. For example, x at 100
	/// and y at 200 gives 1, which places y ahead. Equal times fall back to the hero display name
	/// in ascending order.
	/// </summary>
	private int SortByLastOnline(Hero x, Hero y) {
		SocialBasicInfo fx = heroToFriend[x];
		SocialBasicInfo fy = heroToFriend[y];

		int result = fy.LastActivity.Unix.CompareTo (fx.LastActivity.Unix);
		if (result == 0) {
			result = x.ConfigHero.Display.CompareTo (y.ConfigHero.Display);
		}

		return result;
	}

	/// <summary>
	/// Saves the scroll position and returns the cells to the pool before the list changes. It then
	/// filters again, reloads at the saved position and refreshes the sort icon to show whether any
	/// filters are set.
	/// </summary>
	private void OnHeroSortSpecUpdated(CardFilterSpec spec) {
		model.verticalNormalizedPosition = tableRect.verticalNormalizedPosition;
		tableRect.RecycleChildren(true);
		heroSorter.CopySettings(spec);
		ResortHeroes();
		tableRect.ReloadData();
		tableRect.verticalNormalizedPosition = model.verticalNormalizedPosition;
		tableRect.ReloadUI(false);
		
		NavigationBar navBar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
		navBar.UpdateSortIcon(heroSorter.HasSetFilters);
	}
}
