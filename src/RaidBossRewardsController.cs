/*
 * Drives the raid boss rewards screen and acts as the data source for its table.
 * SetupAssetDependencies makes sure the model holds a raid boss observable and may queue a details
 * request. SetupLayout then waits for that request, builds the objective list sorted by display
 * order, creates the views and pools, sizes the reward cards, loads the table and subscribes to
 * boss changes. The table has a boss banner section, one section of reward cards per objective and
 * a final section of participants. The claim or dismiss button, the back button and the bottom
 * margin all follow the boss state, and a state change reloads the table.
 */
using UnityEngine;
using DORTATIA;
using System.Collections;
using System.Collections.Generic;
using DORTATIA.Config;
using Profile = DORTATIA.Profile;
using DORTATIA.Protocol.RB;

public class RaidBossRewardsController : SceneController<RaidBossRewardsModel>, ITableDataSource
{
	/// <summary>
	/// Parent for views that are hidden or waiting for reuse: the boss banner, the participant
	/// header and the empty participant view.
	/// </summary>
	[SerializeField] GameObject objectPoolRoot;
	[SerializeField] TableRect tableRect;

	public GameObject headerPrefab;
	/// <summary>
	/// One instance made from headerPrefab in SetupLayout, shown as the single item of section 0.
	/// </summary>
	RaidBossObjectiveView bossFinishedView;
	private enum Section { Boss, Num }

	public GameObject objectiveBannerPrefab;
	ObjectPool objectiveBannerPool;
	Rect objectiveBannerSize;

	Rect rewardCellSize;
	/// <summary>
	/// Sorted by DisplayOrder, so the objective at index i fills table section i +
	/// NUM_STATIC_SECTIONS.
	/// </summary>
	List<RaidBossObjective> orderedObjectives;
	/// <summary>
	/// Maps each objective to a key into ConfigManager.Data.RaidBossRewards, paired by index with
	/// the boss config's ObjectiveIds.
	/// </summary>
	Dictionary<RaidBossObjective, string> objectiveToRewards;
	const int BOSS_SECTION = 0;
	/// <summary>
	/// Count of sections before the objective sections; every data source method compares section
	/// against it to choose its branch.
	/// </summary>
	const int NUM_STATIC_SECTIONS = 1;
	const float SECTION_SPACING = 10f;
	/// <summary>
	/// Negative spacing makes neighbouring reward cards overlap by 10 units, and the card width
	/// formula in SetupLayout uses it as well.
	/// </summary>
	const float REWARDS_ITEM_SPACING = -10f;
	/// <summary>
	/// Used when the claim or dismiss button is hidden; otherwise the button's height replaces it.
	/// </summary>
	const float BOTTOM_MARGIN = 18f;

	public GameObject mostDamageSectionHeaderPrefab;
	public RaidBossParticipantView mostDamagePlayerPrefab;
	public RaidBossParticipantView mostDamageEmptyPrefab;
	RaidBossParticipantView mostDamageEmptyView;
	GameObject mostDamageSectionHeader;
	ObjectPool mostDamagePlayerPool;
	/// <summary>
	/// Filled once in SetupLayout from the observable's participants; RaidBossDidChange does not
	/// rebuild it.
	/// </summary>
	List<RBParticipant> mostDamagePlayers;

	/// <summary>
	/// Starts at the enum's default value, so the first callback reloads the table only if the
	/// state differs from that default.
	/// </summary>
	Profile.RaidBoss.State previousState;

	public GameObject claimDismissButton;

	/// <summary>
	/// Queued in SetupAssetDependencies when participants are missing, then awaited and cleared in
	/// SetupLayout.
	/// </summary>
	ThriftServer.Response<RBDetailsResponse> initialDetailsResponse;

	#region ITableDataSources

	/// <summary>
	/// One banner section, one section per objective and one participant section; for example, 3
	/// objectives give 5 sections, with objectives in sections 1 to 3 and participants in section
	/// 4.
	/// </summary>
	int ITableDataSource.NumberOfSections(TableRect tableRect)
	{
		int num_sections;
		num_sections = NUM_STATIC_SECTIONS;
		num_sections += orderedObjectives.Count;
		num_sections += 1;
		return num_sections;
	}

	/// <summary>
	/// Section 0 has one item only once the boss is Escaped, Killed, Full or Victory, and none
	/// while it is active. An objective section has as many items as its reward config list has
	/// entries. The last section has one row per participant, or one empty-state row when there are
	/// none.
	/// </summary>
	int ITableDataSource.NumberOfItems(TableRect tableRect, int section)
	{
		int num_items;
		num_items = 0;
		if (section < NUM_STATIC_SECTIONS) {
			Profile.RaidBoss.State state;
			state = model.raidBossObservable.RaidBoss.GetState ();
			if (state == Profile.RaidBoss.State.Escaped || state == Profile.RaidBoss.State.Killed || state == Profile.RaidBoss.State.Full || state == Profile.RaidBoss.State.Victory) {
				num_items = 1;
			}
		} else {
			if (section - NUM_STATIC_SECTIONS < orderedObjectives.Count) {
				int index;
				index = section - NUM_STATIC_SECTIONS;
				string rewardConfigId;
				rewardConfigId = objectiveToRewards [orderedObjectives [index]];
				num_items = ConfigManager.Data.RaidBossRewards [rewardConfigId].Count;
			} else {
				if (mostDamagePlayers.Count > 0) {
					num_items = mostDamagePlayers.Count;
				} else {
					num_items = 1;
				}
			}
		}
		return num_items;
	}

