/*
 * Drives the raid boss details screen: a rendered boss portrait with a stats overlay, a
 * state-dependent list of action rows, an optional debug row and a most-damage participant list,
 * all laid out by one TableRect that this class feeds as both data source and delegate.
 * SetupAssetDependencies resolves the boss instance, queues an initial details request and
 * registers assets. SetupLayout builds the views and pools, waits for that request, loads the
 * table and starts polling. After that, Update polls the server on a timer, and RaidBossDidChange,
 * subscribed to the boss observable, decides between a full table reload and an in-place refresh
 * of participant rows. The attack, purchase, team, rally and rewards buttons push other scenes or
 * modals.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol;
using DORTATIA.Protocol.RB;
using TMPro;
using Spine;
using PELDENOR;
using RaidBoss = DORTATIA.Profile.RaidBoss;
using RaidBossConfig = DORTATIA.Config.RaidBoss;

public class RaidBossDetailsController : SceneController<RaidBossDetailsModel>, ITableDataSource, ITableDelegate {
	/// <summary>
	/// Declaration order sets the order of the table's sections, and Num, the last value, is the
	/// section count returned by NumberOfSections.
	/// </summary>
	private enum Section {
		Boss = 0,
		DetailsSection,
		DebugSection,
		MostDamageSection,

		Num
	};

	/// <summary>
	/// Pairs one prebuilt action row with the boss states in which it is listed;
	/// RefreshDetailsSection filters on activeStates.
	/// </summary>
	private class DetailsRow {
		public RaidBossDetailsView view;
		public List<RaidBoss.State> activeStates;
	}

	/// <summary>
	/// Carried as modal userInfo so the purchase button can tell which offer to buy and whether the
	/// battle that follows is a power attack.
	/// </summary>
	private class PurchaseModalInfo {
		public CardOffer cardOffer;
		public bool isPowerAttack;
	}

	/// <summary>
	/// Integer counterparts of the Section enum values, kept at the same numbers.
	/// </summary>
	private const int BOSS_SECTION = 0;
	private const int DETAILS_SECTION = 1;
	private const int DEBUG_SECTION = 2;
	private const int MOSTDAMAGE_SECTION = 3;
	private const int NUM_SECTIONS = 4;

	private static LocalizedString RAID_BOSS_DETAILS_MASSIVE_ATTACK = LocalizedString.Create("RAID_BOSS_DETAILS_MASSIVE_ATTACK", "MASSIVE ATTACK");
	private static LocalizedString RAID_BOSS_DETAILS_INVALID_TEAM_HEADER = LocalizedString.Create("RAID_BOSS_DETAILS_INVALID_TEAM_HEADER", "INVALID TEAM");
	private static LocalizedString RAID_BOSS_DETAILS_INVALID_TEAM_BODY = LocalizedString.Create("RAID_BOSS_DETAILS_INVALID_TEAM_BODY", "You must change your team to one with heroes equipped before attacking this boss.");
	private static LocalizedString RAID_BOSS_DETAILS_CHANGE_NOW = LocalizedString.Create("RAID_BOSS_DETAILS_CHANGE_NOW", "CHANGE NOW");
	private static LocalizedString RAID_BOSS_DETAILS_BUY_FORMAT = LocalizedString.Create("RAID_BOSS_DETAILS_BUY_FORMAT", "BUY {0}?");
	private static LocalizedString RAID_BOSS_DETAILS_INSUFFICIENT_HEADER_FORMAT = LocalizedString.Create("RAID_BOSS_DETAILS_INSUFFICIENT_HEADER_FORMAT", "INSUFFICIENT {0}");
	private static LocalizedString RAID_BOSS_DETAILS_INSUFFICIENT_BODY_FORMAT = LocalizedString.Create("RAID_BOSS_DETAILS_INSUFFICIENT_BODY_FORMAT", "{0:N0} {1} is needed to attack.");
	private static LocalizedString RAID_BOSS_DETAILS_OK = LocalizedString.Create("RAID_BOSS_DETAILS_OK", "OK");
	private static LocalizedString RAID_BOSS_DETAILS_ATTACKING = LocalizedString.Create("RAID_BOSS_DETAILS_ATTACKING", "Attacking");

	[SerializeField]
	private GameObject objectPoolRoot;
	[SerializeField]
	private TableRect tableRect;

	public GameObject sectionHeaderPrefab;
	public BattleEnergyPotionPurchasePopupView battleEnergyPotionPopupPrefab;
	private RaidBossInstanceViewAnimator bossStatsView;
	private Rect bossStatsSize;
	public GameObject bossStatsPrefab;
	public Camera bossRenderCamera;
	public UnityEngine.UI.RawImage bossRenderView;
	public SkeletonAnimation bossSkeletonAnimation;
	public RectTransform bossStatsAnchor;

	public Transform bossBackgroundAnchor;
	public RaidBossDetailsView bossView;

	public RaidBossDetailsView attackRow;
	public RaidBossDetailsView changeTeamRow;
	public RaidBossDetailsView viewResultsRow;
	public RaidBossDetailsView rallyRow;
	public TeamScrollCardView scrollsView;
	public DarkenButton attackButton;
	public DarkenButton powerAttackButton;
	public DarkenButton changeTeamButton;
	public DarkenButton viewResultsButton;
	public DarkenButton rallyButton;
	/// <summary>
	/// Every candidate action row, built once in SetupDetailsSection; the table never reads this
	/// list directly.
	/// </summary>
	private List<DetailsRow> detailsRows;
	/// <summary>
	/// The subset of detailsRows whose activeStates hold the current boss state; it backs both the
	/// item count and the item views of the details section.
	/// </summary>
	private List<DetailsRow> activeDetailsRows;
	/// <summary>
	/// Last boss state seen, compared in RaidBossDidChange so that the details rows are re-filtered
	/// and the table fully reloaded only when the state actually changes.
	/// </summary>
	private RaidBoss.State previousState;

	private ObjectPool sectionHeaderPool;

	public RaidBossParticipantView mostDamagePlayerPrefab;
	public RaidBossParticipantView mostDamageEmptyPrefab;
	/// <summary>
	/// The single placeholder shown when there are no participants; it is instantiated once and
	/// parked or activated rather than pooled.
	/// </summary>
	private RaidBossParticipantView mostDamageEmptyView;
	private ObjectPool mostDamagePlayerPool;
	/// <summary>
	/// Local copy of the participant list, replaced on each change notification that carries
	/// participants; an empty list still yields one placeholder row.
	/// </summary>
	private List<RBParticipant> mostDamagePlayers;

	private InputBlocker sceneInputBlocker;
	private InputBlocker modalInputBlocker;

	/// <summary>
	/// Gate that Update checks before starting a poll; cleared while a poll or a battle transition
	/// is under way and restored by ResumePollDetails.
	/// </summary>
	private bool canPollDetails;
	/// <summary>
	/// Guards against two details requests running at once if PollDetails is started again before
	/// the first finishes.
	/// </summary>
	private bool isPollingDetails;
	/// <summary>
	/// Server-UTC time at or after which Update starts the next poll.
	/// </summary>
	private DateTime nextPollDetails;
	/// <summary>
	/// Details request queued in SetupAssetDependencies and awaited later in SetupLayout, so the
	/// request runs while assets load.
	/// </summary>
	private ThriftServer.Response<RBDetailsResponse> initialDetailsResponse;

	/// <summary>
	/// Set as the last step of SetupLayout; until then Update does nothing, so polling cannot touch
	/// views that do not yet exist.
	/// </summary>
	private bool isSetup;

	[SerializeField]
	private bool showDebugSection;
	public GameObject debugButtonPrefab;
	private ObjectPool debugButtonPool;

	public int NumberOfSections (TableRect tableRect) {
		return (int)Section.Num;
	}

	/// <summary>
	/// Boss section has one row, the details section one per active row, and the debug section one
	/// row only when both the global debug flag and the serialized flag are on. The most-damage
	/// section shows one row per participant, or a single placeholder row when the list is empty,
	/// e.g. 0 participants gives 1 row and 3 give 3.
	/// </summary>
	public int NumberOfItems (TableRect tableRect, int section) {
		int num = 0;
		switch ((Section)section) {
		case Section.Boss:
			num = 1;
			break;
		case Section.DetailsSection:
			num = activeDetailsRows.Count;
			break;
		case Section.DebugSection:
			if (Constants.showDebugOptions && showDebugSection) {
				num = 1;
			}
			break;
		case Section.MostDamageSection:
			if (mostDamagePlayers.Count > 0) {
				num = mostDamagePlayers.Count;
			} else {
				num = 1;
			}
			break;
		}
		return num;
	}

	/// <summary>
	/// Heights come from the views themselves; participant rows are sized with a null model, so
	/// every participant row, like the placeholder, gets the size of its prefab.
	/// </summary>
	public Rect SizeForItem (TableRect tableRect, int section, int index) {
		var rect = new Rect();
		switch ((Section)section) {
		case Section.Boss:
			rect = bossView.SizeForView(model.raidBossInstance.RaidBoss);
			break;
		case Section.DetailsSection:
			rect = activeDetailsRows[index].view.SizeForView(model.raidBossInstance.RaidBoss);
			break;
		case Section.DebugSection:
			if (Constants.showDebugOptions && showDebugSection) {
				rect = debugButtonPrefab.GetComponent<RectTransform>().rect;
			}
			break;
		case Section.MostDamageSection:
			if (mostDamagePlayers.Count > 0) {
				rect = mostDamagePlayerPrefab.SizeForView(null);
			} else {
				rect = mostDamageEmptyPrefab.SizeForView(null);
			}
			break;
		}
		return rect;
	}

	/// <summary>
	/// Boss and details views are single scene instances, so recycling only reparents them under
	/// the pool root; debug buttons return to their pool.
	/// </summary>
	public void RecycleItem (TableRect tableRect, int section, int index, GameObject obj) {
		switch ((Section)section) {
		case Section.Boss:
		case Section.DetailsSection:
			obj.transform.SetParent(objectPoolRoot.transform, false);
			break;
		case Section.DebugSection:
			debugButtonPool.PoolObject(obj);
			break;
		case Section.MostDamageSection:
			// The choice follows which view is recycled. The empty placeholder is a single
			// instance that is parked and deactivated, never pooled.
			if (obj != mostDamageEmptyView.gameObject) {
				mostDamagePlayerPool.PoolObject(obj);
			} else {
				obj.SetActive(false);
				mostDamageEmptyView.GetComponent<RectTransform>().SetParent(objectPoolRoot.transform, false);
			}
			break;
		}
	}

	/// <summary>
	/// Details rows are reactivated and set up again on each request because recycling leaves them
	/// parked, and their content depends on the current boss and participants.
	/// </summary>
	public GameObject Item (TableRect tableRect, int section, int index) {
		GameObject go = null;
		switch ((Section)section) {
		case Section.Boss:
			go = bossView.gameObject;
			break;
		case Section.DetailsSection:
			var view = activeDetailsRows[index].view;
			go = view.gameObject;
			go.SetActive(true);
			view.Setup(model.raidBossInstance.RaidBoss, model.raidBossInstance.Participants, assetLoader);
			break;
		// The spawned button is rebound each time it is handed out, so its press always starts
		// HackPowerAttack even when reused from the pool.
		case Section.DebugSection:
			if (Constants.showDebugOptions && showDebugSection) {
				GameObject debugButton = debugButtonPool.SpawnObject();
				TextMeshProUGUI textMesh = debugButton.GetComponentInChildren<TextMeshProUGUI>();
				textMesh.text = RAID_BOSS_DETAILS_MASSIVE_ATTACK;
				DarkenButton debugDarkenButton = debugButton.GetOrAddComponent<DarkenButton>();
				debugDarkenButton.Setup(delegate(object buttonObject) {
					StartCoroutine(HackPowerAttack());
				});
				go = debugButton.gameObject;
			}			
			break;
		// Pooled participant rows are reconfigured from mostDamagePlayers at the requested index;
		// with no participants the shared placeholder is returned and made active.
		case Section.MostDamageSection:
			if (mostDamagePlayers.Count > 0) {
				go = mostDamagePlayerPool.SpawnObject();
				RaidBossParticipantView participantView = go.GetComponent<RaidBossParticipantView>();
				RBParticipant participant = mostDamagePlayers[index];
				ConfigureParticipantRow(participantView, participant);
			} else {
				go = mostDamageEmptyView.gameObject;
				go.SetActive(true);
			}
			break;
		}
		return go;
	}

	/// <summary>
	/// Only the debug and most-damage sections produce headers, and both draw them from
	/// sectionHeaderPool; any other header object is parked and deactivated.
	/// </summary>
	public void RecycleHeader (TableRect tableRect, int section, GameObject obj) {
		if (section == (int)Section.DebugSection || section == (int)Section.MostDamageSection) {
			sectionHeaderPool.PoolObject(obj);
		} else {
			obj.transform.SetParent(objectPoolRoot.transform, false);
			obj.SetActive(false);
		}
	}

	public void RecycleFooter (TableRect tableRect, int section, GameObject obj) {}

	/// <summary>
	/// An empty Rect means no header; the debug header follows the same two flags as its row, while
	/// the most-damage header is always sized.
	/// </summary>
	public Rect SizeForHeader (TableRect tableRect, int section) {
		var rect = new Rect();
		switch ((Section)section) {
		case Section.DebugSection:
			if (Constants.showDebugOptions && showDebugSection) {
				rect = sectionHeaderPrefab.GetComponent<RectTransform>().rect;
			}
			break;
		case Section.MostDamageSection:
			rect = sectionHeaderPrefab.GetComponent<RectTransform>().rect;
			break;
		}
		return rect;
	}

	public Rect SizeForFooter (TableRect tableRect, int section) {
		return new Rect();
	}

	public GameObject HeaderItem (TableRect tableRect, int section) {
		GameObject go = null;
		switch ((Section)section) {
		case Section.DebugSection:
			if (Constants.showDebugOptions && showDebugSection) {
				GameObject header = sectionHeaderPool.SpawnObject();
				TextMeshProUGUI textMesh = header.GetComponentInChildren<TextMeshProUGUI>();
				if (textMesh != null) {
					textMesh.text = "DEBUG ONLY";
				}
				go = header;
			}
			break;
		case Section.MostDamageSection:
			GameObject damageheader = sectionHeaderPool.SpawnObject();
			TextMeshProUGUI damageTextMesh = damageheader.GetComponentInChildren<TextMeshProUGUI>();
			if (damageTextMesh != null) {
				damageTextMesh.text = RaidBossParticipantView.RAID_BOSS_MOST_DAMAGE_SECTION_HEADER_TEXT;
			}
			go = damageheader;
			break;
		}
		return go;
	}
	
	public GameObject FooterItem (TableRect tableRect, int section) {
		return null;
	}

	/// <summary>
	/// Moving the stats anchor to the last sibling after each layout keeps the boss stats overlay
	/// drawn above the table items that were added or reordered.
	/// </summary>
	public void LayoutDidChange (TableRect tableRect) {
		bossStatsAnchor.SetAsLastSibling();
	}

	/// <summary>
	/// Tears down the three pools created in SetupLayout; the null checks cover a scene that is
	/// destroyed before SetupLayout ran.
	/// </summary>
	public override void OnDestroy () {
		if (sectionHeaderPool != null) {
			sectionHeaderPool.Destroy();
			sectionHeaderPool = null;
		}
		if (mostDamagePlayerPool != null) {
			mostDamagePlayerPool.Destroy();
			mostDamagePlayerPool = null;
		}
		if (debugButtonPool != null) {
			debugButtonPool.Destroy();
			debugButtonPool = null;
		}
		base.OnDestroy();
	}

	/// <summary>
	/// Returns early until a player profile exists and SetupLayout has finished; after that it only
	/// drives the poll timer.
	/// </summary>
	private void Update () {
		if (ProfileManager.Player == null) {
			return;
		}

		if (!isSetup){
			return;
		}

		UpdatePollDetails();
	}

	/// <summary>
	/// Starts at most one poll per due time, because PollDetails first clears canPollDetails, so
	/// later frames skip until the poll resumes it.
	/// </summary>
	private void UpdatePollDetails () {
		if (!canPollDetails) {
			return;
		}

		DateTime currentTime = ServerTimeManager.instance.GetUTC();
		if (currentTime >= nextPollDetails) {
			StartCoroutine(PollDetails());
		}
	}

	/// <summary>
	/// Stops Update from starting polls; used before leaving for battle and while a poll or debug
	/// attack is running.
	/// </summary>
	private void PausePollDetails () {
		if (canPollDetails) {
			canPollDetails = false;
		}
	}

	/// <summary>
	/// Polling resumes only while the boss is neither Escaped, Killed nor None; in those end states
	/// it stays off for good, since nothing here re-enables it.
	/// </summary>
	private void ResumePollDetails () {
		RaidBoss rb = model.raidBossInstance.RaidBoss;
		RaidBoss.State curState = rb.GetState();

		if (curState != RaidBoss.State.Escaped && curState != RaidBoss.State.Killed && curState != RaidBoss.State.None) {
			if (!canPollDetails) {
				canPollDetails = true;
			}

			RefreshNextPollDetails();
		} else {
			canPollDetails = false;
		}
	}

	/// <summary>
	/// Moves the next poll time only forward. For example, with a 10-second interval at server time
	/// t=100s, nextPollDetails becomes 110s, but if it is already 115s it is left at 115s.
	/// </summary>
	private void RefreshNextPollDetails () {
		double pollInterval = ConfigManager.Data.PollSettings.RaidBossIntervalFrequentSeconds;
		var potentialNextPollTime = ServerTimeManager.instance.GetUTC().AddSeconds(pollInterval);
		if (potentialNextPollTime > nextPollDetails) {
			nextPollDetails = potentialNextPollTime;
		}
	}

	/// <summary>
	/// Pauses polling at once, sends one details request with the cached revision, applies any
	/// returned payload to the shared observable, which calls RaidBossDidChange, and then resumes
	/// polling. Errors are muted, and on an empty payload the state is left unchanged.
	/// </summary>
	private IEnumerator PollDetails () {
		PausePollDetails();
		if (!isPollingDetails) {
			isPollingDetails = true;
			var detailsPayload = new RBDetailsRequest(model.raidBossInstance.RaidBoss.Id);
			detailsPayload.Revision = model.raidBossInstance.RaidBoss.Revision;
			var detailsReq = new ThriftServer.Request {
				url = "rb/details",
				payload = detailsPayload,
				muteError = true
			};
			var response = ThriftServer.instance.QueueRequest<RBDetailsResponse>(detailsReq);
			// Waits frame by frame on the queued request rather than blocking the main thread.
			while (!response.done) {
				yield return null;
			}
			if (response.payloadBase != null) {
				model.raidBossInstance.RaidBossDidChange(response.payload.RaidBoss, response.payload.Participants, null);
			}
			isPollingDetails = false;
		}
		ResumePollDetails();
	}

	/// <summary>
	/// When the scene is opened without a boss, the boss list is fetched and the first available
	/// boss is taken. A details request is then queued without waiting if participants are missing
	/// or the instance is flagged stale, and the background, Spine skeleton, optional ambient FX
	/// and row assets are registered with the asset loader for synchronous access in SetupLayout.
	/// </summary>
	public override IEnumerator SetupAssetDependencies () {
		if (model.raidBossInstance == null) {
			var payload = RBListRequest.RequestWithPlayerRevisions(true);
			var request = new ThriftServer.Request {
				url = "rb/list",
				payload = payload
			};
			var response = ThriftServer.instance.QueueRequest<RBListResponse>(request);
			while (!response.done) {
				yield return null;
			}
			if (ProfileManager.Player.RaidBosses != null) {
				List<RaidBoss> availableList = ProfileManager.Player.GetAvailableRaidBosses();
				if (availableList.Count > 0) {
					model.raidBossInstance = new RaidBossObservable(availableList[0], null);
				}
			}
		}

		// The response is stored and awaited later in SetupLayout instead of here, so the request
		// overlaps asset loading.
		if (model.raidBossInstance.Participants == null || model.raidBossInstance.NeedsRefresh) {
			var detailsPayload = new RBDetailsRequest(model.raidBossInstance.RaidBoss.Id);
			detailsPayload.Revision = model.raidBossInstance.RaidBoss.Revision;
			var detailsReq = new ThriftServer.Request {
				url = "rb/details",
				payload = detailsPayload
			};
			initialDetailsResponse = ThriftServer.instance.QueueRequest<RBDetailsResponse>(detailsReq);
		}

		RaidBossConfig rbConfig = model.raidBossInstance.RaidBoss.ConfigRaidBoss;
		Asset backgroundAsset = ConfigManager.Data.Assets[rbConfig.HeroBackgroundAssetId];
		assetLoader.AddSync<GameObject>(backgroundAsset);
		TemplateUtilities.PrefetchAssets(assetLoader, rbConfig.TemplatePrefetch);

		HeroAsset bossAsset = ConfigManager.Data.HeroAssets[rbConfig.HeroAssetId];
		assetLoader.AddSync<SkeletonDataAsset>(bossAsset.BundleId, bossAsset.AnimAssetPath, AssetType.HeroAnimated);
		if (!string.IsNullOrEmpty(bossAsset.AmbientFxAssetPath)) {
			assetLoader.AddSync<GameObject>(bossAsset.BundleId, bossAsset.AmbientFxAssetPath, AssetType.HeroAmbientFX);
		}
		
		// The rally row is not in this list, so it registers no assets here.
		List<RaidBossDetailsView> detailsPrefetchList = new List<RaidBossDetailsView> {
			bossView,
			attackRow,
			viewResultsRow,
			changeTeamRow
		};
		for (int i = 0; i < detailsPrefetchList.Count; i++) {
			RaidBossDetailsView cur = detailsPrefetchList[i];
			cur.AssetsForModel(model.raidBossInstance.RaidBoss, model.raidBossInstance.Participants, assetLoader);
		}
	}
	
	/// <summary>
	/// Builds the whole screen in order. Background and render texture come first, then the Spine
	/// boss with its idle loop and FX, the boss stats overlay and team and scroll views, then
	/// details rows, buttons, nav bar and pools. It then waits for the initial details response,
	/// fills participants, loads the table, subscribes to boss changes and arms polling. isSetup is
	/// set last so Update stays idle until everything exists.
	/// </summary>
	public override IEnumerator SetupLayout () {
		AudioManager.instance.PlayNonBattleMusic();
		if (model.scrollUtil == null) {
			model.scrollUtil = new ScrollEquipUtil(ProfileManager.Player, model.raidBossInstance.RaidBoss.RaidBossActivity);
		}
		model.scrollUtil.CleanseScrolls(ProfileManager.Player);

		RaidBossConfig rbConfig = ConfigManager.Data.RaidBosses[model.raidBossInstance.RaidBoss.ConfigId];
		Asset backgroundAsset = ConfigManager.Data.Assets[rbConfig.HeroBackgroundAssetId];

		GameObject backgroundAssetPrefab = assetLoader.GetSync<GameObject>(backgroundAsset);

		bossStatsSize = bossStatsPrefab.GetComponent<RectTransform>().rect;
		GameObject bossStatsObj = GameObject.Instantiate(bossStatsPrefab);
		bossStatsView = bossStatsObj.GetComponent<RaidBossInstanceViewAnimator>();
		
		GameObject backgroundObj = GameObject.Instantiate(backgroundAssetPrefab);
		Transform backgroundTransform = backgroundObj.GetComponent<Transform>();
		backgroundTransform.localPosition = Vector3.zero;
		backgroundTransform.SetParent(bossBackgroundAnchor, false);

		// Render scale relative to a 320-pixel-wide screen, kept between 1 and 8. A 200-pixel
		// screen gives 0.625, raised to 1; a 3000-pixel screen gives 9.375, capped at 8.
		float res = Mathf.Clamp((float)Screen.width / 320, 1.0f, 8.0f);

		Rect bossViewSize = bossView.GetComponent<RectTransform>().rect;
		// Width rounds up and height rounds down, and both are then made even. For example, a
		// 321x181 view at scale 1 gives 321, which becomes 322, and 181, which becomes 182.
		Int32 textureWidth = Mathf.CeilToInt(bossViewSize.width * res);
		Int32 textureHeight = Mathf.FloorToInt(bossViewSize.height * res);
		if (textureWidth % 2 != 0) {
			textureWidth++;
		}
		if (textureHeight % 2 != 0) {
			textureHeight++;
		}

		// The boss camera renders into this texture, which the RawImage then shows inside the UI;
		// the 24 requests a depth buffer.
		RenderTexture bossRenderTexture = new RenderTexture(textureWidth, textureHeight, 24);
		bossRenderView.texture = bossRenderTexture;
		bossRenderCamera.targetTexture = bossRenderTexture;

		// The viewport corners are projected at the background's depth, so tr.y - bl.y is the
		// world height the camera sees at that plane.
		float backgroundDist = bossBackgroundAnchor.position.z - bossRenderCamera.transform.position.z;
		Vector3 bl = bossRenderCamera.ViewportToWorldPoint(new Vector3(0.0f, 0.0f, backgroundDist));
		Vector3 tr = bossRenderCamera.ViewportToWorldPoint(new Vector3(1.0f, 1.0f, backgroundDist));

		// refScale is the ratio of sprite pixel width to view width, never below 1. For example, a
		// 1024-wide sprite in a 320-wide view gives 3.2, and a visible height of 10 units then
		// scales the background by 10 / 3.2 = 3.125.
		float refScale = Mathf.Max(1.0f, backgroundObj.GetComponent<SpriteRenderer>().sprite.rect.width / bossViewSize.width);
		float scale = (tr.y - bl.y) / refScale;
		bossBackgroundAnchor.localScale = new Vector3(scale, scale, 1.0f);

		bossStatsView.OnShakeCallback = OnShakeCallback;

		HeroAsset bossAsset = ConfigManager.Data.HeroAssets[rbConfig.HeroAssetId];
		var skeleton = assetLoader.GetSync<SkeletonDataAsset>(bossAsset.AnimAssetPath);
		var skeletonData = skeleton.GetSkeletonData(true);
		
		bossSkeletonAnimation.skeletonDataAsset = skeleton;
		bossSkeletonAnimation.Reset();
		
		// Uses the first animation whose name is "idle" in any letter case; if none matches, the
		// animation set by Reset is left in place.
		ExposedList<Spine.Animation> animations = skeletonData.animations;
		foreach (Spine.Animation anim in animations) {
			if (!string.IsNullOrEmpty(anim.name) && anim.name.ToLower().Equals("idle")) {
				bossSkeletonAnimation.loop = true;
				bossSkeletonAnimation.AnimationName = anim.name;
				break;
			}
		}
		
		// Updating once immediately applies the chosen animation before the first rendered frame.
		bossSkeletonAnimation.Update();
		
		if (string.IsNullOrEmpty(bossAsset.AmbientFxAssetPath) == false) {
			GameObject ambientAsset = assetLoader.GetSync<GameObject>(bossAsset.AmbientFxAssetPath);
			GameObject ambientFx = GameObject.Instantiate(ambientAsset);
			ambientFx.transform.SetParent(bossSkeletonAnimation.transform, false);
			MonsterFXView fxView = ambientFx.GetComponent<MonsterFXView>();
			fxView.BurnComplete();
			
			// Each bone follower in the FX is rebound to the boss skeleton, and the renderer, mesh
			// renderer and mesh filter on the skeleton object it used to follow are destroyed, so
			// the FX moves with the boss's bones.
			BoneFollower[] boneFollowers = ambientFx.GetComponentsInChildren<BoneFollower>(true);
			foreach (BoneFollower bf in boneFollowers) {
				GameObject go = bf.skeletonRenderer.gameObject;
				bf.skeletonRenderer = bossSkeletonAnimation;
				bf.Reset();
				
				Destroy(go.GetComponent<SkeletonRenderer>());
				Destroy(go.GetComponent<MeshRenderer>());
				Destroy(go.GetComponent<MeshFilter>());
			}
		}

		SetupBossSection(bossStatsView, bossStatsAnchor);
		RaidBossDetailsRewardsButton rewardsButton = bossStatsView.GetComponentInChildren<RaidBossDetailsRewardsButton>();
		if (rewardsButton != null) {
			rewardsButton.GetComponent<DarkenButton>().Setup(OnRewardsPressed);
		}

		RaidBoss rbInstance = model.raidBossInstance.RaidBoss;
		Team currentTeam = TeamUtil.instance.GetTeamForSituation(rbInstance.ConfigRaidBoss);
		
		Player player = ProfileManager.Player;
		TeamStats teamStats = changeTeamRow.GetComponent<TeamStats>();
		teamStats.LoadWithTeam(currentTeam, player, model.scrollUtil.scrolls);
		
		scrollsView.scrollCardPressed.AddListener(OnTeamScrollCardPressed);
		scrollsView.LoadWithScrolls(model.scrollUtil.scrolls, ProfileManager.Player, assetLoader);

		SetupDetailsSection();
		SetupDetailsButtons();
		SetupNavigationBarInfo();
		
		// Pools are created before the table is loaded because Item and HeaderItem spawn from
		// them; the debug pool exists only when both debug flags are on, matching the checks in
		// the data-source methods.
		sectionHeaderPool = new ObjectPool(sectionHeaderPrefab, 1, objectPoolRoot, false);
		if (Constants.showDebugOptions && showDebugSection) {
			debugButtonPool = new ObjectPool(debugButtonPrefab, 1, objectPoolRoot, false);
		}
		mostDamagePlayerPool = new ObjectPool(mostDamagePlayerPrefab.gameObject, 4, objectPoolRoot, false);
		mostDamageEmptyView = GameObject.Instantiate(mostDamageEmptyPrefab);
		mostDamageEmptyView.GetComponent<RectTransform>().SetParent(objectPoolRoot.transform, false);
		mostDamageEmptyView.gameObject.SetActive(false);

		// Waits for the request queued in SetupAssetDependencies and pushes its result through the
		// observable before participants are copied, so the first table load uses fresh data.
		if (initialDetailsResponse != null) {
			while (!initialDetailsResponse.done) {
				yield return null;
			}
			model.raidBossInstance.RaidBossDidChange(initialDetailsResponse.payload.RaidBoss, initialDetailsResponse.payload.Participants, null);
			initialDetailsResponse = null;
		}
				
		// Copied into a new list so later changes to the observable's list do not alter what the
		// table is showing.
		mostDamagePlayers = new List<RBParticipant>();
		if (model.raidBossInstance.Participants != null) {
			mostDamagePlayers.AddRange(model.raidBossInstance.Participants);
		}

		RefreshDetailsSection();

		UpdateBossSection(bossStatsView, true);
		previousState = model.raidBossInstance.RaidBoss.GetState();
		
		// Data source and delegate are assigned only after every list they read is filled;
		// ReloadData would otherwise index empty or null lists.
		tableRect.dataSource = this;
		tableRect.tableDelegate = this;
		tableRect.bottomMargin = 18.0f;
		tableRect.stickyHeaders = true;

		tableRect.ReloadData();
		// Restores the scroll position saved in AnimateControllerDisappear when returning to this
		// scene.
		tableRect.verticalNormalizedPosition = model.verticalNormalizedPosition;
		tableRect.ReloadUI(false);

		// ResumePollDetails may set nextPollDetails, and the assignment below then sets the first
		// poll to exactly one interval from now.
		ResumePollDetails();

		model.raidBossInstance.observerCallbacks += RaidBossDidChange;
		var nowUTC = ServerTimeManager.instance.GetUTC();
		double pollInterval = ConfigManager.Data.PollSettings.RaidBossIntervalFrequentSeconds;
		nextPollDetails = nowUTC.AddSeconds(pollInterval);

		isSetup = true;
	}
	
	/// <summary>
	/// Stops table updates, drops any input blockers and spinner left by a purchase or debug
	/// attack, saves the scroll position and unsubscribes from boss changes, so a hidden scene no
	/// longer reacts to the observable.
	/// </summary>
	public override IEnumerator AnimateControllerDisappear (Transition transition) {
		tableRect.skipUpdateTableRect = true;
		BlockableEventSystem.instance.ClearInputBlocker(sceneInputBlocker);
		sceneInputBlocker = null;
		BlockableEventSystem.instance.ClearInputBlocker(modalInputBlocker);
		modalInputBlocker = null;
		
		model.verticalNormalizedPosition = tableRect.verticalNormalizedPosition;
		ChromeManager.instance.ClearSpinner();
		
		model.raidBossInstance.observerCallbacks -= RaidBossDidChange;
		
		yield break;
	}
	
	/// <summary>
	/// Removes the scroll listener added in SetupLayout, so a repeated setup does not add it twice,
	/// and recycles all table children back to pools and the pool root.
	/// </summary>
	public override void ControllerDidDisappear () {
		scrollsView.scrollCardPressed.RemoveListener(OnTeamScrollCardPressed);
		tableRect.RecycleChildren(true);
	}

	/// <summary>
	/// If the HUD bar already shows the boss's attack currency, the nav bar shows only its title;
	/// otherwise it shows the title together with that currency.
	/// </summary>
	void SetupNavigationBarInfo () {
		RaidBoss rb = model.raidBossInstance.RaidBoss;

		RaidBossConfig raidBossConfig = ConfigManager.Data.RaidBosses[rb.ConfigId];
		GamerHudBar hudBar = ChromeManager.instance.chrome.gamerHudBar;
		bool showCurrencies = !hudBar.CurrencyShownOnBar(raidBossConfig.DerivedAttackCurrency.CurrencyId);
		
		NavigationBar navBar = ChromeManager.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
		navBar.SetupNavigationItems(OnBackButtonPressed, raidBossConfig.Display, string.Empty, null, false);
		if (showCurrencies == false){
			navBar.titleOnlyText.gameObject.SetActive(true);
			navBar.titleText.gameObject.SetActive(false);
			navBar.currenciesLayout.Clear();
			navBar.currenciesLayout.gameObject.SetActive(false);
		}else{
			navBar.titleOnlyText.gameObject.SetActive(false);
			navBar.titleText.gameObject.SetActive(true);
			navBar.currenciesLayout.gameObject.SetActive(true);
			navBar.currenciesLayout.LoadCurrencies(new List<string>(){raidBossConfig.DerivedAttackCurrency.CurrencyId}, assetLoader);
		}
	}

	/// <summary>
	/// The button is reset before binding so a pooled row never keeps a handler from its previous
	/// participant, and only rows with a Gamer respond to taps.
	/// </summary>
	private void ConfigureParticipantRow (RaidBossParticipantView participantView, RBParticipant participant) {
		participantView.AssetsForModel(participant, assetLoader);
		participantView.Setup(participant, assetLoader);
		DarkenButton darkenButton = participantView.GetOrAddComponent<DarkenButton>();
		darkenButton.Reset();
		if (participant.Gamer != null) {
			darkenButton.Setup(OnParticipantPressed, participant);
		}
		participantView.heroView.Setup(participant.Gamer, assetLoader, emptyTemplates);
	}

	/// <summary>
	/// A null scrollId marks an empty slot and opens hero and scroll selection; otherwise the
	/// scroll at buttonIndex opens in a details scene with swap, unequip and sell buttons.
	/// </summary>
	private void OnTeamScrollCardPressed (string scrollId, int buttonIndex) {
		if (scrollId == null) {
			Analytics.instance.NavigationButtonPress(model.scene.ToString(), String.Format("TeamViewTap|{0}", buttonIndex), Scene.TeamAddHeroSelection.ToString(), string.Empty);
			
			TeamAddHeroSelectionSceneModel selectionModel = TeamAddHeroSelectionSceneModel.ModelForTeamScrollEquip(null, model.scrollUtil);
			SceneManager.instance.PushScene(selectionModel);
		} else {
			Scroll scroll = model.scrollUtil.scrolls[buttonIndex];
			
			ScrollDetailsSceneModel scrollModel = new ScrollDetailsSceneModel { 
			scrolls = new []{ scroll }, 
			scrollIndex = 0, 
			scrollUtil = model.scrollUtil, 
			disablePagingIndicator = false 
			};
			scrollModel.buttons = new ScrollDetailsSceneModel.ButtonInfo[]{ 
				new ScrollDetailsSceneModel.ButtonInfo { type = ScrollDetailsSceneModel.ButtonType.Swap }, 
				new ScrollDetailsSceneModel.ButtonInfo { type = ScrollDetailsSceneModel.ButtonType.Unequip }, 
				new ScrollDetailsSceneModel.ButtonInfo { type = ScrollDetailsSceneModel.ButtonType.Sell }
			};
			SceneManager.instance.PushScene(scrollModel);
		}
	}

	/// <summary>
	/// Plays the "Hit" animation once whenever the stats overlay shakes. The End handler is removed
	/// before being added so repeated shakes never subscribe it twice.
	/// </summary>
	private void OnShakeCallback (RaidBossInstanceViewAnimator param) {
		bossSkeletonAnimation.state.End -= SkeletonAnimationDone;
		bossSkeletonAnimation.state.SetAnimation(0, "Hit", false);
		bossSkeletonAnimation.state.TimeScale = 1.0f;
		bossSkeletonAnimation.state.End += SkeletonAnimationDone;
	}

	/// <summary>
	/// Unsubscribes itself, so only the end of the hit animation triggers the return to idle.
	/// </summary>
	private void SkeletonAnimationDone (Spine.AnimationState state, int track) {
		state.End -= SkeletonAnimationDone;
		StartCoroutine(SetToIdle());
	}

	/// <summary>
	/// Waits one frame, so the switch to the looping "Idle" animation happens outside the Spine End
	/// event that triggered it.
	/// </summary>
	private IEnumerator SetToIdle () {
		yield return null;
		bossSkeletonAnimation.state.TimeScale = 1.0f;
		bossSkeletonAnimation.state.SetAnimation(0, "Idle", true);
	}

	void OnBackButtonPressed (object param) {
		SceneManager.instance.PopScene();
	}
	
	/// <summary>
	/// Checks run in order and the first failure shows its modal and stops: empty team, more heroes
	/// than allowed, then more relics than allowed. Only then is battle energy checked. If the
	/// player has enough energy, polling pauses and the battle starts. Otherwise a buy-energy modal
	/// is offered when a step-up offer has stock and its currency can be bought, and every other
	/// case ends in the insufficient-energy alert.
	/// </summary>
	void OnAttackPressed (object param) {
		RaidBoss rbInstance = model.raidBossInstance.RaidBoss;
		Team team = TeamUtil.instance.GetTeamForSituation(rbInstance.ConfigRaidBoss);
		if (team.EmptyTeam) {
			LocalizedString title = RAID_BOSS_DETAILS_INVALID_TEAM_HEADER;
			LocalizedString body = RAID_BOSS_DETAILS_INVALID_TEAM_BODY;
			LocalizedString primary = RAID_BOSS_DETAILS_CHANGE_NOW;
			AlertViewModalModel modalModel = AlertViewModalModel.OneChoice(title, body, primary, delegate(object obj) {
				ModalManager.instance.PopModal();
				OnChangeTeamPressed(null);
			});
			modalModel.showCloseButton = true;
			modalModel.closeButtonCallback = delegate (object obj) {
				ModalManager.instance.PopModal();
			};
			ModalManager.instance.PushModal(modalModel);
			return;
		}
		
		if (ProfileManager.Player.Heroes.Count > ProfileManager.Player.Stats.MaxHeroes) {
			HeroMaxModel heroMaxModel = new HeroMaxModel();
			heroMaxModel.reason = HeroMaxModel.Reason.OverCapacity;
			heroMaxModel.AnalyticsLogNavigateButtonPress(Scene.RaidBossDetails, model.raidBossInstance.RaidBoss.AnalyticsSerializeRaidBossListEntry());
			ModalManager.instance.PushModal(heroMaxModel);
			return;
		}

		if (ProfileManager.Player.Relics.Count > ConfigManager.Data.Settings.MaxRelics) {
			PlayerUtils.ShowMaxRelicModal();
			return;
		}
		
		// Any non-empty string argument means a power attack; powerAttackButton passes "true",
		// while the plain attack button passes none.
		bool isPowerAttack = !string.IsNullOrEmpty(param as string);
		
		if (rbInstance.PlayerHasBattleEnergy(isPowerAttack)) {
			PausePollDetails();
			GoToBattle(isPowerAttack);
		} else if (rbInstance.HasPurchaseableBattleEnergy()) {
			CardOffer cardOffer = ConfigManager.Data.CardOffers[rbInstance.ConfigRaidBoss.DerivedAttackCurrencyCardOfferId];
			CardOffer stepUpOffer = cardOffer.FirstValidStepUpCardOffer;
			if (stepUpOffer != null && stepUpOffer.AvailableInventory > 0) {
				Player player = ProfileManager.Player;
				DORTATIA.Profile.Currency currency = player.Currencies[stepUpOffer.CurrencyId];
				if (currency.IsPurchaseable()) {
					DORTATIA.Profile.Currency energyCurrency = player.Currencies[rbInstance.ConfigRaidBoss.DerivedAttackCurrency.CurrencyId];

					GenericPrefabModel genericModel = new GenericPrefabModel("RaidBossBattleEnergyPotionPurchaseModal");
					genericModel.title = Util.Format(RAID_BOSS_DETAILS_BUY_FORMAT, energyCurrency.ConfigCurrency.Display.ToUpper());
					genericModel.prefab = battleEnergyPotionPopupPrefab.gameObject;
					genericModel.userInfo = new PurchaseModalInfo { cardOffer=stepUpOffer, isPowerAttack=isPowerAttack };
					genericModel.configureCB = ConfigurePurchaseModal;
					genericModel.bottomPaddingHeightPreferred = 14.0f;
					ModalManager.instance.PushModal(genericModel);
				} else {
					ShowCannotAttackModal(isPowerAttack);
				}
			} else {
				ShowCannotAttackModal(isPowerAttack);
			}
		} else {
			ShowCannotAttackModal(isPowerAttack);
		}
	}

	/// <summary>
	/// The cost shown is recomputed for the same attack type, so the alert names the amount needed
	/// for a normal or a power attack.
	/// </summary>
	private void ShowCannotAttackModal (bool isPowerAttack=false) {
		RaidBoss rbInstance = model.raidBossInstance.RaidBoss;
		DORTATIA.Config.Currency derivedAttackCurrency = rbInstance.ConfigRaidBoss.DerivedAttackCurrency;
		int cost = rbInstance.ComputeBattleEnergyCost(isPowerAttack);
		string title = Util.Format(RAID_BOSS_DETAILS_INSUFFICIENT_HEADER_FORMAT, derivedAttackCurrency.Display);
		string body = Util.Format(RAID_BOSS_DETAILS_INSUFFICIENT_BODY_FORMAT, cost, derivedAttackCurrency.Display);
		LocalizedString primary = RAID_BOSS_DETAILS_OK;
		AlertViewModalModel failureModalModel = AlertViewModalModel.OneChoice(title, body, primary, delegate(object obj) {
			ModalManager.instance.PopModal();
		});
		ModalManager.instance.PushModal(failureModalModel);
	}

	/// <summary>
	/// Called when the generic modal instantiates the popup; userInfo is passed through to the buy
	/// button so OnPurchaseModalPressed receives the PurchaseModalInfo.
	/// </summary>
	private void ConfigurePurchaseModal (GameObject inst, object userinfo) {
		RaidBoss rbInstance = model.raidBossInstance.RaidBoss;
		RaidBossActivity activity = rbInstance.RaidBossActivity;
		
		BattleEnergyPotionPurchasePopupView popupView = inst.GetComponent<BattleEnergyPotionPurchasePopupView>();
		popupView.Setup(rbInstance, assetLoader, activity.TemplateIds);
		
		popupView.button.Setup(OnPurchaseModalPressed, userinfo as PurchaseModalInfo);
	}

	/// <summary>
	/// When the estimated balance covers the offer's cost, input is blocked with a modal blocker
	/// and the purchase coroutine runs. Otherwise the open modal is flagged for removal from the
	/// stack and the currency purchase flow opens, with the insufficient-energy message.
	/// </summary>
	private void OnPurchaseModalPressed (object param) {
		PurchaseModalInfo info = param as PurchaseModalInfo;
		CardOffer cardOffer = info.cardOffer;
		bool isPowerAttack = info.isPowerAttack;
		DORTATIA.Profile.Currency paymentCurrency = ProfileManager.Player.Currencies[cardOffer.CurrencyId];
		if (paymentCurrency.GetEstimatedAmountNow(paymentCurrency.Max) >= cardOffer.CurrencyCost) {
			Analytics.instance.NavigationButtonPress(model.scene.ToString(), model.raidBossInstance.RaidBoss.AnalyticsSerializeRaidBossListEntry(), "BuyCard", cardOffer.CardOfferId);

			// Any earlier modal blocker is cleared before a new one is taken, so at most one is
			// held in modalInputBlocker.
			BlockableEventSystem.instance.ClearInputBlocker(modalInputBlocker);
			modalInputBlocker = BlockableEventSystem.instance.ModalInputBlocker();

			StartCoroutine(OnPurchaseModalPressedCR(info));
		} else {
			RaidBoss rbInstance = model.raidBossInstance.RaidBoss;
			DORTATIA.Config.Currency derivedAttackCurrency = rbInstance.ConfigRaidBoss.DerivedAttackCurrency;
			int cost = rbInstance.ComputeBattleEnergyCost(isPowerAttack);
			string message = Util.Format(RAID_BOSS_DETAILS_INSUFFICIENT_BODY_FORMAT, cost, derivedAttackCurrency.Display);
			
			SceneRecord currentRecord = ModalManager.instance.PeekScene();
			currentRecord.model.removeFromStack = true;
			
			PlayerUtils.ShowCurrencyPurchase(paymentCurrency, SceneManager.instance.CurrentScene, message);
		}
	}
	
	/// <summary>
	/// Sends the purchase, waits for it, pops the purchase modal, releases the input blocker, logs
	/// the purchase and then enters battle with the attack type chosen earlier.
	/// </summary>
	private IEnumerator OnPurchaseModalPressedCR (PurchaseModalInfo info) {
		CardOffer cardOffer = info.cardOffer;
		bool isPowerAttack = info.isPowerAttack;
		
		ThriftServer.Request request = new ThriftServer.Request {
			url = "store/purchase",
			payload = new PurchaseOfferRequest(cardOffer.CardOfferId, OfferType.Card)
		};
		ThriftServer.Response<PurchaseOfferResponse> response = ThriftServer.instance.QueueRequest<PurchaseOfferResponse>(request);
		while (!response.done) {
			yield return null;
		}
		
		ModalManager.instance.PopModal();
		
		BlockableEventSystem.instance.ClearInputBlocker(modalInputBlocker);
		modalInputBlocker = null;
		
		Analytics.instance.PurchaseCardOffer(cardOffer, String.Format("{0}|{1}", model.scene.ToString(), model.analyticsDetails));
		
		GoToBattle(isPowerAttack);
	}

	/// <summary>
	/// The battle receives a forwarding observable of this boss, the team index for this boss and
	/// the current scroll selection.
	/// </summary>
	private void GoToBattle (bool isPowerAttack) {
		RaidBoss rbInstance = model.raidBossInstance.RaidBoss;
		Int32 teamIndex = TeamUtil.instance.GetTeamIndexForSituation(rbInstance.ConfigRaidBoss);
		BattleSceneModel battleModel = BattleSceneModel.CreateRaidBossModel(RaidBossObservable.ForwardObservable(model.raidBossInstance), teamIndex, isPowerAttack, model.scrollUtil.scrolls);
		SceneManager.instance.PushScene(battleModel);
	}

	/// <summary>
	/// Debug-only massive attack. With input blocked and a spinner shown, it starts a battle on the
	/// server and reports damage of half the boss's max health rounded up, then applies the
	/// returned boss and participants through the observable. For example, a MaxHealth of 1001
	/// gives 500.5, sent as 501.
	/// </summary>
	private IEnumerator HackPowerAttack () {
		PausePollDetails();
		
		sceneInputBlocker = BlockableEventSystem.instance.SceneInputBlocker();
		var spinner = ChromeManager.instance.RequestSpinner(2.0f, RAID_BOSS_DETAILS_ATTACKING);
		
		var startPayload = new RBBattleStartRequest (model.raidBossInstance.RaidBoss.Id, true);
		RaidBoss rbInstance = model.raidBossInstance.RaidBoss;
		startPayload.TeamIndex = TeamUtil.instance.GetTeamIndexForSituation(rbInstance.ConfigRaidBoss);
		var startRequest = new ThriftServer.Request {
			url = "rb/battlestart",
			payload = startPayload
		};
		var startResponse = ThriftServer.instance.QueueRequest<RBBattleStartResponse>(startRequest);
		while (!startResponse.done) {
			yield return 0;
		}
		
		var attackPayload = new RBBattleAttackRequest (startResponse.payload.BattleInstanceId);
		attackPayload.Damage = Util.Ceil(model.raidBossInstance.RaidBoss.MaxHealth / 2.0);
		var attackRequest = new ThriftServer.Request {
			url = "rb/battleattack",
			payload = attackPayload
		};
		var attackResponse = ThriftServer.instance.QueueRequest<RBBattleAttackResponse>(attackRequest);
		while (!attackResponse.done) {
			yield return 0;
		}

		model.raidBossInstance.RaidBossDidChange(attackResponse.payload.RaidBoss, attackResponse.payload.Participants, null);
		
		ChromeManager.instance.SpinnerDone(spinner);
		BlockableEventSystem.instance.ClearInputBlocker(sceneInputBlocker);
		sceneInputBlocker = null;

		ResumePollDetails();
	}

	/// <summary>
	/// Opens team intel in selector mode for the team slot used against this boss, sharing the
	/// scroll selection.
	/// </summary>
	private void OnChangeTeamPressed (object param) {
		RaidBoss rbInstance = model.raidBossInstance.RaidBoss;

		var teamIntelModel = new RaidBossTeamIntelSceneModel {
			mode = RaidBossTeamIntelSceneModel.Mode.Selector,
			player = ProfileManager.Player,
			raidBoss = model.raidBossInstance.RaidBoss.ConfigRaidBoss,
			scrollUtil = model.scrollUtil,
			teamIndex = TeamUtil.instance.GetTeamIndexForSituation(rbInstance.ConfigRaidBoss)
		};
		SceneManager.instance.PushScene(teamIntelModel);
	}

	private void OnRewardsPressed (object param) {
		var rewardsDetailsModel = new RaidBossRewardsModel {
			raidBossObservable = RaidBossObservable.ForwardObservable(model.raidBossInstance)
		};
		
		// In end states, and in Full, this scene is flagged for removal from the stack before the
		// rewards scene is pushed.
		RaidBoss.State state = model.raidBossInstance.RaidBoss.GetState();
		if (state == RaidBoss.State.Escaped || 
			state == RaidBoss.State.Killed ||
			state == RaidBoss.State.Full ||
			state == RaidBoss.State.None ) {
			model.removeFromStack = true;
		}
		SceneManager.instance.PushScene(rewardsDetailsModel);
	}

	private void OnRallyPressed (object param) {
		RaidBossRallySelectionModel rallyModel = new RaidBossRallySelectionModel {
			raidBossObservable = RaidBossObservable.ForwardObservable(model.raidBossInstance)
		};
		SceneManager.instance.PushScene(rallyModel);
	}

	/// <summary>
	/// Only rows with a Gamer are bound in ConfigureParticipantRow, so participant.Gamer is set
	/// whenever this runs.
	/// </summary>
	private void OnParticipantPressed (object param) {
		RBParticipant participant = param as RBParticipant;
		Analytics.instance.NavigationButtonPress(model.scene.ToString(), model.analyticsDetails, Scene.PlayerProfile.ToString(), participant.Gamer.GamerId);
		PlayerProfileSceneModel playerProfileModel = PlayerProfileSceneModel.ViewProfileWithSocialBasicInfo(participant.Gamer);
		SceneManager.instance.PushScene(playerProfileModel);
	}

	/// <summary>
	/// The boss overlay is updated on every notification. A state change re-filters the details
	/// rows and forces a full reload. Otherwise, when participants are supplied, a change in their
	/// count forces a full reload, while the same non-zero count only reconfigures participant rows
	/// that are fully visible. For example, going from 3 to 4 participants reloads everything,
	/// while 4 to 4 updates visible rows in place.
	/// </summary>
	private void RaidBossDidChange (RaidBoss rb, List<RBParticipant> participants, string unusedSourceId) {
		bool reloadFull = false;
		bool reloadParticipants = false;

		UpdateBossSection(bossStatsView, false);
		
		RaidBoss.State curState = model.raidBossInstance.RaidBoss.GetState();
		if (curState != previousState) {
			previousState = curState;
			RefreshDetailsSection();
			reloadFull = true;
		} else if (participants != null) {
			if (mostDamagePlayers.Count != participants.Count) {
				reloadFull = true;
			} else if (participants.Count > 0) {
				reloadParticipants = true;
			}
		}
		
		// The list is replaced before any reload so both paths read the new participants; a null
		// list keeps the previous one.
		if (participants != null) {
			mostDamagePlayers = new List<RBParticipant>(participants);
		}

		if (reloadFull) {
			tableRect.ReloadData();
			tableRect.ReloadUI(false);
		} else if (reloadParticipants) {
			// Only fully visible index paths are refreshed; rows scrolled out get fresh data the
			// next time Item is called for them.
			List<TableRect.IndexPath> indexPaths = tableRect.VisibleIndexPaths(fullyVisible: true);
			foreach (TableRect.IndexPath indexPath in indexPaths) {
				if (indexPath.section == ((int)Section.MostDamageSection)) {
					GameObject item = tableRect.ItemAt(indexPath);
					RaidBossParticipantView participantView = item.GetComponent<RaidBossParticipantView>();
					RBParticipant participant = mostDamagePlayers[indexPath.index];
					ConfigureParticipantRow(participantView, participant);
				}
			}
		}
	}

	/// <summary>
	/// The countdown targets spawn time plus the configured lifespan; for example, a lifespan of
	/// 3600 seconds ends the timer one hour after spawn. The overlay is pinned to the anchor's
	/// top-left corner at the prefab's size.
	/// </summary>
	private void SetupBossSection (RaidBossInstanceViewAnimator rbInstanceView, RectTransform anchor) {
		RaidBoss rbInstance = model.raidBossInstance.RaidBoss;
		var rbConfig = ConfigManager.Data.RaidBosses[rbInstance.ConfigId];
		rbInstanceView.Setup(rbInstance, assetLoader, new List<string>());

		CountdownTimerDisplay countdownTimer = rbInstanceView.GetComponentInChildren<CountdownTimerDisplay>();
		if (countdownTimer != null) {
			DateTime targetTime = rbInstance.SpawnTime.ToDateTime().AddSeconds(rbConfig.LifespanSeconds);
			countdownTimer.SetupWithTargetDateTime(targetTime);
		}
		
		RectTransform rbInstanceRectTransform = rbInstanceView.GetComponent<RectTransform>();
		rbInstanceRectTransform.SetParent(anchor, false);
		
		rbInstanceRectTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, 0, bossStatsSize.height);
		rbInstanceRectTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Left, 0, bossStatsSize.width);
	}

	/// <summary>
	/// Setup is given immediate as true on first layout and false on later change notifications.
	/// </summary>
	private void UpdateBossSection (RaidBossInstanceViewAnimator rbInstanceView, bool immediate) {
		RaidBoss rbInstance = model.raidBossInstance.RaidBoss;
		rbInstanceView.Setup(rbInstance, assetLoader, new List<string>(), immediate);
	}

	/// <summary>
	/// Every row view is parked inactive under the pool root; RefreshDetailsSection chooses which
	/// ones the table shows.
	/// </summary>
	private void SetupDetailsSection () {
		activeDetailsRows = new List<DetailsRow>();
		
		detailsRows = new List<DetailsRow>();
		detailsRows.Add(new DetailsRow {
			view = attackRow,
			activeStates = new List<RaidBoss.State> {
				RaidBoss.State.New,
				RaidBoss.State.Active,
				RaidBoss.State.MVP
			}
		});

		detailsRows.Add(new DetailsRow {
			view = rallyRow,
			activeStates = new List<RaidBoss.State> {
				RaidBoss.State.New,
				RaidBoss.State.Active,
				RaidBoss.State.MVP
			}
		});

		detailsRows.Add(new DetailsRow {
			view = changeTeamRow,
			activeStates = new List<RaidBoss.State> {
				RaidBoss.State.New,
				RaidBoss.State.Active,
				RaidBoss.State.MVP
			}
		});

		// Results row is for finished or full bosses, so it never shares a state with the attack,
		// rally and team rows.
		detailsRows.Add(new DetailsRow {
			view = viewResultsRow,
			activeStates = new List<RaidBoss.State> {
				RaidBoss.State.Victory,
				RaidBoss.State.Killed,
				RaidBoss.State.Escaped,
				RaidBoss.State.Full,
			}
		});

		for (int i = 0; i < detailsRows.Count; i++) {
			DetailsRow cur = detailsRows[i];
			cur.view.transform.SetParent(objectPoolRoot.transform, false);
			cur.view.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Buttons are bound once here; the power attack button passes "true" to mark a power attack.
	/// </summary>
	private void SetupDetailsButtons () {
		attackButton.Setup(OnAttackPressed);
		powerAttackButton.Setup(OnAttackPressed, "true");
		changeTeamButton.Setup(OnChangeTeamPressed);
		viewResultsButton.Setup(OnRewardsPressed);
		rallyButton.Setup(OnRallyPressed);
	}

	/// <summary>
	/// A null activeStates would mean the row is shown in every state. For example, in state Killed
	/// only the results row passes the filter, so the details section has one item.
	/// </summary>
	private void RefreshDetailsSection () {
		RaidBoss rbInstance = model.raidBossInstance.RaidBoss;
		
		RaidBoss.State curState = rbInstance.GetState();
		activeDetailsRows = detailsRows.Where(delegate (DetailsRow cur) {
			return cur.activeStates == null || cur.activeStates.Contains(curState);
		}).ToList();
	}
}
