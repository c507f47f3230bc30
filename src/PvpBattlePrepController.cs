/*
 * Runs the PvP battle-prep scene. It shows the opponent's team above a pager of the player's own
 * teams, then sends each attack, revenge or skip press down one of three paths: straight into a
 * battle or skip request, into a currency purchase modal, or into an insufficient-funds alert.
 * SetupAssetDependencies queues the currency sprites and the pooled position first, and
 * SetupLayout then builds the views, wires the card listeners, picks the revenge or tower button
 * set, starts the expiry watcher and loads a two-section table fed by this class's data-source
 * methods. A purchase runs from ConfigurePurchaseModal to OnPurchaseModalPressed to a coroutine
 * that waits for the server and then re-checks currency before it continues. On disappear, the
 * selected team page is saved for the activity before the listeners are removed and the views are
 * recycled.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.Pvp;
using Hero = DORTATIA.Profile.Hero;
using Relic = DORTATIA.Profile.Relic;

public class PvpBattlePrepController : SceneController<PvpBattlePrepModel>, ITableDataSource
{
	public static LocalizedString PVP_BATTLEPREP_REVENGE_FORMAT = LocalizedString.Create("PVP_BATTLEPREP_REVENGE_FORMAT", "<color=#F5D271>Revenge:</color> {0}");
	private static LocalizedString PVP_BATTLEPREP_PREPARE = LocalizedString.Create("PVP_BATTLEPREP_PREPARE", "PREPARE FOR BATTLE");
	private static LocalizedString PVP_BATTLEPREP_BUY_FORMAT = LocalizedString.Create("PVP_BATTLEPREP_BUY_FORMAT", "BUY {0}?");
	private static LocalizedString PVP_BATTLEPREP_INSUFFICIENT_FORMAT = LocalizedString.Create("PVP_BATTLEPREP_INSUFFICIENT_FORMAT", "INSUFFICIENT {0}");
	/// <summary>
	/// {0:N0} prints the amount with group separators, so 1500 becomes "1,500" in an en-US culture.
	/// {1} takes the currency's display name; see ShowInsufficientCurrencyModal.
	/// </summary>
	private static LocalizedString PVP_BATTLEPREP_NEED_FORMAT = LocalizedString.Create("PVP_BATTLEPREP_NEED_FORMAT", "{0:N0} {1} is needed to proceed.");
	private static LocalizedString PVP_BATTLEPREP_SKIP_NO_NEW_OPPONENT = LocalizedString.Create("PVP_BATTLEPREP_SKIP_NO_NEW_OPPONENT", "No New Opponent");
	private static LocalizedString PVP_BATTLEPREP_SKIP_TRY_LATER = LocalizedString.Create("PVP_BATTLEPREP_SKIP_TRY_LATER", "Please try again later.");

	/// <summary>
	/// Parking spot computed from mainPanel in SetupAssetDependencies. The opponent view and team
	/// item are moved here until the table places them, and RecycleItem sends the team item back
	/// here.
	/// </summary>
	private Vector3 pooledObjectPosition;
	public TableRect tableRect;
	private InputBlocker sceneInputBlocker;
	private InputBlocker modalInputBlocker;
	/// <summary>
	/// List order defines the table's section indices. SetupLayout rebuilds it as OpponentView then
	/// TeamSelector, so section 0 draws nothing and section 1 carries the opponent header plus the
	/// single team item.
	/// </summary>
	private List<Section> sections = new List<Section>();
	/// <summary>
	/// Both rects are read from the prefabs in SetupLayout before they are moved, and are later
	/// returned as item and header sizes.
	/// </summary>
	private Rect teamSectionItemSize;
	private Rect opponentViewSize;

	/// <summary>
	/// One shared list handed to every view Setup call that takes template names.
	/// </summary>
	private List<string> blankTemplates = new List<string>();
	public PvpStreakProgressView towerTopTimerView;
	public PvpRevengeTargetView revengeTopTimerView;
	public PvpBattlePrepOpponentView opponentView;
	private enum Section
	{
		OpponentView,
		TeamSelector
	}

	public GameObject teamSectionItem;
	public ScrollableTeamView scrollableTeamView;
	public DarkenButton teamIntelButton;
	public RectTransform teamScrollViewRoot;
	public TeamScrollCardView teamScrollViewPrefab;
	private TeamScrollCardView teamScrollView;

	public PvpOpponentView buttonsGroup;
	public GameObject attackButtonsGroup;
	public DarkenButton attackButton;
	public DarkenButton boostedAttackButton;
	public GameObject boostedAttackGlow;
	public GameObject revengeButtonsGroup;
	public DarkenButton revengeButton;
	public DarkenButton boostedRevengeButton;
	public GameObject boostedRevengeGlow;
	public GameObject skipButtonGroup;
	public DarkenButton skipButton;

	public CurrencyOfferPurchaseView attackPurchasePopupPrefab;
	public CurrencyOfferPurchaseView revengePurchasePopupPrefab;
	public CurrencyOfferPurchaseView skipPurchasePopupPrefab;
	/// <summary>
	/// Carried as the purchase modal's userInfo and handed back by the modal's button. After the
	/// purchase, isSkip is tested first and isRevenge second; with neither set, the follow-up is a
	/// normal attack.
	/// </summary>
	private class PurchaseModalInfo
	{
		public Player player;
		public CardOffer cardOffer;
		public string opponentDisplay = string.Empty;
		public bool isPowerAttack;
		public bool isSkip;
		public bool isRevenge;
	}

	/// <summary>
	/// At most one expiry watcher runs at a time, because SetupButtonsForExpiration stops the
	/// stored one before it starts another.
	/// </summary>
	private Coroutine buttonsExpirationCheck;
	/// <summary>
	/// Handle of the nav-bar countdown, kept so RefreshNavigationBar can stop it before it starts a
	/// new one.
	/// </summary>
	private Coroutine refreshNavBar;

	/// <summary>
	/// Stays -1 until SetupLayout stores the first shown page. While it is negative, page swipes
	/// are not logged.
	/// </summary>
	int analyticsTeamPageIndex = -1;

	public override SceneModel DebugSceneModel()
	{
		return PvpBattlePrepModel.CreateDebugModel();
	}

	/// <summary>
	/// Must run before SetupLayout, which reads pooledObjectPosition. Each of the three currency
	/// ids (revenge, attack, skip) is resolved through config, and its sprite is queued for
	/// synchronous loading.
	/// </summary>
	public override IEnumerator SetupAssetDependencies()
	{
		pooledObjectPosition = ObjectPool.PooledObjectPositionFromRT(mainPanel);

		DORTATIA.Config.Currency revengeCurrency = ConfigManager.Data.Currencies[model.pvpActivity.RevengeCurrencyId];
		assetLoader.AddSync<Sprite>(revengeCurrency.Asset);
		DORTATIA.Config.Currency battleCurrency = ConfigManager.Data.Currencies[model.pvpActivity.AttackCurrencyId];
		assetLoader.AddSync<Sprite>(battleCurrency.Asset);
		DORTATIA.Config.Currency skipCurrency = ConfigManager.Data.Currencies[model.pvpActivity.SkipCurrencyId];
		assetLoader.AddSync<Sprite>(skipCurrency.Asset);

		yield break;
	}

	public override IEnumerator SetupLayout()
	{
		Singleton<AudioManager>.instance.PlayNonBattleMusic();
		PvpActivity activity = model.pvpActivity;
		Player player = ProfileManager.Player;

		// Sets the title and back handler, and may start the event countdown coroutine.
		RefreshNavigationBar();

		// A scrollUtil already on the model is kept and reused. CleanseScrolls still runs on every
		// layout pass.
		if (model.scrollUtil == null)
		{
			model.scrollUtil = new ScrollEquipUtil(player, activity);
		}
		model.scrollUtil.CleanseScrolls(player);
		
		// Cleared first so that running the layout again does not add the two sections twice.
		sections.Clear();
		sections.Add(Section.OpponentView);
		sections.Add(Section.TeamSelector);

		// Element sizing
		opponentViewSize = opponentView.GetComponent<RectTransform>().rect;
		opponentView.transform.position = pooledObjectPosition;
		teamSectionItemSize = teamSectionItem.GetComponent<RectTransform>().rect;
		teamSectionItem.transform.position = pooledObjectPosition;

		teamIntelButton.Setup(OnTeamIntelPressed, null, "team_intel");

		// Setup Enemy team view
		opponentView.SetupWithPvpOpponent(model.pvpOpponent, model.pvpOpponentType == PvpOpponentType.Tower, assetLoader, blankTemplates);
		{
			// Walk through the cards and set up the click handling
			PvpOpponentView enemyView = opponentView.opponentView;
			// Each enemy card's button gets its own hero as the click parameter. Slots with no
			// hero have their button turned off, so OnEnemyHeroCardPressed is reached only for
			// filled slots.
			for (int i = 0; i < enemyView.heroCards.Length; i++)
			{
				HeroCard cardView = enemyView.heroCards[i];

				Hero hero = cardView.LastConfiguredHero;

				cardView.Button.Setup(OnEnemyHeroCardPressed, hero);
				cardView.Button.enabled = (hero != null);
			}
		}

		// Setup Player team view
		var teams = TeamUtil.instance.teamList;
		// The page shown first, taken from the team remembered for this activity. It also seeds
		// analyticsTeamPageIndex below.
		int teamIdx = TeamUtil.instance.GetTeamIndexForSituation(activity);
		scrollableTeamView.SetupWithTeams(teams, player, model.scrollUtil.scrolls, activity, activity, true, teamIdx);
		// These three subscriptions, and the scroll one below, are undone in
		// ControllerWillDisappear.
		scrollableTeamView.PagingIndicator.Observers += OnPagingIndicatorUpdated;
		scrollableTeamView.heroCardPressed.AddListener(OnTeamHeroCardPressed);
		scrollableTeamView.relicCardPressed.AddListener(OnTeamRelicCardPressed);

		// A fresh scroll tray is instantiated on each layout and stretched to fill its root.
		teamScrollView = Instantiate(teamScrollViewPrefab);
		teamScrollView.GetComponent<RectTransform>().SetParentAndFill(teamScrollViewRoot);
		teamScrollView.LoadWithScrolls(model.scrollUtil.scrolls, player, assetLoader);
		teamScrollView.scrollCardPressed.AddListener(OnTeamScrollCardPressed);

		buttonsGroup.Setup(model.pvpOpponent, assetLoader, blankTemplates);

		// Revenge shows the target's timer and the revenge buttons and hides skip. Tower shows the
		// streak timer with the attack and skip buttons. Each boosted button passes "true" as its
		// parameter, which OnBattlePressed reads as a power attack.
		bool isRevenge = (model.pvpOpponentType == PvpOpponentType.Revenge);
		if (isRevenge)
		{
			towerTopTimerView.gameObject.SetActive(false);
			revengeTopTimerView.gameObject.SetActive(true);
			revengeTopTimerView.Setup(model.pvpTarget, assetLoader, blankTemplates);

			attackButtonsGroup.SetActive(false);
			revengeButtonsGroup.SetActive(true);
			skipButtonGroup.SetActive(false);
			revengeButton.Setup(OnBattlePressed, null, "revenge");
			boostedRevengeButton.Setup(OnBattlePressed, "true", "boosted-revenge");
		}
		else
		{
			towerTopTimerView.gameObject.SetActive(true);
			revengeTopTimerView.gameObject.SetActive(false);
			// The player's activity info is looked up by the activity id.
			towerTopTimerView.Setup(activity, player.PvpActivityInfos[activity.PvpActivityId]);

			revengeButtonsGroup.SetActive(false);
			attackButtonsGroup.SetActive(true);
			skipButtonGroup.SetActive(true);
			attackButton.Setup(OnBattlePressed, null, "attack");
			boostedAttackButton.Setup(OnBattlePressed, "true", "boosted-attack");
			skipButton.Setup(OnSkipButtonPressed, null, "skip");
		}
		// Runs after the buttons are set up, because the watcher only disables them when the
		// deadline passes.
		SetupButtonsForExpiration();

		analyticsTeamPageIndex = teamIdx;

		// Setup and reload table
		tableRect.dataSource = this;
		tableRect.stickyHeaders = false;
		tableRect.lineSpacing = 10f;
		tableRect.sectionSpacing = 0f;
		tableRect.bottomMargin = 100f;
		tableRect.ReloadData();
		tableRect.ReloadUI(false);

		yield break;
	}

	/// <summary>
	/// First stores the pager's selected page as the team for this activity.
	/// StartCoroutine_FastNull may return null, and then there is nothing to wait for. After that,
	/// the listeners added in SetupLayout are removed.
	/// </summary>
	public override IEnumerator ControllerWillDisappear()
	{
		PvpActivity activity = model.pvpActivity;
		var cr = this.StartCoroutine_FastNull(TeamUtil.instance.SetTeamForSituation(scrollableTeamView.PagingIndicator.selectedPage, activity, true));
		if (cr != null)
		{
			yield return cr;
		}

		scrollableTeamView.PagingIndicator.Observers -= OnPagingIndicatorUpdated;
		scrollableTeamView.heroCardPressed.RemoveListener(OnTeamHeroCardPressed);
		scrollableTeamView.relicCardPressed.RemoveListener(OnTeamRelicCardPressed);
		teamScrollView.scrollCardPressed.RemoveListener(OnTeamScrollCardPressed);

		// Set in every teardown step so the table stops updating its layout while the scene goes
		// away.
		tableRect.skipUpdateTableRect = true;
	}

	/// <summary>
	/// Drops both input blockers, so a skip or purchase still waiting at this point cannot leave
	/// input locked after the scene is gone.
	/// </summary>
	public override IEnumerator AnimateControllerDisappear(Transition transition)
	{
		tableRect.skipUpdateTableRect = true;
		Singleton<BlockableEventSystem>.instance.ClearInputBlocker(sceneInputBlocker);
		sceneInputBlocker = null;

		Singleton<BlockableEventSystem>.instance.ClearInputBlocker(modalInputBlocker);
		modalInputBlocker = null;

		yield break;
	}

	/// <summary>
	/// Recycles the table's children, resets the shared hero-card pool and recycles the team pager.
	/// </summary>
	public override void ControllerDidDisappear()
	{
		tableRect.skipUpdateTableRect = true;
		tableRect.RecycleChildren();

		Singleton<ChromeManager>.instance.cards.heroCardObjectPool.Reset();
		scrollableTeamView.Recycle();
	}

	/// <summary>
	/// Logs the swipe with its from and to pages. For example, going from page 0 to page 2 sends
	/// "0" and "2", then stores 2. The battle buttons are then disabled when the new team is empty
	/// or the timer has run out, so picking a full team after expiry keeps them disabled.
	/// </summary>
	private void OnPagingIndicatorUpdated(PagingIndicator indicator, int selectedPage)
	{
		Team currentTeam = TeamUtil.instance.GetTeam(selectedPage);
		if (analyticsTeamPageIndex >= 0 && selectedPage != analyticsTeamPageIndex)
		{
			// Log analytics indicating page was changed from previous page
			Singleton<Analytics>.instance.NavigationButtonPress(model.scene.ToString(), "TeamViewSwipe", string.Format("{0}", analyticsTeamPageIndex), string.Format("{0}", selectedPage));
			analyticsTeamPageIndex = selectedPage;
		}

		SetDisabledOnBattleButtons(currentTeam.EmptyTeam || IsTimerExpired());
	}

	/// <summary>
	/// Every button in both the attack and revenge groups is toggled, whichever group is visible.
	/// The glows are shown only while the buttons are enabled.
	/// </summary>
	private void SetDisabledOnBattleButtons(bool disabled)
	{
		attackButton.Disabled = disabled;
		boostedAttackButton.Disabled = disabled;
		boostedAttackGlow.SetActive(!disabled);
		revengeButton.Disabled = disabled;
		boostedRevengeButton.Disabled = disabled;
		boostedRevengeGlow.SetActive(!disabled);
		skipButton.Disabled = disabled;
	}

	/// <summary>
	/// Revenge uses the target's ExpireTime, and tower uses the streak expiration. A null streak
	/// time means not expired. Both are compared against server UTC, not the device clock.
	/// </summary>
	private bool IsTimerExpired()
	{
		bool timerExpired = false;
		bool isRevenge = (model.pvpOpponentType == PvpOpponentType.Revenge);
		if (isRevenge)
		{
			timerExpired = (model.pvpTarget.ExpireTime.ToDateTime() <= Singleton<ServerTimeManager>.instance.GetUTC());
		}
		else if (model.pvpActivityInfo.StreakExpirationTime != null)
		{
			timerExpired = (model.pvpActivityInfo.StreakExpirationTime.ToDateTime() <= Singleton<ServerTimeManager>.instance.GetUTC());
		}

		return timerExpired;
	}

	/// <summary>
	/// Only one watcher is kept: the old one is stopped before another starts. No watcher starts
	/// for a tower opponent that has no streak expiration.
	/// </summary>
	private void SetupButtonsForExpiration()
	{
		if (buttonsExpirationCheck != null)
		{
			StopCoroutine(buttonsExpirationCheck);
			buttonsExpirationCheck = null;
		}

		bool isRevenge = (model.pvpOpponentType == PvpOpponentType.Revenge);
		if (isRevenge)
		{
			buttonsExpirationCheck = StartCoroutine(UpdateButtonsForExpiration(model.pvpTarget.ExpireTime.ToDateTime()));
		}
		else if (model.pvpActivityInfo.StreakExpirationTime != null)
		{
			buttonsExpirationCheck = StartCoroutine(UpdateButtonsForExpiration(model.pvpActivityInfo.StreakExpirationTime.ToDateTime()));
		}
	}

	/// <summary>
	/// Waits for the remaining time, for example 90 seconds if expiry is 90 s ahead. A time already
	/// in the past falls through at once. It then re-checks against the model's current values,
	/// which may differ from the time it waited on.
	/// </summary>
	private IEnumerator UpdateButtonsForExpiration(DateTime expirationDateTime)
	{
		TimeSpan diff = expirationDateTime - Singleton<ServerTimeManager>.instance.GetUTC();
		if (diff.TotalSeconds > 0)
		{
			yield return new WaitForSeconds((float)diff.TotalSeconds);
		}

		// Cleared before any re-arm, so SetupButtonsForExpiration does not stop this very
		// coroutine through the stored handle.
		buttonsExpirationCheck = null;

		bool expired = IsTimerExpired();
		if (expired)
		{
			SetDisabledOnBattleButtons(true);
		}
		else
		{
			// It's conceivable that two revenge opponents share the same expiration time, so we should set up another expiration
			// time check in that case to see if we've also expired from reaching the second expiration time
			SetupButtonsForExpiration();
		}
	}

	//
	// Button presses
	//
	private void OnBackButtonPressed(object param)
	{
		Singleton<SceneManager>.instance.PopScene();
	}

	/// <summary>
	/// The intel scene gets the page currently shown in the pager, plus the opponent, scrolls and
	/// activity.
	/// </summary>
	private void OnTeamIntelPressed(object param)
	{
		int selectedPage = scrollableTeamView.PagingIndicator.selectedPage;
		PvpBattleTeamIntelModel intelModel = PvpBattleTeamIntelModel.CreateModel(selectedPage, model.pvpOpponent, model.scrollUtil, model.pvpActivity);
		Singleton<SceneManager>.instance.PushScene(intelModel);
	}

	/// <summary>
	/// Capacity checks come first. More heroes than MaxHeroes opens the hero-max modal, and more
	/// relics than MaxRelics opens the relic modal. The checks are strict, so with MaxHeroes 100,
	/// having 100 heroes passes and 101 blocks. Only after that are the currency paths tried.
	/// </summary>
	private void OnBattlePressed(object param)
	{
		Player player = ProfileManager.Player;
		if (player.Heroes.Count > player.Stats.MaxHeroes)
		{
			HeroMaxModel heroMaxModel = new HeroMaxModel();
			heroMaxModel.reason = HeroMaxModel.Reason.OverCapacity;
			heroMaxModel.AnalyticsLogNavigateButtonPress(Scene.PvpBattlePrep, model.NavigationBarContext);
			Singleton<ModalManager>.instance.PushModal(heroMaxModel);
			return;
		}

		if (player.Relics.Count > ConfigManager.Data.Settings.MaxRelics)
		{
			PlayerUtils.ShowMaxRelicModal();
			return;
		}

		// The regular buttons pass null and the boosted ones pass "true"; any non-empty string
		// counts as a power attack.
		bool isPowerAttack = !string.IsNullOrEmpty(param as string);	// Power button is "true"
		bool isRevenge = (model.pvpOpponentType == PvpOpponentType.Revenge);
		// Revenge: with enough currency the battle starts. If the currency can be bought, a
		// purchase modal opens with isRevenge set. Otherwise an alert shows the boosted or normal
		// cost.
		if (isRevenge)
		{
			if (model.pvpActivity.PlayerHasRevengeCurrency(player, isPowerAttack))
			{
				GoToRevenge(isPowerAttack);
			}
			else if (model.pvpActivity.PlayerCanPurchaseRevengeCurrency(player))
			{
				// The first valid step of the derived step-up offer is the one offered in the
				// modal.
				CardOffer cardOffer = model.pvpActivity.DerivedRevengeCurrencyCardOffer.FirstValidStepUpCardOffer;

				DORTATIA.Profile.Currency currency = player.Currencies[model.pvpActivity.RevengeCurrencyId];

				// The attack branch below uses the same modal name; only the prefab and the
				// isRevenge flag differ.
				GenericPrefabModel purchaseModal = new GenericPrefabModel("PvpTowerAttackPurchaseModal");
				purchaseModal.title = Util.Format(PVP_BATTLEPREP_BUY_FORMAT, currency.ConfigCurrency.Display.ToUpper());
				purchaseModal.prefab = revengePurchasePopupPrefab.gameObject;
				purchaseModal.userInfo = new PurchaseModalInfo
				{
					player = player,
					cardOffer = cardOffer,
					isPowerAttack = isPowerAttack,
					opponentDisplay = model.pvpOpponent.SocialBasicInfo.Display,
					isRevenge = true
				};
				// The modal calls this with the prefab instance and the userInfo above; see
				// ConfigurePurchaseModal.
				purchaseModal.configureCB = ConfigurePurchaseModal;
				purchaseModal.bottomPaddingHeightPreferred = 14f;

				Singleton<ModalManager>.instance.PushModal(purchaseModal);
			}
			else
			{
				// Can't buy any, show a modal of insufficient funds
				ShowInsufficientCurrencyModal(model.pvpActivity.RevengeCurrencyId, isPowerAttack ? model.pvpActivity.BoostedCurrencyCost : model.pvpActivity.AttackCurrencyCost);
			}
		}
		else if (model.pvpActivity.PlayerHasAttackCurrency(player, isPowerAttack))
		{
			GoToBattle(isPowerAttack);
		}
		else if (model.pvpActivity.PlayerCanPurchaseAttackCurrency(player))
		{
			CardOffer cardOffer = model.pvpActivity.DerivedAttackCurrencyCardOffer.FirstValidStepUpCardOffer;

			DORTATIA.Profile.Currency currency = player.Currencies[model.pvpActivity.AttackCurrencyId];

			GenericPrefabModel purchaseModal = new GenericPrefabModel("PvpTowerAttackPurchaseModal");
			purchaseModal.title = Util.Format(PVP_BATTLEPREP_BUY_FORMAT, currency.ConfigCurrency.Display.ToUpper());
			purchaseModal.prefab = attackPurchasePopupPrefab.gameObject;
			purchaseModal.userInfo = new PurchaseModalInfo
			{
				player = player,
				cardOffer = cardOffer,
				isPowerAttack = isPowerAttack,
				opponentDisplay = model.pvpOpponent.SocialBasicInfo.Display
			};
			purchaseModal.configureCB = ConfigurePurchaseModal;
			purchaseModal.bottomPaddingHeightPreferred = 14f;

			Singleton<ModalManager>.instance.PushModal(purchaseModal);
		}
		else
		{
			// Can't buy any, show a modal of insufficient funds
			ShowInsufficientCurrencyModal(model.pvpActivity.AttackCurrencyId, isPowerAttack ? model.pvpActivity.BoostedCurrencyCost : model.pvpActivity.AttackCurrencyCost);
		}
	}

	/// <summary>
	/// Same three-way split as a battle press. With skip currency the skip request is queued right
	/// away and handled by WaitSkipResponse. A buyable offer opens the skip modal with isSkip set.
	/// Otherwise an alert asks for one unit.
	/// </summary>
	private void OnSkipButtonPressed(object param)
	{
		Player player = ProfileManager.Player;

		if (model.pvpActivity.PlayerHasSkipCurrency(player))
		{
			SkipOpponentRequest skipPayload = new SkipOpponentRequest(model.pvpActivity.PvpActivityId);
			ThriftServer.Request skipRequest = new ThriftServer.Request { url = "pvp/skipopponent", payload = skipPayload };
			ThriftServer.Response<SkipOpponentResponse> skipResponse = Singleton<ThriftServer>.instance.QueueRequest<SkipOpponentResponse>(skipRequest);
			StartCoroutine(WaitSkipResponse(skipResponse));
		}
		else if (model.pvpActivity.PlayerCanPurchaseSkipCurrency(player))
		{
			CardOffer cardOffer = model.pvpActivity.DerivedSkipCurrencyCardOffer.FirstValidStepUpCardOffer;

			DORTATIA.Profile.Currency currency = player.Currencies[model.pvpActivity.SkipCurrencyId];

			GenericPrefabModel purchaseModal = new GenericPrefabModel("PvpSkipPurchaseModal");
			purchaseModal.title = Util.Format(PVP_BATTLEPREP_BUY_FORMAT, currency.ConfigCurrency.Display.ToUpper());
			purchaseModal.prefab = skipPurchasePopupPrefab.gameObject;
			purchaseModal.userInfo = new PurchaseModalInfo
			{
				player = player,
				cardOffer = cardOffer,
				isSkip = true
			};
			purchaseModal.configureCB = ConfigurePurchaseModal;
			purchaseModal.bottomPaddingHeightPreferred = 14f;

			Singleton<ModalManager>.instance.PushModal(purchaseModal);
		}
		else
		{
			// Can't buy any, show a modal of insufficient funds
			ShowInsufficientCurrencyModal(model.pvpActivity.SkipCurrencyId, 1);
		}
	}

	//
	// HERO CARD BUTTON PRESS
	//
	private void OnEnemyHeroCardPressed(object param)
	{
		Hero hero = param as Hero;
		// We're only configured to push a list of HeroDetailsSceneModel.heroes, so pass the heroIndex based off the locked team order

		List<Hero> heroes = model.pvpOpponent.AsNonNullHeroes;

		HeroDetailsSceneModel heroDetailsModel = new HeroDetailsSceneModel()
		{
			heroes = heroes.ToArray(),
			heroIndex = heroes.IndexOf(hero),
			ownedHeroes = false,
			isDefenseTeam = true,
			showFullDetails = true,
			buttonLayout = HeroDetailsButtonLayout.None,
			disablePagingIndicator = false
		};
		Singleton<SceneManager>.instance.PushScene(heroDetailsModel);

	}

	/// <summary>
	/// A null heroId means an empty slot was tapped, and the add-hero picker opens for slot
	/// buttonIndex. Otherwise details open for the team's heroes, with team buttons added to the
	/// default layout.
	/// </summary>
	private void OnTeamHeroCardPressed(string heroId, int buttonIndex)
	{
		int teamIndex = scrollableTeamView.PagingIndicator.selectedPage;

		if (heroId == null)
		{
			// Add
			Singleton<Analytics>.instance.NavigationButtonPress(model.scene.ToString(), string.Format("TeamViewTap|{0}", buttonIndex), Scene.TeamAddHeroSelection.ToString(), string.Empty);

			TeamAddHeroSelectionSceneModel selectionModel = TeamAddHeroSelectionSceneModel.ModelForTeamHeroEquip(teamIndex, buttonIndex);
			selectionModel.shouldShowHeroPower = true;
			Singleton<SceneManager>.instance.PushScene(selectionModel);
		}
		else
		{
			HeroDetailsButtonLayout buttons = HeroDetailsSceneModel.DefaultButtonLayout();
			buttons |= HeroDetailsSceneModel.TeamButtonLayout();

			// The heroes list needs to be in the exact same order as the team disply so that when we swipe through heros 
			// it's not going to pop all jarring around
			Team team = ProfileManager.Player.Teams[teamIndex];
			List<Hero> heroes = new List<Hero>();
			int heroIndex = 0;
			// Visual order of team slots: slot 4 first, then 1, 0, 2, 3. With heroes in slots 4, 0
			// and 3 and the slot-0 hero pressed, the list is [h4, h0, h3] and heroIndex is 1. If
			// the pressed id is never matched, heroIndex stays 0.
			int[] offsets = { 4, 1, 0, 2, 3 };
			for (int i = 0; i < offsets.Length; i++)
			{
				Hero hero = team.GetHeroAt(offsets[i], ProfileManager.Player.Heroes);
				if (hero != null)
				{
					heroes.Add(hero);
					if (hero.HeroId.Equals(heroId))
					{
						heroIndex = heroes.IndexOf(hero);
					}
				}
			}

			// Guards the empty list. With no heroes, Count is 0 and index 0 fails the test, so no
			// analytics is sent.
			if (heroIndex < heroes.Count)
			{
				Hero hero = heroes[heroIndex];
				Singleton<Analytics>.instance.NavigationButtonPress(model.scene.ToString(), string.Format("TeamViewTap|{0}", buttonIndex), Scene.HeroDetails.ToString(), hero.ConfigHeroId);
			}

			HeroDetailsSceneModel heroDetailsModel = new HeroDetailsSceneModel
			{
				buttonLayout = buttons,
				teamIndex = teamIndex,
				heroes = heroes.ToArray(),
				heroIndex = heroIndex,
				disablePagingIndicator = false
			};
			Singleton<SceneManager>.instance.PushScene(heroDetailsModel);
		}
	}

	//
	// RELIC CARD BUTTON PRESS
	//
	private void OnTeamRelicCardPressed(string relicId, int buttonIndex)
	{
		int teamIndex = scrollableTeamView.PagingIndicator.selectedPage;

		if (relicId == null)
		{
			Singleton<Analytics>.instance.NavigationButtonPress(model.scene.ToString(), string.Format("TeamViewTap|{0}", buttonIndex), Scene.TeamAddHeroSelection.ToString(), string.Empty);

			TeamAddHeroSelectionSceneModel selectionModel = TeamAddHeroSelectionSceneModel.ModelForTeamRelicEquip(teamIndex, buttonIndex, model.scrollUtil.activity);
			Singleton<SceneManager>.instance.PushScene(selectionModel);
		}
		else
		{
			Player player = ProfileManager.Player;
			List<Relic> relics = new List<Relic>();
			int relicIndex = 0;
			Team team = player.Teams[teamIndex];
			for (int i = 0; i < player.Stats.MaxRelicsPerTeam; i++)
			{
				Relic relic = team.GetRelicAt(i, player.Relics);
				if (relic != null)
				{
					relics.Add(relic);
					if (relic.RelicId.Equals(relicId))
					{
						relicIndex = relics.Count - 1;
					}
				}
			}

			RelicDetailsSceneModel relicModel = new RelicDetailsSceneModel
			{
				teamIndex = teamIndex,
				teamPosition = buttonIndex,
				relics = relics.ToArray(),
				relicIndex = relicIndex,
				disablePagingIndicator = false,
				activity = model.scrollUtil.activity
			};
			// The button set is fixed: Swap, PowerUp and Sell on top, Unequip at the bottom.
			relicModel.topButtons = new RelicDetailsSceneModel.ButtonInfo[3];
			relicModel.topButtons[0] = new RelicDetailsSceneModel.ButtonInfo { type = RelicDetailsSceneModel.ButtonType.Swap };
			relicModel.topButtons[1] = new RelicDetailsSceneModel.ButtonInfo { type = RelicDetailsSceneModel.ButtonType.PowerUp };
			relicModel.topButtons[2] = new RelicDetailsSceneModel.ButtonInfo { type = RelicDetailsSceneModel.ButtonType.Sell };
			relicModel.bottomButtons = new RelicDetailsSceneModel.ButtonInfo[1];
			relicModel.bottomButtons[0] = new RelicDetailsSceneModel.ButtonInfo { type = RelicDetailsSceneModel.ButtonType.Unequip };

			Singleton<SceneManager>.instance.PushScene(relicModel);
		}
	}

	//
	// SCROLL CARD BUTTON PRESS
	//
	private void OnTeamScrollCardPressed(string scrollId, int buttonIndex)
	{
		if (scrollId == null)
		{
			Singleton<Analytics>.instance.NavigationButtonPress(model.scene.ToString(), string.Format("TeamViewTap|{0}", buttonIndex), Scene.TeamAddHeroSelection.ToString(), string.Empty);

			TeamAddHeroSelectionSceneModel selectionModel = TeamAddHeroSelectionSceneModel.ModelForTeamScrollEquip(null, model.scrollUtil);
			Singleton<SceneManager>.instance.PushScene(selectionModel);
		}
		else
		{
			Scroll[] scrolls = new Scroll[] { model.scrollUtil.scrolls[buttonIndex] };

			ScrollDetailsSceneModel scrollTrayModel = new ScrollDetailsSceneModel
			{
				scrolls = scrolls,
				scrollIndex = 0,
				scrollUtil = model.scrollUtil,
				disablePagingIndicator = false,
			};
			scrollTrayModel.buttons = new ScrollDetailsSceneModel.ButtonInfo[3];
			scrollTrayModel.buttons[0] = new ScrollDetailsSceneModel.ButtonInfo { type = ScrollDetailsSceneModel.ButtonType.Swap };
			scrollTrayModel.buttons[1] = new ScrollDetailsSceneModel.ButtonInfo { type = ScrollDetailsSceneModel.ButtonType.Unequip };
			scrollTrayModel.buttons[2] = new ScrollDetailsSceneModel.ButtonInfo { type = ScrollDetailsSceneModel.ButtonType.Sell };

			Singleton<SceneManager>.instance.PushScene(scrollTrayModel);
		}
	}

	/// <summary>
	/// A skip purchase leaves opponentDisplay at its empty-string default. The modal's button gets
	/// the same userinfo back as its parameter.
	/// </summary>
	private void ConfigurePurchaseModal(GameObject inst, object userinfo)
	{
		PurchaseModalInfo purchaseInfo = userinfo as PurchaseModalInfo;

		CurrencyOfferPurchaseView view = inst.GetComponent<CurrencyOfferPurchaseView>();
		view.Setup(purchaseInfo.cardOffer, string.Empty, purchaseInfo.opponentDisplay, assetLoader, blankTemplates);
		view.button.Setup(OnPurchaseModalPressed, userinfo, "purchase-currency");
	}

	/// <summary>
	/// Compares the estimated current amount (given currency.Max) with the offer's cost. For
	/// example, a cost of 50 with 30 on hand closes this modal and opens the currency purchase flow
	/// instead. With enough currency, a modal input blocker is held while the coroutine buys the
	/// offer.
	/// </summary>
	private void OnPurchaseModalPressed(object param)
	{
		PurchaseModalInfo info = param as PurchaseModalInfo;
		CardOffer offer = info.cardOffer;
		Player player = info.player;
		DORTATIA.Profile.Currency currency = player.Currencies[offer.CurrencyId];
		var currencyAmount = currency.GetEstimatedAmountNow(currency.Max);
		var currencyCost = offer.CurrencyCost;
		if (currencyAmount >= currencyCost)
		{
			// Log analytics
			Singleton<Analytics>.instance.NavigationButtonPress(model.scene.ToString(), model.analyticsDetails, "BuyCard", offer.CardOfferId);

			// The old blocker is cleared first so it is not left behind when the field is
			// overwritten.
			Singleton<BlockableEventSystem>.instance.ClearInputBlocker(modalInputBlocker);
			modalInputBlocker = Singleton<BlockableEventSystem>.instance.ModalInputBlocker();
			StartCoroutine(OnPurchaseModalPressedCR(info));
		}
		else
		{
			// Insufficient currency, remove the alert and show the currency purchase
			SceneRecord sr = Singleton<ModalManager>.instance.PeekScene();
			sr.model.removeFromStack = true;
			PlayerUtils.ShowCurrencyPurchase(currency, Singleton<SceneManager>.instance.CurrentScene, string.Empty);
		}
	}

	/// <summary>
	/// Polls once per frame until the store purchase is done, then closes the modal and releases
	/// the blocker. The response itself is not read: whether to go on to skip, revenge or attack
	/// depends only on re-checking the player's currency, and if that check fails nothing more
	/// happens.
	/// </summary>
	private IEnumerator OnPurchaseModalPressedCR(PurchaseModalInfo info)
	{
		CardOffer cardOffer = info.cardOffer;
		ThriftServer.Request request = new ThriftServer.Request
		{
			url = "store/purchase",
			payload = new DORTATIA.Protocol.PurchaseOfferRequest(cardOffer.CardOfferId, OfferType.Card)
		};
		ThriftServer.Response<DORTATIA.Protocol.PurchaseOfferResponse> response = Singleton<ThriftServer>.instance.QueueRequest<DORTATIA.Protocol.PurchaseOfferResponse>(request);
		while (!response.done)
		{
			yield return null;
		}

		Singleton<ModalManager>.instance.PopModal();
		Singleton<BlockableEventSystem>.instance.ClearInputBlocker(modalInputBlocker);
		modalInputBlocker = null;

		Singleton<Analytics>.instance.PurchaseCardOffer(cardOffer, string.Format("{0}|{1}", model.scene.ToString(), model.analyticsDetails));

		if (info.isSkip)
		{
			if (model.pvpActivity.PlayerHasSkipCurrency(info.player))
			{
				SkipOpponentRequest skipPayload = new SkipOpponentRequest(model.pvpActivity.PvpActivityId);
				ThriftServer.Request skipRequest = new ThriftServer.Request { url = "pvp/skipopponent", payload = skipPayload };
				ThriftServer.Response<SkipOpponentResponse> skipResponse = Singleton<ThriftServer>.instance.QueueRequest<SkipOpponentResponse>(skipRequest);
				StartCoroutine(WaitSkipResponse(skipResponse));
			}
		}
		else if (info.isRevenge)
		{
			if (model.pvpActivity.PlayerHasRevengeCurrency(info.player, info.isPowerAttack))
			{
				GoToRevenge(info.isPowerAttack);
			}
		}
		else if (model.pvpActivity.PlayerHasAttackCurrency(info.player, info.isPowerAttack))
		{
			GoToBattle(info.isPowerAttack);
		}
	}

	/// <summary>
	/// Builds a one-button alert whose OK pops it. For example, amount 1500 reads "1,500
	/// &lt;currency&gt; is needed to proceed."
	/// </summary>
	private void ShowInsufficientCurrencyModal(string currencyId, int amount)
	{
		DORTATIA.Config.Currency currency = ConfigManager.Data.Currencies[currencyId];
		string title = Util.Format(PVP_BATTLEPREP_INSUFFICIENT_FORMAT, currency.Display);
		string text = Util.Format(PVP_BATTLEPREP_NEED_FORMAT, amount, currency.Display);
		AlertViewModalModel alertModal = AlertViewModalModel.OneChoice(title, text, LocalizedPvpStrings.OK, (object obj) => { Singleton<ModalManager>.instance.PopModal(); });
		Singleton<ModalManager>.instance.PushModal(alertModal);
	}

	/// <summary>
	/// This scene is marked for removal from the stack, and the battle starts with the selected
	/// team page, the scrolls and the model's tower.
	/// </summary>
	private void GoToBattle(bool isPowerAttack)
	{
		model.removeFromStack = true;

		int teamIdx = scrollableTeamView.PagingIndicator.selectedPage;
		BattleSceneModel battleModel = BattleSceneModel.CreatePvpModel(model.pvpActivity, model.pvpTower, model.pvpOpponent, model.pvpTarget, model.pvpOpponentType, isPowerAttack, teamIdx, model.scrollUtil.scrolls, model.pvpActivityInfo);
		Singleton<SceneManager>.instance.PushScene(battleModel);
	}

	/// <summary>
	/// Same as GoToBattle, except that the tower comes from config, looked up through the target's
	/// FloorId rather than from model.pvpTower.
	/// </summary>
	private void GoToRevenge(bool isPowerAttack)
	{
		model.removeFromStack = true;

		int teamIdx = scrollableTeamView.PagingIndicator.selectedPage;
		PvpFloor pvpFloor = ConfigManager.Data.PvpFloors[model.pvpTarget.FloorId];
		PvpTower pvpTowerConfig = pvpFloor.PvpTower;
		BattleSceneModel battleModel = BattleSceneModel.CreatePvpModel(model.pvpActivity, pvpTowerConfig, model.pvpOpponent, model.pvpTarget, model.pvpOpponentType, isPowerAttack, teamIdx, model.scrollUtil.scrolls, model.pvpActivityInfo);
		Singleton<SceneManager>.instance.PushScene(battleModel);
	}

	/// <summary>
	/// Blocks scene input and shows a spinner until the skip response is done. A new opponent is
	/// taken only when the activity info has one and UpdateWithActivityInfo reports a change. The
	/// card wiring repeats SetupLayout's because the refreshed view rebuilds its cards.
	/// </summary>
	private IEnumerator WaitSkipResponse(ThriftServer.Response<SkipOpponentResponse> response)
	{
		sceneInputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();
		WaitSpinner.Request spinner = Singleton<ChromeManager>.instance.RequestSpinner();
		while (!response.done)
		{
			yield return null;
		}

		Player player = ProfileManager.Player;
		bool hasNewOpponent = false;
		if (player.PvpActivityInfos[model.pvpActivity.PvpActivityId].Opponent != null)
		{
			hasNewOpponent = model.UpdateWithActivityInfo(player.PvpActivityInfos[model.pvpActivity.PvpActivityId]);
			if (hasNewOpponent)
			{
				yield return StartCoroutine(opponentView.FadeOutOpponent());

				opponentView.RefreshPvpOpponent(model.pvpOpponent, assetLoader, blankTemplates);

				PvpOpponentView enemyView = opponentView.opponentView;
				for (int i = 0; i < enemyView.heroCards.Length; i++)
				{
					HeroCard cardView = enemyView.heroCards[i];

					Hero hero = cardView.LastConfiguredHero;

					cardView.Button.Setup(OnEnemyHeroCardPressed, hero);
					cardView.Button.enabled = (hero != null);
				}

				yield return StartCoroutine(opponentView.FadeInOpponent());

				// The nearest PvpTower entry down the navigation stack gets the new activity info
				// too; the type check guards the cast.
				SceneRecord towerRecord = Singleton<SceneManager>.instance.navigationStack.FindLast(record =>
				{
					return record.model.scene == Scene.PvpTower;
				});
				if (towerRecord != null && towerRecord.model is PvpTowerSceneModel)
				{
					PvpTowerSceneModel towerModel = towerRecord.model as PvpTowerSceneModel;
					towerModel.UpdateWithInfo(model.pvpActivityInfo);
				}
			}
		}
		// The spinner and blocker are released on both paths, before the no-opponent alert is
		// pushed.
		Singleton<ChromeManager>.instance.SpinnerDone(spinner);
		Singleton<BlockableEventSystem>.instance.ClearInputBlocker(sceneInputBlocker);
		sceneInputBlocker = null;

		if (!hasNewOpponent)
		{
			// Any modal still open, such as the skip purchase modal, is cleared before the alert.
			// Its buttons are then styled uppercase bold.
			Singleton<ModalManager>.instance.ClearAllModals();
			AlertViewModalModel noOpponentModalModel = AlertViewModalModel.OneChoice(PVP_BATTLEPREP_SKIP_NO_NEW_OPPONENT, PVP_BATTLEPREP_SKIP_TRY_LATER, LocalizedButtonStrings.OK
			, (object obj) =>
			{
				Singleton<ModalManager>.instance.PopModal();
			});

			foreach (AlertViewModalModel.AlertViewButtonInfo info in noOpponentModalModel.buttonInfo)
			{
				info.fontStyle = TMPro.FontStyles.UpperCase | TMPro.FontStyles.Bold;
			}
			Singleton<ModalManager>.instance.PushModal(noOpponentModalModel);
		}
	}

	/// <summary>
	/// Always two sections here, as built in SetupLayout.
	/// </summary>
	public int NumberOfSections(TableRect tableRect)
	{
		return sections.Count;
	}

	/// <summary>
	/// The OpponentView section has no items; TeamSelector has exactly one, the team pager.
	/// </summary>
	public int NumberOfItems(TableRect tableRect, int section)
	{
		int count = 0;

		Section s = sections[section];
		switch (s)
		{
			case Section.OpponentView:
				break;
			case Section.TeamSelector:
				count = 1;
				break;
			default:
				break;
		}

		return count;
	}

	/// <summary>
	/// emptyRect, from the base class, is used for every slot that is not the team item.
	/// </summary>
	public Rect SizeForItem(TableRect tableRect, int section, int index)
	{
		Rect r = emptyRect;

		Section s = sections[section];
		switch (s)
		{
			case Section.OpponentView:
				break;
			case Section.TeamSelector:
				r = teamSectionItemSize;
				break;
			default:
				break;
		}

		return r;
	}

	/// <summary>
	/// The team item is parked and told it is offscreen, not destroyed, because Item hands out the
	/// same object again.
	/// </summary>
	public void RecycleItem(TableRect tableRect, int section, int index, GameObject obj)
	{
		Section s = sections[section];
		switch (s)
		{
			case Section.OpponentView:
				break;
			case Section.TeamSelector:
				obj.transform.position = pooledObjectPosition;
				scrollableTeamView.OptimizeForOffscreen();
				break;
			default:
				obj.transform.SetParent(transform);
				Destroy(obj);
				break;
		}
	}

	/// <summary>
	/// Returns the one teamSectionItem each time. OptimizeForOnscreen pairs with
	/// OptimizeForOffscreen in RecycleItem.
	/// </summary>
	public GameObject Item(TableRect tableRect, int section, int index)
	{
		GameObject go = null;

		Section s = sections[section];
		switch (s)
		{
			case Section.OpponentView:
				break;
			case Section.TeamSelector:
				go = teamSectionItem;
				scrollableTeamView.OptimizeForOnscreen();
				break;
			default:
				break;
		}

		return go;
	}

	/// <summary>
	/// The opponent view is the header of the TeamSelector section, so it sits directly above the
	/// team pager; the OpponentView section's header is empty.
	/// </summary>
	public Rect SizeForHeader(TableRect tableRect, int section)
	{
		Rect r = emptyRect;

		Section s = sections[section];
		switch (s)
		{
			case Section.OpponentView:
				break;
			case Section.TeamSelector:
				r = opponentViewSize;
				break;
			default:
				break;
		}

		return r;
	}

	/// <summary>
	/// Neither section's header is destroyed, since both are kept and reused. The default path
	/// destroys a pooled object through its own Destroy, or plain-destroys anything else.
	/// </summary>
	public void RecycleHeader(TableRect tableRect, int section, GameObject obj)
	{
		Section s = sections[section];
		switch (s)
		{
			case Section.OpponentView:
				break;
			case Section.TeamSelector:
				break;
			default:
				PoolableObject baby = obj.GetComponent<PoolableObject>();
				if(baby)
				{
					baby.Destroy();
				}
				else
				{
					Destroy(obj);
				}
				break;
		}
	}

	/// <summary>
	/// Hands back the live opponent view as section 1's header, matching SizeForHeader.
	/// </summary>
	public GameObject HeaderItem(TableRect tableRect, int section)
	{
		GameObject go = null;

		Section s = sections[section];
		switch (s)
		{
			case Section.OpponentView:
				break;
			case Section.TeamSelector:
				go = opponentView.gameObject;
				break;
			default:
				break;
		}

		return go;
	}

	/// <summary>
	/// No section has a footer.
	/// </summary>
	public Rect SizeForFooter(TableRect tableRect, int section)
	{
		return emptyRect;
	}

	public void RecycleFooter(TableRect tableRect, int section, GameObject obj)
	{
	}

	public GameObject FooterItem(TableRect tableRect, int section)
	{
		return null;
	}

	// Needed to refresh the timer
	private IEnumerator RefreshNavigationBarCR(DateTime refreshDatetime)
	{
		while (true)
		{
			yield return new WaitForSeconds(0.5f);
			TimeSpan diff = Singleton<ServerTimeManager>.instance.GetUTC() - refreshDatetime;
			if (diff.TotalSeconds > 0)
			{
				RefreshNavigationBar();
			}
		}
	}

	/// <summary>
	/// A null eventInfo leaves the currencies as set and starts no countdown. Because &amp;&amp;
	/// binds before ||, it is title-only when the phase is neither Main nor Unlimited, or when
	/// there are no currency ids. Main with two ids shows the currencies; Main with none shows the
	/// title only.
	/// </summary>
	private void RefreshNavigationBar()
	{
		if (refreshNavBar != null)
		{
			StopCoroutine(refreshNavBar);
			refreshNavBar = null;
		}

		PvpActivity pvpActivity = model.pvpActivity;
		NavigationBar navBar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
		navBar.SetupNavigationItems(OnBackButtonPressed, PVP_BATTLEPREP_PREPARE, string.Empty, null, false);

		// Make sure the currency are loaded
		EventInfo eventInfo = UnlockUtils.GetEventInfo(pvpActivity.EventIds, pvpActivity.EventPhases, false);
		if (eventInfo != null)
		{
			// Tower opponents show the tower currency list, and every other opponent type shows
			// the revenge list.
			List<string> currencyIds = (model.pvpOpponentType == DORTATIA.Profile.PvpOpponentType.Tower) ? pvpActivity.DisplayBattleTowerCurrencyIds : pvpActivity.DisplayBattleRevengeCurrencyIds;
			if (eventInfo.phase != EventPhase.Main && eventInfo.phase != EventPhase.Unlimited || currencyIds.Count == 0)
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
				navBar.currenciesLayout.LoadCurrencies(currencyIds, assetLoader);
			}

			// Do a countdown
			if (eventInfo.phase != EventPhase.Unlimited)
			{
				refreshNavBar = StartCoroutine(RefreshNavigationBarCR(eventInfo.endTime));
			}
		}
	}
}