	/// <summary>
	/// Must follow the same branches as NumberOfItems and Item. All reward cards share
	/// rewardCellSize, and participant rows take their size from the matching prefab.
	/// </summary>
	Rect ITableDataSource.SizeForItem(TableRect tableRect, int section, int index)
	{
		Rect size;
		size = new Rect ();
		if (section < NUM_STATIC_SECTIONS) {
			Profile.RaidBoss.State state;
			state = model.raidBossObservable.RaidBoss.GetState ();
			if (state == Profile.RaidBoss.State.Escaped || state == Profile.RaidBoss.State.Killed || state == Profile.RaidBoss.State.Full || state == Profile.RaidBoss.State.Victory) {
				size = bossFinishedView.SizeForView(null);
			}
		} else {
			if (section - NUM_STATIC_SECTIONS < orderedObjectives.Count) {
				size = rewardCellSize;
			} else {
				if (mostDamagePlayers.Count > 0) {
					size = mostDamagePlayerPrefab.SizeForView (null);
				} else {
					size = mostDamageEmptyPrefab.SizeForView(null);
				}
			}
		}
		return size;
	}

	/// <summary>
	/// Undoes Item branch by branch, and the last section uses the current mostDamagePlayers.Count
	/// to tell a pooled player view from the single empty view. The banner is only hidden and
	/// reparented because the same instance is reused.
	/// </summary>
	void ITableDataSource.RecycleItem(TableRect tableRect, int section, int index, GameObject obj)
	{
		if (section < NUM_STATIC_SECTIONS) {
			obj.SetActive (false);
			obj.transform.SetParent (objectPoolRoot.transform, false);
		} else {
			if (section - NUM_STATIC_SECTIONS < orderedObjectives.Count) {
				HeroCard card;
				card = obj.GetComponent<HeroCard> ();
				// Item enables and wires the hero card button, so it is reset and disabled before
				// the card returns to its shared pool.
				if (card != null) {
					card.Button.Reset ();
					card.Button.enabled = false;
				}
				PoolableObject poolable;
				poolable = obj.GetComponent<PoolableObject> ();
				// Pooled cards go through PoolableObject.Destroy; anything without that component
				// is destroyed by Unity.
				if (poolable != null) {
					poolable.Destroy ();
				} else {
					Destroy (obj);
				}
			} else {
				if (mostDamagePlayers.Count > 0) {
					mostDamagePlayerPool.PoolObject (obj, false, false);
				} else {
					obj.SetActive (false);
					// In this branch obj is mostDamageEmptyView's own object, so the view is
					// parked under the pool root for reuse.
					mostDamageEmptyView.GetComponent<RectTransform>().SetParent(objectPoolRoot.transform, false);
				}
			}
		}
	}

