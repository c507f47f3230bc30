/*
 * Drives a scrolling list of raid bosses for one raid boss activity, acting as the data source of
 * a TableRect with three sections: an optional info banner, one pooled row per boss, and one
 * placeholder row shown only when there are no bosses. SetupAssetDependencies waits for the
 * player's raid boss list and copies it into an ordered id list plus an id-to-boss map.
 * SetupLayout then builds the banner, header, cell pool and placeholder and reloads the table.
 * After setup, EventInfoRefresh updates the navigation bar and starts a timer that reruns it once
 * the event's end time passes, and it closes the screen when no event info is found. Pressing a
 * row opens a rewards or details scene, while pressing claim sends an rb/claim request, slides the
 * row out and pauses list observation until the response is done.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.RB;
using RaidBoss = DORTATIA.Profile.RaidBoss;

public partial class RaidBossListController : SceneController<RaidBossListModel>, ITableDataSource
{
	/// <summary>
	/// Fixes the table layout: the info banner comes first, then boss rows, then the empty
	/// placeholder, with Num giving the section count.
	/// </summary>
	private enum Section
	{
		Info = 0,

		Boss,

		Empty,

		Num
	}

	private const int INFO_SECTION = (int) Section.Info;              // number of items 1 or 0
	private const int BOSS_SECTION = (int) Section.Boss;              // number of items raid boss list
	private const int EMPTY_SECTION = (int) Section.Empty;            // number of items 1 or 0 
	private const int NUM_SECTIONS = (int) Section.Num;               // number of sections

	/// <summary>
	/// Seconds taken by the row slide-in and slide-out animations.
	/// </summary>
	private const float SLIDE_ANIMATION = 0.6f;
	/// <summary>
	/// Delay in seconds handed to the list observer when the controller appears.
	/// </summary>
	private const float REMOVE_ANIMATION_DONE_DELAY = 0.3f;

	/// <summary>
	/// Handles to the running coroutines, kept so each Start method can stop the previous run first
	/// and no two copies run at once.
	/// </summary>
	private Coroutine eventInfoRefreshCoroutine = null;
	private Coroutine listenRaidBossCoroutine = null;

	/// <summary>
	/// Scene input blocker taken when a claim starts and released in AnimateControllerDisappear.
	/// </summary>
	private InputBlocker inputBlocker = null;

	// TableRect setup
	public GameObject objectPoolRoot;
	public TableRect tableRect;
	/// <summary>
	/// Banner cloned from the activity's header asset; it stays null when that asset has no
	/// RaidBossListInfoBannerAnchor, which drops the info section to zero items.
	/// </summary>
	private GameObject infoSectionItem = null;
	private Rect infoSectionItemSize;
	private GameObject bossSectionHeader = null;
	private Rect bossSectionHeaderSize;
	public GameObject sectionHeaderPrefab = null;

	public CanvasGroup emptyListCanvasGroup;
	public TextMeshProUGUI emptyListText;
	private Rect emptyListCanvasGroupSize;

	// Data
	private List<string> raidBossInstanceIds;
	/// <summary>
	/// Boss lookup by instance id, while raidBossInstanceIds holds the display order; every id in
	/// that list has an entry here.
	/// </summary>
	private Dictionary<string, RaidBoss> raidBossMap;
	/// <summary>
	/// Ids whose row should slide in the next time ConfigureBossRow configures it; each id is
	/// removed once animated, so the slide plays once.
	/// </summary>
	private HashSet<string> animateInRaidBossIds;
	/// <summary>
	/// Ids claimed from this screen, added in OnRaidBossClaimPressed.
	/// </summary>
	private HashSet<string> claimedRaidBossIds;

	private readonly static LocalizedString RAID_BOSS_LIST_AVAILABLE_BOSSES = LocalizedString.Create("RAID_BOSS_LIST_AVAILABLE_BOSSES", "AVAILABLE BOSSES");

	/// <summary>
	/// Timestamp of the profile snapshot the lists were built from; it starts at Util.EPOCH_START.
	/// </summary>
	private System.DateTime raidBossesLastUpdated = Util.EPOCH_START;
	/// <summary>
	/// Position where unused banner, header, placeholder and recycled items are parked instead of
	/// being destroyed.
	/// </summary>
	private Vector3 pooledObjectPosition;

	// Object Pool
	private ObjectPool raidBossCellPool;
	private Rect raidBossCellSize;
	public RaidBossInstanceViewAnimator raidBossCellPrefab;

	/// <summary>
	/// Gates ModalDidDisappear so no refresh runs before the layout objects exist.
	/// </summary>
	private bool setupComplete = false;
	/// <summary>
	/// The first EventInfoRefresh follows right after ReloadData has configured the rows, so
	/// reconfiguring them is skipped that one time.
	/// </summary>
	private bool isFirstRefresh = true;

	// Unity Methods

	public override void OnDestroy()
	{
		// Releases the pool created in SetupLayout; the check covers a controller destroyed before
		// layout ran.
		if (raidBossCellPool != null)
		{
			raidBossCellPool.Destroy();
			raidBossCellPool = null;
		}

		base.OnDestroy();
	}

	/// <summary>
	/// Picks a random activity and, if it has no event info, falls back to the first activity in
	/// iteration order that has one; if none does, the random pick is kept.
	/// </summary>
	public override SceneModel DebugSceneModel()
	{
		RaidBossActivity activity = ConfigManager.Data.RaidBossActivities.RandomValue();
		
		// Verify that event info is valid
		EventInfo eventInfo = UnlockUtils.GetEventInfo(activity.EventIds, activity.EventPhases);
		if (eventInfo == null)
		{
			foreach (KeyValuePair<string, RaidBossActivity> pair in ConfigManager.Data.RaidBossActivities)
			{
				EventInfo newEventInfo = UnlockUtils.GetEventInfo(pair.Value.EventIds, pair.Value.EventPhases);
				if (newEventInfo != null)
				{
					activity = pair.Value;
					break;
				}
			}
		}

		return new RaidBossListModel(activity.RaidBossActivityId);
	}

	public override IEnumerator SetupAssetDependencies()
	{
		var player = ProfileManager.Player;

		// When the list had to be waited for, the model's snapshot was taken before it existed, so
		// the snapshot is refreshed.
		var bossesWasNull = (player.RaidBosses == null);
		while (player.RaidBosses == null)
		{
			yield return null;
		}
		if (bossesWasNull)
		{
			model.RefreshRaidBossesList();
		}

		RaidBossActivity activity = model.RaidBossActivity;
		TemplateUtilities.PrefetchAssets(assetLoader, activity.TemplatePrefetch);

		Asset asset = ConfigManager.Data.Assets[activity.ListHeaderAssetId];
		assetLoader.AddSync<GameObject>(asset);

		// Get boss that should override one in profile
		RaidBoss overrideRb = (model.selectedRaidBoss != null) ? model.selectedRaidBoss.RaidBoss : null;
		// With no selected boss the id is empty, so no profile boss matches and every profile copy
		// is used.
		string overrideId = (overrideRb != null) ? overrideRb.Id : string.Empty;

		// Fill raid boss data
		raidBossInstanceIds = new List<string>();
		animateInRaidBossIds = new HashSet<string>();
		claimedRaidBossIds = new HashSet<string>();
		raidBossMap = new Dictionary<string, RaidBoss>();
		foreach (RaidBoss boss in model.raidBosses)
		{
			// The selected copy replaces the profile copy when it is at least as new; equal
			// lastUpdated values count, and an older selected copy loses to the profile.
			if (boss.Id.Equals(overrideId) && overrideRb.lastUpdated >= boss.lastUpdated)
			{
				raidBossInstanceIds.Add(overrideId);
				// Dictionary.Add throws if the same id appears twice in the snapshot.
				raidBossMap.Add(overrideId, overrideRb);
			}
			else
			{
				raidBossInstanceIds.Add(boss.Id);
				raidBossMap.Add(boss.Id, boss);
			}
		}
		raidBossesLastUpdated = model.raidBossesLastUpdated;
	}

	public override IEnumerator SetupLayout()
	{
		Singleton<AudioManager>.instance.PlayNonBattleMusic(false);

		RaidBossActivity activity = model.RaidBossActivity;
		Asset bannerAsset = ConfigManager.Data.Assets[activity.ListHeaderAssetId];
		GameObject bannerAssetPrefab = assetLoader.GetSync<GameObject>(bannerAsset);

		// Computed once from the main panel; every parking step below reuses it.
		pooledObjectPosition = ObjectPool.PooledObjectPositionFromRT(this.mainPanel);

		// Create info section item
		{
			RaidBossListInfoBannerAnchor[] infoBannerPrefabs = bannerAssetPrefab.GetComponentsInChildren<RaidBossListInfoBannerAnchor>(true);
			// Only the first anchor found is cloned; without one, the info section gets an empty
			// size and no items.
			if (infoBannerPrefabs.Length > 0)
			{
				infoSectionItem = Object.Instantiate(infoBannerPrefabs[0].gameObject);
				this.infoSectionItemSize = infoSectionItem.GetComponent<RectTransform>().rect;

				infoSectionItem.transform.SetParent(tableRect.content, false);
				infoSectionItem.transform.position = this.pooledObjectPosition;
			}
			else
			{
				this.infoSectionItem = null;
				this.infoSectionItemSize = emptyRect;
			}
		}

		// Create section header item
		{
			RaidBossListSectionHeaderAnchor[] bossSectionHeaderPrefabs = bannerAssetPrefab.GetComponentsInChildren<RaidBossListSectionHeaderAnchor>(true);
			if (bossSectionHeaderPrefabs.Length > 0)
			{
				bossSectionHeader = Object.Instantiate(bossSectionHeaderPrefabs[0].gameObject);
				this.bossSectionHeaderSize = bossSectionHeader.GetComponent<RectTransform>().rect;

				bossSectionHeader.transform.SetParent(tableRect.content, false);
			}
			else
			{
				// The fallback header comes from the generic prefab, and all of its texts are set
				// to the localized available-bosses title.
				bossSectionHeader = Object.Instantiate(this.sectionHeaderPrefab);
				this.bossSectionHeaderSize = bossSectionHeader.GetComponent<RectTransform>().rect;

				bossSectionHeader.transform.SetParent(tableRect.content, false);

				var titleTexts = bossSectionHeader.GetComponentsInChildren<TextMeshProUGUI>(true);
				foreach (TextMeshProUGUI text in titleTexts)
				{
					text.text = RAID_BOSS_LIST_AVAILABLE_BOSSES;
				}
			}
			bossSectionHeader.transform.position = this.pooledObjectPosition;
		}

		// Create raid boss item pool
		{
			raidBossCellPool = new ObjectPool(this.raidBossCellPrefab.gameObject, 3, objectPoolRoot, true);
			// Every boss row shares this one size, read from the prefab.
			this.raidBossCellSize = this.raidBossCellPrefab.GetComponent<RectTransform>().rect;
		}

		// Create empty list item
		{
			this.emptyListCanvasGroupSize = emptyListCanvasGroup.GetComponent<RectTransform>().rect;
			// The placeholder starts invisible and parked; it fades in only when the list is
			// empty.
			emptyListCanvasGroup.alpha = 0;
			emptyListCanvasGroup.transform.position = this.pooledObjectPosition;
		}

		// Pass table rect data to origami
		tableRect.dataSource = this;
		tableRect.bottomMargin = 18.0f;
		tableRect.stickyHeaders = true;
		tableRect.ReloadData();

		// Prefab position
		this.tableRect.verticalNormalizedPosition = this.model.verticalNormalizedPosition;

		tableRect.ReloadUI(false);

		if (raidBossInstanceIds.Count == 0)
		{
			// One-second fade to full opacity when no bosses are listed.
			LeanTween.alphaCanvas(emptyListCanvasGroup, 1.0f, 1.0f);
		}

		// Marked complete before the first refresh so later modal closes may refresh too.
		setupComplete = true;
		EventInfoRefresh();
		yield break;
	}

	public override void ControllerDidAppear()
	{
		StartObserveRaidBossList(REMOVE_ANIMATION_DONE_DELAY);
		AnalyticsListViewForCurrentList();
	}

	/// <summary>
	/// Reports the bosses in their on-screen order, resolving each id through raidBossMap.
	/// </summary>
	private void AnalyticsListViewForCurrentList()
	{
		var bosses = new List<RaidBoss>();
		for (int i=0; i<raidBossInstanceIds.Count; ++i)
		{
			var raidBossInstanceId = raidBossInstanceIds[i];
			bosses.Add(raidBossMap[raidBossInstanceId]);
		}
		Singleton<Analytics>.instance.RaidBossListView(model.RaidBossActivity, bosses);
	}

	/// <summary>
	/// Stops both coroutines so nothing refreshes during the transition, stores the scroll position
	/// in the model for the next setup, and releases any claim input blocker.
	/// </summary>
	public override IEnumerator AnimateControllerDisappear(Transition transition)
	{
		StopEventInfoCoroutine();
		StopObserveRaidBossList();

		this.tableRect.StopMovement();
		this.tableRect.skipUpdateTableRect = true;
		model.verticalNormalizedPosition = this.tableRect.verticalNormalizedPosition;
		if (inputBlocker != null) {
			Singleton<BlockableEventSystem>.instance.ClearInputBlocker(inputBlocker);
			inputBlocker = null;
		}

		yield break;
	}

	public override void ControllerDidDisappear()
	{
		// Updates the model snapshot so the next SetupAssetDependencies reads the current boss
		// list.
		model.RefreshRaidBossesList();
	}

	public override IEnumerator ModalDidDisappear(IModalController modal)
	{
		// Before setup finishes, the navigation bar and banner objects do not exist yet, so no
		// refresh runs.
		if (!setupComplete) {
			yield break;
		}
		EventInfoRefresh();
	}

	// Coroutines
	private void StartEventInfoCoroutine(EventInfo eventInfo)
	{
		StopEventInfoCoroutine();
		eventInfoRefreshCoroutine = StartCoroutine(EventInfoRefreshCR(eventInfo.endTime));
	}

	private void StopEventInfoCoroutine()
	{
		if (eventInfoRefreshCoroutine != null)
		{
			StopCoroutine(eventInfoRefreshCoroutine);
			eventInfoRefreshCoroutine = null;
		}
	}

	private void StartObserveRaidBossList(float delay = 0)
	{
		StopObserveRaidBossList();
		listenRaidBossCoroutine = StartCoroutine(ObserveRaidBossChangesCR(delay));
	}

	private void StopObserveRaidBossList()
	{
		if (listenRaidBossCoroutine != null)
		{
			StopCoroutine(listenRaidBossCoroutine);
			listenRaidBossCoroutine = null;
		}
	}

	// Table
	int ITableDataSource.NumberOfSections(TableRect tableRect)
	{
		return NUM_SECTIONS;
	}

	/// <summary>
	/// Example: with 4 bosses and a banner, the counts are 1, 4 and 0; with no bosses and no
	/// banner, they are 0, 0 and 1.
	/// </summary>
	int ITableDataSource.NumberOfItems(TableRect tableRect, int section)
	{
		int numberOfItems = 0;
		switch (section)
		{
			case INFO_SECTION:
				numberOfItems = (infoSectionItem != null) ? 1 : 0;
				break;

			case BOSS_SECTION:
				numberOfItems = raidBossInstanceIds.Count;
				break;

			case EMPTY_SECTION:
				numberOfItems = raidBossInstanceIds.Count > 0 ? 0 : 1;
				break;

			default:
				break;
		}

		return numberOfItems;
	}

	Rect ITableDataSource.SizeForItem(TableRect tableRect, int section, int index)
	{
		Rect size = emptyRect;
		switch (section)
		{
			case INFO_SECTION:
				size = this.infoSectionItemSize;
				break;

			case BOSS_SECTION:
				size = this.raidBossCellSize;
				break;

			case EMPTY_SECTION:
				size = this.emptyListCanvasGroupSize;
				break;

			default:
				break;
		}

		return size;
	}

	/// <summary>
	/// Info and placeholder items are single reused instances, so they are only moved to the park
	/// position; boss rows go back to the pool.
	/// </summary>
	void ITableDataSource.RecycleItem(TableRect tableRect, int section, int index, GameObject obj)
	{
		switch (section)
		{
			case INFO_SECTION:
				obj.transform.position = this.pooledObjectPosition;
				break;

			case BOSS_SECTION:
				RecycleBossRow(obj);
				break;

			case EMPTY_SECTION:
				obj.transform.position = this.pooledObjectPosition;
				break;

			default:
				break;
		}
	}

	/// <summary>
	/// The info and placeholder sections return the same instance on every call, while each boss
	/// row is a fresh pool spawn configured for its index.
	/// </summary>
	GameObject ITableDataSource.Item(TableRect tableRect, int section, int index)
	{
		GameObject prefab = null;
		switch (section)
		{
			case INFO_SECTION:
				prefab = infoSectionItem;
				break;

			case BOSS_SECTION:
				prefab = raidBossCellPool.SpawnObject();
				ConfigureBossRow(prefab, index);
				break;

			case EMPTY_SECTION:
				prefab = this.emptyListCanvasGroup.gameObject;
				break;

			default:
				break;
		}

		return prefab;
	}

	void ITableDataSource.RecycleHeader(TableRect tableRect, int section, GameObject obj)
	{
		obj.transform.position = this.pooledObjectPosition;
	}

	/// <summary>
	/// Only the boss section has a header, and stickyHeaders keeps it pinned while scrolling.
	/// </summary>
	Rect ITableDataSource.SizeForHeader(TableRect tableRect, int section)
	{
		Rect size = emptyRect;
		switch (section)
		{
			case INFO_SECTION:
				break;

			case BOSS_SECTION:
				size = this.bossSectionHeaderSize;
				break;

			default:
				break;
		}

		return size;
	}

	GameObject ITableDataSource.HeaderItem(TableRect tableRect, int section)
	{
		GameObject obj = null;
		switch (section)
		{
			case INFO_SECTION:
				break;

			case BOSS_SECTION:
				obj = this.bossSectionHeader;
				break;

			default:
				break;
		}
		return obj;
	}

	/// <summary>
	/// No section has a footer; the next two methods report an empty size and no object.
	/// </summary>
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

	// Utils

	private void ConfigureForRaidBossActivity(GameObject item)
	{
		if (item == null)
		{
			return;
		}

		RaidBossActivity activity = model.RaidBossActivity;
		foreach (RaidBossActivityView view in item.GetComponentsInChildren<RaidBossActivityView>(true))
		{
			view.Setup(activity, assetLoader, activity.TemplateIds);
		}
	}

	/// <summary>
	/// Fills a pooled cell for the boss at the given index. A row counts as claimed only when it is
	/// the selected boss and the selected copy is flagged claimed. Claimed rows get a reset,
	/// disabled press button and disabled claim buttons.
	/// </summary>
	private void ConfigureBossRow(GameObject item, int index)
	{
		RaidBossActivity activity = model.RaidBossActivity;

		string raidBossInstanceId = raidBossInstanceIds[index];
		RaidBoss raidBoss = raidBossMap[raidBossInstanceId];
		RaidBossInstanceViewAnimator viewAnimator = item.GetComponent<RaidBossInstanceViewAnimator>();
		viewAnimator.Setup(raidBoss, assetLoader, activity.TemplateIds);

		bool claimed = false;
		if (model.selectedRaidBoss != null && model.selectedRaidBoss.RaidBoss.Id.Equals(raidBoss.Id))
		{
			claimed = model.selectedRaidBoss.RaidBoss.claimed;
		}

		DarkenButton darkenButton = item.GetOrAddComponent<DarkenButton>();
		// Pooled cells keep components from earlier rows, so the button is re-enabled and fully
		// set up on each configure before the claimed check.
		darkenButton.enabled = true;
		darkenButton.Setup(OnRaidBossPressed, raidBoss, null);
		if (claimed)
		{
			darkenButton.enabled = false;
			darkenButton.Reset();
		}

		var claimButtons = item.GetComponentsInChildren<RaidBossInstanceButtonClaim>(true);
		foreach (RaidBossInstanceButtonClaim claimButton in claimButtons)
		{
			claimButton.OnButtonCallback = OnRaidBossClaimPressed;
			claimButton.enabled = !claimed;
		}

		// Animate Banner view after it goes to the screen
		if (animateInRaidBossIds.Contains(raidBossInstanceId))
		{
			animateInRaidBossIds.Remove(raidBossInstanceId);
			viewAnimator.AnimateBannerViewIn(RectTransform.Edge.Left, SLIDE_ANIMATION, 0.1f, PennerEasingFunctionType.BackEaseOut);
        }
	}

	/// <summary>
	/// Resets and disables the press button so a parked cell cannot react, then returns the cell
	/// through its PoolableObject.
	/// </summary>
	private void RecycleBossRow(GameObject item)
	{
		DarkenButton darkenButton = item.GetComponent<DarkenButton>();
		if (darkenButton != null)
		{
			darkenButton.Reset();
			darkenButton.enabled = false;
		}

		item.GetComponent<PoolableObject>().Destroy();
	}

	/// <summary>
	/// With no event info, only the back action and title are set. Outside the Main and Unlock
	/// phases, or when the activity lists no currencies, the bar shows the title-only text with
	/// currencies cleared and hidden; otherwise it shows the title and loads the currencies.
	/// </summary>
	private void SetupNavigationBarInfo(EventInfo eventInfo)
	{
		RaidBossActivity activity = model.RaidBossActivity;

		NavigationBar navBar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
		navBar.SetupNavigationItems(OnBackButtonPressed, activity.Display);

		if (eventInfo == null)
		{
		}
		else if ((eventInfo.phase != EventPhase.Main && eventInfo.phase != EventPhase.Unlock) || activity.DisplayCurrencyIds.Count == 0)
		{
			navBar.titleOnlyText.gameObject.SetActive(true);
			navBar.titleText.gameObject.SetActive(false);
			navBar.currenciesLayout.Clear();
			navBar.currenciesLayout.gameObject.SetActive(false);
		}
		else
		{
			navBar.titleOnlyText.gameObject.SetActive(false);
			navBar.titleText.gameObject.SetActive(true);
			navBar.currenciesLayout.gameObject.SetActive(true);
			navBar.currenciesLayout.LoadCurrencies(activity.DisplayCurrencyIds, assetLoader);
		}
	}

	/// <summary>
	/// Only visible boss rows are reconfigured; off-screen rows get configured when the table next
	/// spawns them.
	/// </summary>
	private void RefreshBossRows()
	{
		var indices = tableRect.VisibleIndexPaths();
		foreach (TableRect.IndexPath path in indices)
		{
			if (path.section == BOSS_SECTION)
			{
				GameObject obj = tableRect.ItemAt(path);
				ConfigureBossRow(obj, path.index);
			}
		}
	}

	// Coroutines
	private IEnumerator EventInfoRefreshCR(System.DateTime refreshDatetime)
	{
		while (true)
		{
			yield return new WaitForSeconds(0.5f); // Buffer
			var diff = Singleton<ServerTimeManager>.instance.GetUTC() - refreshDatetime;
			if (diff.TotalSeconds > 0)
			{
				EventInfoRefresh();
			}
		}
	}

	// Data
	private void EventInfoRefresh()
	{
		// Stopping first means that when this was called from the timer coroutine, the coroutine
		// ends here.
		StopEventInfoCoroutine();

		RaidBossActivity activity = model.RaidBossActivity;

		EventInfo eventInfo = UnlockUtils.GetEventInfo(activity.EventIds, activity.EventPhases);

		SetupNavigationBarInfo(eventInfo);

		// If we couldn't find an event info, this list is closed
		if (eventInfo == null)
		{
			// Popping the scene also stops both coroutines.
			OnBackButtonPressed();
        }
		// Otherwise, if the info is active, and has a time limit ...
		else if (eventInfo.phase != EventPhase.Unlock)
		{
			if (!isFirstRefresh)
			{
				RefreshBossRows();
			}
			isFirstRefresh = false;

			StartEventInfoCoroutine(eventInfo);
		}

		// Runs in every case, including after the screen was closed; a missing banner is skipped
		// inside.
		ConfigureForRaidBossActivity(this.infoSectionItem);
		ConfigureForRaidBossActivity(this.bossSectionHeader);
	}

	// OnClicks
	private void OnBackButtonPressed(object param = null)
	{
		// Both coroutines stop before the pop so neither acts on a dismissed scene.
		StopEventInfoCoroutine();
		StopObserveRaidBossList();
		Singleton<SceneManager>.instance.PopScene();
    }

	/// <summary>
	/// Stores the selection in the model, where ConfigureBossRow and the next setup read it.
	/// Available, Full, Escaped and Killed bosses open the rewards scene; any other state opens the
	/// details scene.
	/// </summary>
	private void OnRaidBossPressed(object param)
	{
		RaidBoss raidBoss = param as RaidBoss;

		model.selectedRaidBoss = new RaidBossObservable(raidBoss, null);

		DORTATIA.Profile.RaidBoss.State state = raidBoss.GetState();
		
		if (state == DORTATIA.Profile.RaidBoss.State.Available || state == DORTATIA.Profile.RaidBoss.State.Full ||
	        state == DORTATIA.Profile.RaidBoss.State.Escaped || state == DORTATIA.Profile.RaidBoss.State.Killed)
		{
			var routerModelData = new RaidBossRewardsModel
			{
				raidBossObservable = RaidBossObservable.ForwardObservable(model.selectedRaidBoss)
			};

			Singleton<SceneManager>.instance.PushScene(routerModelData);
		}
		else
		{
			// Unknown State Details Model
			RaidBossDetailsModel detailsSceneModel = new RaidBossDetailsModel() { raidBossInstance = RaidBossObservable.ForwardObservable(model.selectedRaidBoss) };
			Singleton<SceneManager>.instance.PushScene(detailsSceneModel);
		}
	}

	/// <summary>
	/// Shows a spinner while polling response.done each frame, then ends the spinner and passes the
	/// response to the optional completion.
	/// </summary>
	private IEnumerator WaitForDone(ThriftServer.BaseResponse response, string spinnerText, System.Action<ThriftServer.BaseResponse> completion = null)
	{
		var spinner = Singleton<ChromeManager>.instance.RequestSpinner(2.0f, spinnerText);
		while (!response.done)
		{
			yield return null;
		}
		Singleton<ChromeManager>.instance.SpinnerDone(spinner);

		if (completion != null)
		{
			completion(response);
		}
	}

	/// <summary>
	/// Stops list observation while the claim is in flight and blocks scene input. It then queues
	/// the claim, slides the matching visible row out and records the id. Once the response is
	/// done, observation restarts after 0.1 s, whatever the response holds.
	/// </summary>
	private void OnRaidBossClaimPressed(object param)
	{
		StopObserveRaidBossList();

		inputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();

		RaidBoss raidBoss = param as RaidBoss;

		var payload = new RBClaimRequest(raidBoss.Id);
		var request = new ThriftServer.Request { url = "rb/claim", payload = payload };
		var response = Singleton<ThriftServer>.instance.QueueRequest<RBClaimResponse>(request);

		// Find borrowed ref to view for use in animation
		// This stuff is so it doesn't need to pull from the profile
		var items = tableRect.VisibleIndexPaths(false);
		foreach (TableRect.IndexPath path in items)
		{
			if (path.section == BOSS_SECTION)
			{
				string raidBossInstanceId = raidBossInstanceIds[path.index];
				if (raidBossInstanceId.Equals(raidBoss.Id))
				{
					GameObject obj = tableRect.ItemAt(path);
					var removingView = obj.GetComponent<RaidBossInstanceViewAnimator>();
					removingView.AnimateBannerViewOut(RectTransform.Edge.Left, SLIDE_ANIMATION);
				}
			}
		}
		// Recorded whether or not the row was visible.
		claimedRaidBossIds.Add(raidBoss.Id);

		StartCoroutine(WaitForDone(response, string.Empty, delegate(ThriftServer.BaseResponse resp)
		{
			StartObserveRaidBossList(0.1f);
		}));

		// Sent right after queuing, before the response arrives.
		Singleton<Analytics>.instance.RaidBossDismiss(raidBoss);
	}
}