	/// <summary>
	/// Builds the view for one cell. Section 0 reuses the banner, objective sections spawn a card
	/// from the shared ChromeCardManager pool for the reward's type, and the last section spawns a
	/// participant view or shows the empty view.
	/// </summary>
	GameObject ITableDataSource.Item(TableRect tableRect, int section, int index)
	{
		GameObject obj = null;
		if (section < NUM_STATIC_SECTIONS) {
			Profile.RaidBoss.State state;
			state = model.raidBossObservable.RaidBoss.GetState ();
			if (state == Profile.RaidBoss.State.Escaped || state == Profile.RaidBoss.State.Killed || state == Profile.RaidBoss.State.Full || state == Profile.RaidBoss.State.Victory) {
				obj = bossFinishedView.gameObject;
				obj.SetActive (true);
				bossFinishedView.AssetsForModel (null, model.raidBossObservable.RaidBoss, assetLoader);
				bossFinishedView.Setup (null, model.raidBossObservable.RaidBoss, assetLoader);
			}
		} else {
			if (section - NUM_STATIC_SECTIONS < orderedObjectives.Count) {
				int r_index;
				r_index = section - NUM_STATIC_SECTIONS;
				RaidBossObjective objective;
				objective = orderedObjectives [r_index];
				string rewardConfigId;
				rewardConfigId = objectiveToRewards [objective];

				List<RaidBossReward> all_rewards_for_objective;
				all_rewards_for_objective = ConfigManager.Data.RaidBossRewards [rewardConfigId];
				RaidBossReward reward;
				reward = all_rewards_for_objective [index];

				int amount;
				// The card shows the reward amount for the boss's current level.
				amount = reward.RewardAmountAtLevel (model.raidBossObservable.RaidBoss.Level);

				ChromeCardManager card_manager;
				card_manager = Singleton<ChromeManager>.instance.cards;

				// False while the boss is active and true once it Escaped, was Killed or is Full.
				// On Victory it is true only for objectives the local player did not win,
				// according to WinnerIsMe. The value goes to each card's Setup.
				bool wasDefeated;
				wasDefeated = false;
				Profile.RaidBoss.State state;
				state = model.raidBossObservable.RaidBoss.GetState ();
				if (state == Profile.RaidBoss.State.Escaped || state == Profile.RaidBoss.State.Killed || state == Profile.RaidBoss.State.Full) {
					wasDefeated = true;
				} else if (state == Profile.RaidBoss.State.Victory) {
					wasDefeated = !RaidBossObjectiveElement.WinnerIsMe (model.raidBossObservable.RaidBoss, objective);
				}
				// A RewardType not matched by this chain leaves obj null for the cell.
				if (reward.RewardType == LootItemType.Catalyst) {
					obj = card_manager.catalystCardObjectPool.SpawnObject (false, true);
					CatalystCard catalyst_card;
					catalyst_card = obj.GetComponent<CatalystCard> ();
					Catalyst catalyst;
					catalyst = ConfigManager.Data.Catalysts [reward.RewardItemId];
					catalyst_card.Setup (catalyst, catalyst_card, amount, 0, wasDefeated);
				} else if (reward.RewardType == LootItemType.Crate) {
					obj = card_manager.crateCardObjectPool.SpawnObject (false, true);
					CrateCard crate_card;
					crate_card = obj.GetComponent<CrateCard> ();
					Crate crate;
					crate = ConfigManager.Data.Crates [reward.RewardItemId];
					crate_card.Setup (crate, crate_card, amount, wasDefeated);
				} else if (reward.RewardType == LootItemType.Currency) {
					obj = card_manager.currencyCardObjectPool.SpawnObject (false, true);
					CurrencyCard currency_card;
					currency_card = obj.GetComponent<CurrencyCard> ();
					Currency currency;
					currency = ConfigManager.Data.Currencies [reward.RewardItemId];
					currency_card.Setup (currency, currency_card, amount, wasDefeated);
				} else if (reward.RewardType == LootItemType.Gift) {
					obj = card_manager.giftCardObjectPool.SpawnObject (false, true);
					GiftCard gift_card;
					gift_card = obj.GetComponent<GiftCard> ();
					Gift gift;
					gift = ConfigManager.Data.Gifts [reward.RewardItemId];
					gift_card.Setup (gift, gift_card, amount, false, wasDefeated);
				} else if (reward.RewardType == LootItemType.Hero) {
					obj = card_manager.heroCardObjectPool.SpawnObject (false, true);
					HeroCard hero_card;
					hero_card = obj.GetComponent<HeroCard> ();
					Hero heroConfig;
					heroConfig = ConfigManager.Data.Heroes [reward.RewardItemId];
					int curAmount;
					// TempHero receives amount - 1 as its third argument; for example, an amount
					// of 1 passes 0.
					curAmount = amount - 1;
					Profile.Hero hero;
					hero = Profile.Hero.TempHero (heroConfig.HeroId, 0, curAmount, 0);
					hero_card.Setup (hero, hero_card, wasDefeated);
					DarkenButton db;
					db = hero_card.Button;
					// Hero cards are the only reward cards made pressable here, and a press opens
					// OnRewardHeroPressed with the temporary hero.
					db.enabled = true;
					db.Setup (OnRewardHeroPressed, hero, null);
				} else if (reward.RewardType == LootItemType.Relic) {
					obj = card_manager.relicCardObjectPool.SpawnObject (false, true);
					RelicCard relic_card;
					relic_card = obj.GetComponent<RelicCard> ();
					Relic relicConfig;
					relicConfig = ConfigManager.Data.Relics [reward.RewardItemId];
					Profile.Relic relic;
					relic = Profile.Relic.TempRelic (relicConfig.RelicId, 0, amount - 1);
					relic_card.Setup (relic, relic_card, false);
					// Relic and scroll cards come from the shared pools and are set non-pressable
					// each time.
					relic_card.Button.enabled = false;
				} else if (reward.RewardType == LootItemType.Scroll) {
					obj = card_manager.scrollCardObjectPool.SpawnObject (false, true);
					ScrollCard scroll_card;
					scroll_card = obj.GetComponent<ScrollCard>();
					Scroll scrollConfig;
					scrollConfig = ConfigManager.Data.Scrolls [reward.RewardItemId];
					scroll_card.Setup (scrollConfig, scroll_card, amount, false);
					scroll_card.Button.enabled = false;
				}
			} else {
				if (mostDamagePlayers.Count > 0) {
					RBParticipant participant;
					participant = mostDamagePlayers [index];
					obj = mostDamagePlayerPool.SpawnObject (false, true);
					RaidBossParticipantView playerView;
					playerView = obj.GetComponent<RaidBossParticipantView> ();
					playerView.AssetsForModel (participant, assetLoader);
					playerView.Setup (participant, assetLoader);
					DarkenButton db;
					// Pooled participant views are reused, so the button is added if absent and
					// reset to drop any earlier handler. It only gets a handler when the
					// participant has a Gamer to show.
					db = playerView.GetOrAddComponent<DarkenButton> ();
					db.Reset ();
					if (participant.Gamer != null) {
						db.Setup (OnParticipantPressed, participant, null);
					}
					playerView.heroView.Setup (participant.Gamer, assetLoader, emptyTemplates);
				} else {
					obj = mostDamageEmptyView.gameObject;
					obj.SetActive (true);
				}
			}
		}
		return obj;
	}


	/// <summary>
	/// Section 0 has no header, so there is nothing to recycle there. Objective banners go back to
	/// their pool, and the single participant header is hidden under the pool root.
	/// </summary>
	void ITableDataSource.RecycleHeader(TableRect tableRect, int section, GameObject obj)
	{
		if (section < NUM_STATIC_SECTIONS) {

		} else {
			if (section - NUM_STATIC_SECTIONS < orderedObjectives.Count) {
				objectiveBannerPool.PoolObject (obj, false, false);
			} else {
				obj.transform.SetParent (objectPoolRoot.transform, false);
				obj.SetActive (false);
			}
		}
	}

	void ITableDataSource.RecycleFooter(TableRect tableRect, int section, GameObject obj)
	{
		//UNUSED
	}

	/// <summary>
	/// A zero rect for section 0 matches HeaderItem returning null there.
	/// </summary>
	Rect ITableDataSource.SizeForHeader(TableRect tableRect, int section)
	{
		Rect header_size;
		header_size = new Rect ();
		if (section < NUM_STATIC_SECTIONS) {
		} else {
			if (section - NUM_STATIC_SECTIONS < orderedObjectives.Count) {
				header_size = objectiveBannerSize;
			} else {
				header_size = mostDamageSectionHeaderPrefab.GetComponent<RectTransform>().rect;
			}
		}
		return header_size;
	}

	Rect ITableDataSource.SizeForFooter(TableRect tableRect, int section)
	{
		return new Rect ();
	}

	/// <summary>
	/// Objective banners are spawned and set up for their objective and the boss. The participant
	/// header is one shared instance whose text is written each time it is shown.
	/// </summary>
	GameObject ITableDataSource.HeaderItem(TableRect tableRect, int section)
	{
		GameObject obj = null;
		if (section < NUM_STATIC_SECTIONS) {
			//nothing
		} else {
			if (section - NUM_STATIC_SECTIONS < orderedObjectives.Count) {
				int r_index;
				r_index = section - NUM_STATIC_SECTIONS;
				RaidBossObjective objective;
				objective = orderedObjectives [r_index];
				obj = objectiveBannerPool.SpawnObject (false, true);
				obj.GetComponent<RaidBossObjectiveView> ().AssetsForModel (objective, model.raidBossObservable.RaidBoss, assetLoader);
				obj.GetComponent<RaidBossObjectiveView> ().Setup (objective, model.raidBossObservable.RaidBoss, assetLoader);
			} else {
				obj = mostDamageSectionHeader;
				obj.SetActive(true);
				TMPro.TextMeshProUGUI text;
				text = obj.GetComponentInChildren<TMPro.TextMeshProUGUI>();
				if (text != null) {
					text.text = RaidBossParticipantView.RAID_BOSS_MOST_DAMAGE_SECTION_HEADER_TEXT;
				}
			}
		}
		return obj;
	}

	GameObject ITableDataSource.FooterItem(TableRect tableRect, int section)
	{
		//UNUSED
		return null;
	}

	#endregion

	/// <summary>
	/// Each localized string has a lookup key and default text, used for the spinner text and the
	/// claim or dismiss button label.
	/// </summary>
	static DORTATIA.Config.LocalizedString RAID_BOSS_REWARDS_DISMISSING =
		DORTATIA.Config.LocalizedString.Create("RAID_BOSS_REWARDS_DISMISSING", "Dismissing...");
	static DORTATIA.Config.LocalizedString RAID_BOSS_REWARDS_CLAIMING =
		DORTATIA.Config.LocalizedString.Create("RAID_BOSS_REWARDS_CLAIMING", "Claiming...");
	static DORTATIA.Config.LocalizedString RAID_BOSS_REWARDS_DISMISS =
		DORTATIA.Config.LocalizedString.Create("RAID_BOSS_REWARDS_DISMISS", "DISMISS");
	static DORTATIA.Config.LocalizedString RAID_BOSS_REWARDS_CLAIM =
		DORTATIA.Config.LocalizedString.Create("RAID_BOSS_REWARDS_CLAIM", "CLAIM");

	/// <summary>
	/// Only the two pools created by this controller are destroyed here. The shared card pools are
	/// just reset in ControllerDidDisappear.
	/// </summary>
	public override void OnDestroy ()
	{
		if (objectiveBannerPool != null) {
			objectiveBannerPool.Destroy ();
			objectiveBannerPool = null;
		}
		if (mostDamagePlayerPool != null) {
			mostDamagePlayerPool.Destroy ();
			mostDamagePlayerPool = null;
		}
		base.OnDestroy ();
	}

	/// <summary>
	/// With no observable in the model, this requests the raid boss list, waits for it, then
	/// fetches details for the first available boss and builds the observable from them. If the
	/// list or the available bosses are empty, no observable is built here.
	/// </summary>
	public override IEnumerator SetupAssetDependencies()
	{
		if (model.raidBossObservable == null) {
			RBListRequest payload;
			payload = RBListRequest.RequestWithPlayerRevisions(false);
			ThriftServer.Request request;
			request = new ThriftServer.Request ();
			request.url = "rb/list";
			request.payload = payload;
			ThriftServer.Response<RBListResponse> response;
			response = Singleton<ThriftServer>.instance.QueueRequest<RBListResponse>(request);
			// Yields one frame at a time until the queued request reports done.
			while(!response.done){
				yield return null;
			}
			if (ProfileManager.Player.RaidBosses != null) {
				List<Profile.RaidBoss> availableList;
				availableList = ProfileManager.Player.GetAvailableRaidBosses ();
				if (availableList.Count > 0) {
					RBDetailsRequest detailsPayload;
					detailsPayload = new RBDetailsRequest (availableList [0].Id);
					request = new ThriftServer.Request ();
					request.url = "rb/details";
					request.payload = detailsPayload;
					ThriftServer.Response<RBDetailsResponse> detailsResp;
					detailsResp = Singleton<ThriftServer>.instance.QueueRequest<RBDetailsResponse>(request);
					while(!detailsResp.done){
						yield return null;
					}
					model.raidBossObservable = new RaidBossObservable(detailsResp.payload.RaidBoss, detailsResp.payload.Participants);
				}
			}
		}
		// The request is only queued here, and SetupLayout waits for it. The boss's current
		// Revision is sent along with its Id.
		if (model.raidBossObservable.Participants == null) {
			RBDetailsRequest detailsPayload;
            detailsPayload = new RBDetailsRequest (model.raidBossObservable.RaidBoss.Id);
			detailsPayload.Revision = model.raidBossObservable.RaidBoss.Revision;
			ThriftServer.Request request;
			request = new ThriftServer.Request ();
			request.url = "rb/details";
			request.payload = detailsPayload;
			initialDetailsResponse = Singleton<ThriftServer>.instance.QueueRequest<RBDetailsResponse>(request);
		}

		// Loads the banner's assets for the boss ahead of layout, before any banner is
		// instantiated.
		headerPrefab.GetComponent<RaidBossObjectiveView> ().AssetsForModel (null, model.raidBossObservable.RaidBoss, assetLoader);
		yield break;
	}

	public override IEnumerator SetupLayout ()
	{
		Singleton<AudioManager>.instance.PlayNonBattleMusic(false);
		// Rebuilt on every layout, so objectives and their reward ids come from the boss config
		// each time.
		orderedObjectives = new List<RaidBossObjective> ();
		objectiveToRewards = new Dictionary<RaidBossObjective, string> ();

		RaidBoss rbConfig = model.raidBossObservable.RaidBoss.ConfigRaidBoss;
		// RewardIds is read at the same index as ObjectiveIds, so it must have at least as many
		// entries. Dictionary.Add throws if one objective appears twice.
		for (int i = 0; i < rbConfig.ObjectiveIds.Count; i++) {
			RaidBossObjective curObj = ConfigManager.Data.RaidBossObjectives [rbConfig.ObjectiveIds [i]];
			string curRewardId = rbConfig.RewardIds [i];
			orderedObjectives.Add (curObj);
			objectiveToRewards.Add (curObj, curRewardId);
		}
		// Sorting after the map is filled keeps each pairing, because the map is keyed by
		// objective and not by index.
		orderedObjectives.Sort (delegate (RaidBossObjective x, RaidBossObjective y) {
			return x.DisplayOrder.CompareTo(y.DisplayOrder);
		});

		// The banner starts hidden under the pool root until Item shows it for an ended boss.
		GameObject bannerObj;
		bannerObj = Instantiate (headerPrefab);
		bossFinishedView = bannerObj.GetComponent<RaidBossObjectiveView>();
		bossFinishedView.transform.SetParent(objectPoolRoot.transform, false);
		bossFinishedView.gameObject.SetActive(false);
		objectiveBannerPool = new ObjectPool (objectiveBannerPrefab.gameObject, 4, objectPoolRoot, false);
		objectiveBannerPool.OptimizeForUi (false, false, 4, mainPanel);
		objectiveBannerSize = objectiveBannerPrefab.GetComponent<RectTransform> ().rect;
		ChromeCardManager cardManager;
		cardManager = Singleton<ChromeManager>.instance.cards;
		// Prepares the shared card pools used by Item for this screen's panel.
		cardManager.catalystCardObjectPool.OptimizeForUi (false, false, 3, mainPanel);
		cardManager.crateCardObjectPool.OptimizeForUi (false, false, 3, mainPanel);
		cardManager.currencyCardObjectPool.OptimizeForUi (false, false, 3, mainPanel);
		cardManager.giftCardObjectPool.OptimizeForUi (false, false, 3, mainPanel);
		cardManager.heroCardObjectPool.OptimizeForUi (false, false, 3, mainPanel);
		cardManager.relicCardObjectPool.OptimizeForUi (false, false, 3, mainPanel);
		cardManager.scrollCardObjectPool.OptimizeForUi (false, false, 3, mainPanel);
		cardManager.crateCardObjectPool.OptimizeForUi (false, false, 3, mainPanel);

		mostDamageSectionHeader = Instantiate(mostDamageSectionHeaderPrefab);
		mostDamageSectionHeader.GetComponent<RectTransform>().SetParent(objectPoolRoot.transform, false);
		mostDamageSectionHeader.SetActive(false);

		mostDamagePlayerPool = new ObjectPool (mostDamagePlayerPrefab.gameObject, 4, objectPoolRoot, false);
		mostDamageEmptyView = Instantiate (mostDamageEmptyPrefab);
		mostDamageEmptyView.GetComponent<RectTransform>().SetParent(objectPoolRoot.transform, false);
		mostDamageEmptyView.gameObject.SetActive(false);

		// Waits for the details queued in SetupAssetDependencies and pushes them into the
		// observable. This runs before this controller subscribes to observerCallbacks at the end
		// of the method.
		if (initialDetailsResponse != null) {
			while (!initialDetailsResponse.done) {
				yield return null;
			}
			RBDetailsResponse detailsResponse;
			detailsResponse = initialDetailsResponse.payload;
			model.raidBossObservable.RaidBossDidChange (detailsResponse.RaidBoss, detailsResponse.Participants, null);
			initialDetailsResponse = null;
		}
		// Copied after the details update, so the participant section shows the fetched
		// participants.
		mostDamagePlayers = new List<RBParticipant> ();
		if (model.raidBossObservable.Participants != null) {
			mostDamagePlayers.AddRange (model.raidBossObservable.Participants);
		}

		SetupNavigationBarInfo ();
		claimDismissButton.GetComponentInChildren<DarkenButton>().Setup(OnClaimDismissPressed, null, null);
		// Runs before GetBottomMargin, which reads the button's height when the button is shown.
		RefreshClaimDismissButton ();
		tableRect.dataSource = this;
		tableRect.sectionSpacing = SECTION_SPACING;
		tableRect.itemSpacing = REWARDS_ITEM_SPACING;
		tableRect.bottomMargin = GetBottomMargin (model.raidBossObservable.RaidBoss);
		float tableWidth;
		tableWidth = tableRect.GetComponent<RectTransform> ().GetWidth ();
		float cardWidth;
		float numItems;
		numItems = 4f;
		// Divides the width among four cards and adds back the negative spacing; for example, a
		// width of 600 gives 600 / 4 - 2 * -10 / 4 = 155, and a height of 155 / 0.7 ≈ 221.4.
		cardWidth = (tableWidth / numItems) - (2*REWARDS_ITEM_SPACING/numItems);
		float cardHeight;
		cardHeight = cardWidth / 0.7f;
		rewardCellSize = new Rect (0f, 0f, cardWidth, cardHeight);

		// Data is loaded first so the saved scroll position from the model can be applied before
		// the UI is built.
		tableRect.ReloadData ();
		tableRect.verticalNormalizedPosition = model.verticalNormalizedPosition;
		tableRect.ReloadUI (false);
		// Subscribed last and removed in AnimateControllerDisappear, so changes reach the table
		// only while it is set up.
		model.raidBossObservable.observerCallbacks += RaidBossDidChange;
		yield break; 
	}

	public override IEnumerator AnimateControllerDisappear(Transition transition)
	{
		// Saves the scroll position into the model, so SetupLayout can restore it when the scene
		// returns.
		model.verticalNormalizedPosition = tableRect.verticalNormalizedPosition;
		Singleton<ChromeManager>.instance.ClearSpinner ();
		model.raidBossObservable.observerCallbacks -= RaidBossDidChange;
		yield break;
	}

	public override void ControllerDidDisappear ()
	{
		// Skip table update because the table is about to disappear (and thus
		// will be reloaded before it reappears).
		tableRect.skipUpdateTableRect = true;

		// Sends every visible cell and header through the Recycle methods above before the shared
		// card pools are reset.
		tableRect.RecycleChildren (true);
		ChromeCardManager cardManager;
		cardManager = Singleton<ChromeManager>.instance.cards;
		cardManager.catalystCardObjectPool.Reset ();
		cardManager.crateCardObjectPool.Reset ();
		cardManager.currencyCardObjectPool.Reset ();
		cardManager.giftCardObjectPool.Reset ();
		cardManager.heroCardObjectPool.Reset ();
		cardManager.relicCardObjectPool.Reset ();
		cardManager.scrollCardObjectPool.Reset ();
		cardManager.crateCardObjectPool.Reset ();
	}

	#region local methods

	/// <summary>
	/// The title is the Display text of the boss's rarity. For a boss that is Escaped, Killed, Full
	/// or Victory, no back handler is given, which leaves the claim or dismiss button as the way
	/// out.
	/// </summary>
	private void SetupNavigationBarInfo() {
		NavigationBar nav;
		nav = Singleton<ChromeManager>.instance.NavigationBarForLayout (model.NavigationBarLayout, model.NavigationBarContext);
		string rarityConfigId;
		rarityConfigId = model.raidBossObservable.RaidBoss.ConfigRaidBoss.RaidBossRarityId;
		RaidBossRarity rarityConfig;
		rarityConfig = ConfigManager.Data.RaidBossRarities [rarityConfigId];
		DORTATIA.Profile.RaidBoss.State state;
		state = model.raidBossObservable.RaidBoss.GetState ();
		if (state == Profile.RaidBoss.State.Escaped || state == Profile.RaidBoss.State.Killed || state == Profile.RaidBoss.State.Full || state == Profile.RaidBoss.State.Victory) {
			//back disabled
			nav.SetupNavigationItems (null, rarityConfig.Display, string.Empty, null, false);
		} else {
			nav.SetupNavigationItems (OnBackButtonPressed, rarityConfig.Display, string.Empty, null, false);
		}
	}

	private void OnBackButtonPressed(object param)
	{
		Singleton<DORTATIA.SceneManager>.instance.PopScene();
	}

	/// <summary>
	/// The local named model hides the controller's model field in this method. The hero is the
	/// temporary one built in Item, shown with full details, no buttons and as not owned.
	/// </summary>
	private void OnRewardHeroPressed(object param)
	{
		Profile.Hero hero;
		hero = param as Profile.Hero;
        HeroDetailsSceneModel model;
        model = new HeroDetailsSceneModel ();
        model.buttonLayout = HeroDetailsButtonLayout.None;
		model.heroes = new List<Profile.Hero> { hero }.ToArray ();
		model.ownedHeroes = false;
		model.showFullDetails = true;
		Singleton<DORTATIA.SceneManager>.instance.PushScene(model, false);
	}

	/// <summary>
	/// Marks the boss claimed on the client before the request is sent. The same rb/claim call
	/// serves both claim and dismiss, and only the spinner text and the analytics event differ. The
	/// scene is popped once the response arrives, after an error popup if there is one. Analytics
	/// is logged right away, without waiting for the response.
	/// </summary>
	private void OnClaimDismissPressed(object param)
	{
		model.raidBossObservable.RaidBoss.claimed = true;
		DORTATIA.Config.LocalizedString spinnerText;
		spinnerText = RAID_BOSS_REWARDS_DISMISSING;
		DORTATIA.Profile.RaidBoss.State state;
		state = model.raidBossObservable.RaidBoss.GetState ();
		if (state == Profile.RaidBoss.State.Victory) {
			spinnerText = RAID_BOSS_REWARDS_CLAIMING;
		}
		RBClaimRequest payload;
		payload = new RBClaimRequest (model.raidBossObservable.RaidBoss.Id);
		ThriftServer.Request request;
		request = new ThriftServer.Request ();
		request.url = "rb/claim";
		request.payload = payload;
		ThriftServer.ResponseWithErrors<RBClaimResponse> response;
		response = Singleton<ThriftServer>.instance.QueueRequestWithErrors<RBClaimResponse>(request);
		StartCoroutine (WaitForDone (response, spinnerText, delegate (ThriftServer.ResponseWithErrors<RBClaimResponse> resp) {
			Singleton<DORTATIA.SceneManager>.instance.PopScene ();
		}));
		if (state == Profile.RaidBoss.State.Victory) {
			Singleton<Analytics>.instance.RaidBossClaim (model.raidBossObservable.RaidBoss);
		} else {
			Singleton<Analytics>.instance.RaidBossDismiss (model.raidBossObservable.RaidBoss);
		}
	}

	/// <summary>
	/// Only wired in Item when the participant has a Gamer, whose id goes to analytics and whose
	/// info opens the profile scene.
	/// </summary>
	private void OnParticipantPressed(object param)
	{
		RBParticipant participant;
		participant = param as RBParticipant;
		Singleton<Analytics>.instance.NavigationButtonPress (model.scene.ToString (), model.analyticsDetails, Scene.PlayerProfile.ToString (), participant.Gamer.GamerId);
		PlayerProfileSceneModel profileModel;
		profileModel = PlayerProfileSceneModel.ViewProfileWithSocialBasicInfo (participant.Gamer);
		Singleton<DORTATIA.SceneManager>.instance.PushScene(profileModel);
	}

	private InputBlocker inputBlocker;
	/// <summary>
	/// Blocks scene input and shows a spinner until the response is done, then clears both before
	/// any popup appears. On an error, completion runs after the popup's button is pressed;
	/// otherwise it runs at once.
	/// </summary>
	private IEnumerator WaitForDone(ThriftServer.ResponseWithErrors<RBClaimResponse> response, string spinnerText, System.Action<ThriftServer.ResponseWithErrors<RBClaimResponse>> completion = null)
	{
		inputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker ();
		WaitSpinner.Request spinnerRequest;
		spinnerRequest = Singleton<ChromeManager>.instance.RequestSpinner (2f, spinnerText);
		while (!response.done) {
			yield return null;
		}
		Singleton<ChromeManager>.instance.SpinnerDone (spinnerRequest);
		Singleton<BlockableEventSystem>.instance.ClearInputBlocker (inputBlocker);
		inputBlocker = null;
		if (response.error != null) {
			string errorTitle;
			errorTitle = Profile.RaidBoss.ErrorTitleForResponseErrorReason (response.error.ErrorReason);
			string errorDetails;
			errorDetails = Profile.RaidBoss.ErrorDetailsForResponseErrorReason (response.error.ErrorReason);
			ErrorPopup.ShowAlertOne(errorTitle, errorDetails, "OK", delegate(int buttonIndex) {
				if(completion != null ){
					completion(response);
				}
			});
		} else {
			if(completion != null ){
				completion(response);
			}
		}
	}

	/// <summary>
	/// Reacts only to a change of boss state; the participants argument is not read, so the
	/// participant section keeps its setup list.
	/// </summary>
	private void RaidBossDidChange(Profile.RaidBoss rb, List<RBParticipant> participants, string unusedSourceId)
	{
		bool didChange = false;
		Debug.LogFormat("RB Rewards Did Change {0}", rb.ConfigId);


		DORTATIA.Profile.RaidBoss.State state;
		state = rb.GetState ();
		if (state != previousState) {
			previousState = state;
			didChange = true;
			bool sizeChng;
			// RefreshClaimDismissButton returns true whenever the button ends up shown, and only
			// then is the margin recomputed.
			sizeChng = RefreshClaimDismissButton ();
			if (sizeChng) {
				tableRect.bottomMargin = GetBottomMargin (model.raidBossObservable.RaidBoss);
			}
		}

		if (didChange) {
			tableRect.ReloadData ();
			tableRect.ReloadUI (false);
		}
	}

	/// <summary>
	/// Shows DISMISS for Escaped, Killed or Full, shows CLAIM for Victory, and hides the button
	/// otherwise. Returns true when the button is shown.
	/// </summary>
	private bool RefreshClaimDismissButton()
	{
		bool changed;
		changed = false;
		Profile.RaidBoss.State state;
		state = model.raidBossObservable.RaidBoss.GetState ();
		if (state == DORTATIA.Profile.RaidBoss.State.Escaped || state == DORTATIA.Profile.RaidBoss.State.Killed || state == DORTATIA.Profile.RaidBoss.State.Full) {
			claimDismissButton.SetActive (true);
			claimDismissButton.GetComponentInChildren<TMPro.TextMeshProUGUI> ().text = RAID_BOSS_REWARDS_DISMISS;
			changed = true;
		} else if (state == Profile.RaidBoss.State.Victory) {
			claimDismissButton.SetActive (true);
			claimDismissButton.GetComponentInChildren<TMPro.TextMeshProUGUI> ().text = RAID_BOSS_REWARDS_CLAIM;
			changed = true;
		} else {
			claimDismissButton.SetActive (false);
		}
		return changed;
	}

	/// <summary>
	/// For an ended boss the margin is the claim or dismiss button's height, which leaves room for
	/// it under the table. Otherwise it is BOTTOM_MARGIN.
	/// </summary>
	private float GetBottomMargin(Profile.RaidBoss raidBoss)
	{
		float margin;
		margin = BOTTOM_MARGIN;
		Profile.RaidBoss.State state;
		state = raidBoss.GetState ();
		if (state == DORTATIA.Profile.RaidBoss.State.Escaped || state == DORTATIA.Profile.RaidBoss.State.Killed || state == DORTATIA.Profile.RaidBoss.State.Full || state == Profile.RaidBoss.State.Victory) {
			margin = claimDismissButton.GetComponent<RectTransform> ().rect.height;
		}
		return margin;
	}

	#endregion
}
