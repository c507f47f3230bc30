/*
 * Shows a PvP battle's continue prompt and lets the player pay to continue, give up, or, after a
 * tower win, claim or push into overkill. Awake hides the popup and registers it,
 * SetupAssetDependencies queues currency sprites, and SetupLayout sizes the cards, fills the
 * progress bar and headers, shows one footer group and feeds both loot scrollers through the
 * SimpleScrollDataSource methods. The appear coroutine then scales the popup in. Every exit path
 * writes the outcome flags on the shared model and pops the modal, and the model hands those flags
 * to the battle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol;
using DORTATIA.Protocol.Pvp;
using DORTATIA.Gui;

using Random = UnityEngine.Random;

public class PvpContinueModalController : ModalController<PvpContinueModalModel>, SimpleScrollDataSource
{
    /// <summary>
    /// Seconds used for both the popup scale-in and the scale-out.
    /// </summary>
    private const float ANIMATE_DURATION = 0.25f;

    public RectTransform mainPanel;
    public RectTransform prefabContainer;
    public RectTransform popup;

    // header texts
    public TextMeshProUGUI headerText;
    public TextMeshProUGUI detailsText;

    // battle progress
    public TemplateAssetBleedBarWrapper battleProgressBar;
    public GameObject towerVictoryIcon;

    // top loot display
    public CheckboxRowView topLootHeader;
    public LayoutElement topLootArea;
    public ScrollRect topScrollRect;
    public SimpleScrollContent topLootScrollContent;
    /// <summary>
    /// Card rects for each scroller, computed in SetupLayout from the area's preferred height and
    /// returned by SizeForItem.
    /// </summary>
    private Rect topCardSize;

    // bottom loot display
    public CheckboxRowView bottomLootHeader;
    public LayoutElement bottomLootArea;
    public ScrollRect bottomScrollRect;
    public SimpleScrollContent bottomLootScrollContent;
    private Rect bottomCardSize;
    
    /// <summary>
    /// Prefab handed to the purchase modal when the player lacks the battle currency but is allowed
    /// to buy it.
    /// </summary>
    public CurrencyOfferPurchaseView continuePurchasePopupPrefab;
    
    // footer buttons
    public PvpActivityView attackButtonGroup;
    public PvpActivityView revengeButtonGroup;
    public GameObject winButtonGroup;
    public DarkenButton attackButton;
    public DarkenButton boostedAttackButton;
    public DarkenButton revengeButton;
    public DarkenButton boostedRevengeButton;
    public DarkenButton giveUpButton;
    public TextMeshProUGUI giveUpButtonText;
    public DarkenButton winClaimButton;
    public DarkenButton winContinueOverkillButton;

    private Rect cardSize;
    /// <summary>
    /// Set when a server request starts and cleared when it finishes, so taps are ignored while the
    /// request is pending.
    /// </summary>
    private InputBlocker inputBlocker;
    /// <summary>
    /// Shared empty list passed to each view Setup call.
    /// </summary>
    private List<string> blankTemplates = new List<string>();


    /// <summary>
    /// Both scrollers use this controller as their data source, so the container object decides
    /// which reward list is counted.
    /// </summary>
    public int NumberOfItems(GameObject container)
    {
        return container == topLootScrollContent.gameObject ? model.topRewards.Count : model.bottomRewards.Count;
    }

    public Rect SizeForItem(GameObject container, int index)
    {
        return container == topLootScrollContent.gameObject ? topCardSize : bottomCardSize;
    }

    /// <summary>
    /// Pooled cards go through their own PoolableObject.Destroy; any other object is destroyed by
    /// Unity.
    /// </summary>
    public void RecycleItem(GameObject container, int index, GameObject obj)
    {
        PoolableObject po = obj.GetComponent<PoolableObject>();
        if (po != null)
        {
            po.Destroy();
        }
        else
        {
            Destroy(obj);
        }
    }

    /// <summary>
    /// Top cards are always enabled, while bottom cards are dimmed once the bottom rewards are
    /// checked, as in tower overkill. An index past the list returns null instead of throwing.
    /// </summary>
    public GameObject Item(GameObject container, int index)
    {
        Reward reward = null;
        bool enabled = false;
        if (container == topLootScrollContent.gameObject)
        {
            enabled = true;
            if (index < model.topRewards.Count)
                reward = model.topRewards[index];
        }
        else
        {
            enabled = !model.bottomRewardsChecked;
            if (index < model.bottomRewards.Count)
                reward = model.bottomRewards[index];
        }
        if (reward != null)
        {
            return LootUtils.CardForReward(reward, enabled, false);
        }

        return null;
    }

    public override SceneModel DebugSceneModel()
    {
        return PvpContinueModalModel.CreateDebugModel();
    }

    /// <summary>
    /// The device back button acts like give up, which in the win modal means continuing into
    /// overkill.
    /// </summary>
    public override void BackButtonCallback()
    {
        OnCloseButtonPressed(null);
    }

    /// <summary>
    /// Always true, so the modal system waits for this controller's disappear animation.
    /// </summary>
    public override bool waitForAnimatingOutSceneController
    {
        get { return true; }
    }

    /// <summary>
    /// Fill the purchase prompt and the insufficient-currency alert; {0:N0} groups digits, so 1500
    /// shows as 1,500 in an English culture.
    /// </summary>
    static LocalizedString PVP_CONTINUE_BUY_FORMAT = LocalizedString.Create("PVP_CONTINUE_BUY_FORMAT", "BUY {0}?");
    static LocalizedString PVP_CONTINUE_INSUFFICIENT_FORMAT = LocalizedString.Create("PVP_CONTINUE_INSUFFICIENT_FORMAT", "INSUFFICIENT {0}");
    static LocalizedString PVP_CONTINUE_NEED_FORMAT = LocalizedString.Create("PVP_CONTINUE_NEED_FORMAT", "{0:N0} {1} is needed to continue.");
    public static LocalizedString DEPRECATED_PVP_CONTINUE_DEFEAT_OVERKILL_FORMAT = LocalizedString.Create("PVP_CONTINUE_DEFEAT_OVERKILL_FORMAT", "Defeat all {0:+} defenders to score the Overkill Bonus and steal trophies from your opponent.");
    public static LocalizedString DEPRECATED_PVP_CONTINUE_DEFEAT_CLIMB_SINGULAR_FORMAT = LocalizedString.Create("PVP_CONTINUE_DEFEAT_CLIMB_SINGULAR_FORMAT", "Defeat {0:+} more defender to defeat your opponent and keep climbing the tower.");
    public static LocalizedString DEPRECATED_PVP_CONTINUE_DEFEAT_CLIMB_PLURAL_FORMAT = LocalizedString.Create("PVP_CONTINUE_DEFEAT_CLIMB_PLURAL_FORMAT", "Defeat {0:+} more defenders to defeat your opponent and keep climbing the tower.");
    public static LocalizedString DEPRECATED_PVP_CONTINUE_DEFEAT_REVENGE_FORMAT = LocalizedString.Create("PVP_CONTINUE_DEFEAT_REVENGE_FORMAT", "Win your Revenge battle and reclaim stolen trophies. Revive to continue the battle with {0:+} seconds at full health.");

    /// <summary>
    /// The model's Name returns this same value, so the controller and its model report one
    /// identifier.
    /// </summary>
    public new static string controllerName = "PvpContinueModalController";

    private class PurchaseModalInfo
    {
        public Player player;
        public CardOffer cardOffer;
        public bool isPowerAttack;
    }

    /// <summary>
    /// Starting at zero scale lets AnimateControllerAppear grow the popup from nothing.
    /// </summary>
    void Awake()
    {
        popup.localScale = Vector3.zero;
        ModalManager.instance.RegisterModalController(this);
    }

    public override string GetName()
    {
        return controllerName;
    }

    /// <summary>
    /// Width is 0.785 times the area's preferred height, so a 200-unit area gives cards 157 wide
    /// and 200 tall.
    /// </summary>
    private Rect CardSizeWithAreaHeight(LayoutElement layoutElement)
    {
        // calculate proper card sizes by aspect ratio
        float height = layoutElement.preferredHeight;
        float width = height * 0.785f;
        return new Rect(0, 0, width, height);
    }

    /// <summary>
    /// Revenge battles need only the revenge currency sprite, and tower battles need the attack and
    /// skip currency sprites; AddSync queues them on the controller's assetLoader.
    /// </summary>
    public override IEnumerator SetupAssetDependencies()
    {
        if (model.pvpOpponentType == PvpOpponentType.Revenge)
        {
            DORTATIA.Config.Currency battleCurrency = ConfigManager.Data.Currencies[model.pvpActivity.RevengeCurrencyId];
            assetLoader.AddSync<Sprite>(battleCurrency.Asset);
        }
        else
        {
            DORTATIA.Config.Currency skipCurrency = ConfigManager.Data.Currencies[model.pvpActivity.SkipCurrencyId];
            DORTATIA.Config.Currency battleCurrency = ConfigManager.Data.Currencies[model.pvpActivity.AttackCurrencyId];
            assetLoader.AddSync<Sprite>(battleCurrency.Asset);
            assetLoader.AddSync<Sprite>(skipCurrency.Asset);
        }

        yield break;
    }

    public override IEnumerator SetupLayout()
    {
        // Card sizes have to exist before ReloadData below, because it asks SizeForItem for them.
        topCardSize = CardSizeWithAreaHeight(topLootArea);
        bottomCardSize = CardSizeWithAreaHeight(bottomLootArea);

        // setup battle progress bar
        float currentFill = CalculcateProgressFill(model.currentWaveIndex, model.missionWaves.Count);
        // A max of 5 matches the 0 to 5 range that CalculcateProgressFill returns.
        battleProgressBar.Setup(new TemplateAssetBleedBarModel
        {
            currentFill = currentFill,
            maxFill = 5,
        }, assetLoader, blankTemplates);
        towerVictoryIcon.SetActive(model.pvpOpponentType == PvpOpponentType.Tower);
        
        SetupTexts();
        
        // manually control which dark button is shown depending on the battle type of pvp
        attackButtonGroup.gameObject.SetActive(model.pvpOpponentType == PvpOpponentType.Tower && !model.isMidBattleWinModal);
        revengeButtonGroup.gameObject.SetActive(model.pvpOpponentType == PvpOpponentType.Revenge);
        winButtonGroup.gameObject.SetActive(model.pvpOpponentType == PvpOpponentType.Tower && model.isMidBattleWinModal);
        if (model.pvpOpponentType == PvpOpponentType.Tower && !model.isMidBattleWinModal)
        {
            attackButtonGroup.Setup(model.pvpActivity, assetLoader, blankTemplates);
            // The boosted buttons pass "true", and OnContinuePressed treats any non-empty string
            // as a power attack.
            attackButton.Setup(OnContinuePressed, null, "attack");
            boostedAttackButton.Setup(OnContinuePressed, "true", "boosted-attack");
        }
        else if (model.pvpOpponentType == PvpOpponentType.Tower && model.isMidBattleWinModal)
        {
            winClaimButton.Setup(OnWinClaimOverkillPressed, null, null);
            winContinueOverkillButton.Setup(OnWinContinueOverkillPressed, null, null);
        }
        else
        {
            revengeButtonGroup.Setup(model.pvpActivity, assetLoader, blankTemplates);
            revengeButton.Setup(OnContinuePressed, null, "revenge");
            boostedRevengeButton.Setup(OnContinuePressed, "true", "boosted-revenge");
        }

        giveUpButton.Setup(OnCloseButtonPressed, null, "give-up");
        // The win modal has no give-up button, and its popup is set to 378 units tall.
        giveUpButton.gameObject.SetActive(!model.isMidBattleWinModal);
        if (model.isMidBattleWinModal)
        {
            popup.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, 378f);
        }

        // The data source must be assigned before ReloadData, which calls NumberOfItems,
        // SizeForItem and Item.
        topLootScrollContent.dataSource = this;
        bottomLootScrollContent.dataSource = this;
        topLootScrollContent.ReloadData();
        bottomLootScrollContent.ReloadData();

        // Both scrollers need a CanvasGroup and start transparent; AnimateControllerAppear fades
        // them in after the popup has scaled up.
        topScrollRect.GetComponent<CanvasGroup>().alpha = 0;
        bottomScrollRect.GetComponent<CanvasGroup>().alpha = 0;


        yield break;
    }

    /// <summary>
    /// Returns a bar fill from 0 to 5 and reads the wave counts from the model. The wave index is
    /// the initial index for this many waves plus the current wave, capped at 5. Up to 3 of it
    /// counts as eliteWaveIdx and the rest as bossWaveIdx.
    /// </summary>
    private float CalculcateProgressFill(int currentWaveIndex, int totalWaves)
    {

        // progress is based on the battle wave
        int waveIdx = Util.Min(BattleStartResponse.InitialWaveIndex(model.missionWaves.Count) + model.currentWaveIndex, 5);
        int eliteWaveIdx = Util.Min(3, waveIdx);
        int bossWaveIdx = Util.Max(0, waveIdx - 3);

        // Each elite step adds 0.1848 and each boss step adds 0.2228. For example, index 4 gives 3
        // × 0.1848 + 1 × 0.2228 = 0.7772.
        float progress = (0.1848f * eliteWaveIdx) + (bossWaveIdx * (0.1114f + 0.1114f));
        // Outside the win modal, half a step is added for the wave in progress: 0.0924 below index
        // 3, else 0.1114. Index 2 on defeat gives 0.3696 + 0.0924 = 0.462, and multiplying by 5
        // gives 2.31.
        if (!model.isMidBattleWinModal)
        {
            if (waveIdx < 3)
                progress += (0.1848f / 2);
            else
                progress += (0.1114f);
        }
        progress = Util.Min(5f, progress * 5f);
        return progress;
    }

    /// <summary>
    /// Waits for the chrome to switch to the gamer HUD bar and for the popup to scale to 1 with a
    /// back-ease overshoot. It then resets both scrollers to their left ends and starts the
    /// 0.2-second fades without waiting for them.
    /// </summary>
    public override IEnumerator AnimateControllerAppear(Transition transition)
    {
        yield return StartCoroutine(AnimateChangeChromeLayout(ChromeLayout.GamerHudBar));

        // fade and scale the popup
        yield return StartCoroutine(LerpLocalScale(popup, popup.localScale.x, 1f, ANIMATE_DURATION, PennerEasingFunctionType.BackEaseOut));

        // scroll the top and bottom scroll views all the way to the left
        topScrollRect.horizontalNormalizedPosition = 0;
        bottomScrollRect.horizontalNormalizedPosition = 0;

        StartCoroutine(FadeInLootScroll(topScrollRect, 0.2f));
        StartCoroutine(FadeInLootScroll(bottomScrollRect, 0.2f));
    }

    /// <summary>
    /// The chrome is cleared before the popup shrinks to zero.
    /// </summary>
    public override IEnumerator AnimateControllerDisappear(Transition transition)
    {
        yield return StartCoroutine(AnimateChangeChromeLayout(ChromeLayout.None));

        // fade and scale the popup
        yield return StartCoroutine(LerpLocalScale(popup, popup.localScale.x, 0f, ANIMATE_DURATION, PennerEasingFunctionType.CubicEaseIn));
    }

    /// <summary>
    /// Scrim taps do nothing, so the modal closes only through its buttons or the back button.
    /// </summary>
    public override void OnScrimPressedCallback()
    {

    }

    /// <summary>
    /// Progress is elapsed time over duration, so the easing function gets the 0 to 1 range with a
    /// duration of 1. The loop yields once per frame, and the last assignment lands exactly on the
    /// target, since the final frame usually stops short of it.
    /// </summary>
    private IEnumerator LerpLocalScale(Transform targetTransform, float from, float to, float duration, PennerEasingFunctionType easing)
    {
        var ease = PennerEasingFunctions.GetFunction(easing);
        var t0 = Time.time;
        while (Time.time - t0 < duration)
        {
            var progress = (Time.time - t0) / duration;
            var newScale = Util.Lerp(from, to, ease(progress, 0, 1, 1));
            targetTransform.localScale = new Vector3(newScale, newScale, newScale);
            yield return 0;
        }

        // just to be safe
        targetTransform.localScale = new Vector3(to, to, to);
    }

    /// <summary>
    /// Here the easing function gets the raw elapsed seconds and the real duration, which traces
    /// the same 0 to 1 curve as dividing first.
    /// </summary>
    private IEnumerator FadeInLootScroll(ScrollRect scrollRect, float duration)
    {
        var lootScrollCanvasGroup = scrollRect.GetComponent<CanvasGroup>();

        var ease = PennerEasingFunctions.GetFunction(PennerEasingFunctionType.CubicEaseInOut);
        var t0 = Time.time;
        while (Time.time - t0 < duration)
        {
            var t = Time.time - t0;
            var cur = Util.Lerp(0.0f, 1.0f, ease(t, 0, 1, duration));
            lootScrollCanvasGroup.alpha = cur;
            yield return 0;
        }

        lootScrollCanvasGroup.alpha = 1;
    }

    /// <summary>
    /// Skips the chrome transition when the model already has this layout; otherwise it records the
    /// layout on the model and then waits for the chrome to animate.
    /// </summary>
    public IEnumerator AnimateChangeChromeLayout(ChromeLayout value)
    {
        if (model.ChromeLayout != value)
        {
            model.SetLayout(value);
            yield return StartCoroutine(ChromeManager.instance.chrome.TransitionWithLayout(value));
        }
    }

    /// <summary>
    /// Starts from defeat wording and a 1-based wave number capped at 5; initial index 1 plus
    /// current 2 passes wave 4 and total 5 to the format. Tower battles relabel the rows as steal
    /// and victory rewards, and in overkill they pick the title by win or defeat, turn the footer
    /// button into end battle and check the bottom row. Revenge battles leave both rows unchecked.
    /// </summary>
    private void SetupTexts()
    {
        CheckboxRow topCheckboxRow = new CheckboxRow
        {
            isChecked = false,
        };
        CheckboxRow bottomCheckboxRow = new CheckboxRow
        {
            isChecked = model.bottomRewardsChecked,
        };

        var waveNumber = Util.Min(BattleStartResponse.InitialWaveIndex(model.missionWaves.Count) + model.currentWaveIndex + 1, 5);
        LocalizedString titleString = LocalizedPvpStrings.PVP_DEFEATED;
        string detailString = Util.Format(LocalizedPvpStrings.PVP_CURRENTWAVE_FORMAT, waveNumber, 5);
        LocalizedString buttonString = LocalizedPvpStrings.PVP_GIVEUP;

        if (model.pvpOpponentType == PvpOpponentType.Tower)
        {
            topCheckboxRow.title = LocalizedPvpStrings.PVP_STEAL_REWARDS;
            topCheckboxRow.subtitle = LocalizedPvpStrings.PVP_STEAL_DETAILS;
            bottomCheckboxRow.title = LocalizedPvpStrings.PVP_VICTORY_REWARDS;
            bottomCheckboxRow.subtitle = LocalizedPvpStrings.PVP_VICTORY_DETAILS;
            if (BattleStartResponse.IsInOverkill(model.currentWaveIndex, model.missionWaves.Count))
            {
                if (model.isMidBattleWinModal)
                {
                    titleString = LocalizedPvpStrings.PVP_BATTLE_VICTORY_EXCLAMATION;
                }
                else
                {
                    titleString = LocalizedPvpStrings.PVP_KNOCKEDOUT;
                }
                buttonString = LocalizedPvpStrings.PVP_ENDBATTLE;
                bottomCheckboxRow.isChecked = true;
            }
        }
        else
        {
            topCheckboxRow.isChecked = false;
            bottomCheckboxRow.isChecked = false;
            topCheckboxRow.title = LocalizedPvpStrings.PVP_RECOVER_REWARDS;
            topCheckboxRow.subtitle = LocalizedPvpStrings.PVP_RECOVER_DETAILS;
            bottomCheckboxRow.title = LocalizedPvpStrings.PVP_REVENGE_REWARDS;
            bottomCheckboxRow.subtitle = LocalizedPvpStrings.PVP_REVENGE_DETAILS;
        }
        headerText.text = titleString;
        detailsText.text = detailString;
        giveUpButtonText.text = buttonString;
        topLootHeader.Setup(topCheckboxRow, assetLoader, blankTemplates);
        bottomLootHeader.Setup(bottomCheckboxRow, assetLoader, blankTemplates);
    }

    /// <summary>
    /// In the win modal, closing means continuing into overkill; otherwise the defeat is reported
    /// to the server.
    /// </summary>
    private void OnCloseButtonPressed(object param)
    {
        if (model.isMidBattleWinModal)
        {
            OnWinContinueOverkillPressed(null);
            return;
        }

        StartCoroutine(DefeatAndWait());
    }

    /// <summary>
    /// Any non-empty string parameter marks a power attack. With enough currency, the continue is
    /// sent to the server. If the currency can be bought, a purchase modal for the first valid
    /// step-up offer is pushed on top and this modal stays open. Otherwise an alert states the
    /// amount needed.
    /// </summary>
    private void OnContinuePressed(object param)
    {
        Player player = ProfileManager.Player;
        bool isPowerAttack = !string.IsNullOrEmpty(param as string);
        PvpActivity activity = model.pvpActivity;
        bool isRevenge = model.pvpOpponentType == PvpOpponentType.Revenge;
        bool haveCurrency = isRevenge ? activity.PlayerHasRevengeCurrency(player, isPowerAttack) : activity.PlayerHasAttackCurrency(player, isPowerAttack);
        bool canBuyCurrency = isRevenge ? activity.PlayerCanPurchaseRevengeCurrency(player) : activity.PlayerCanPurchaseAttackCurrency(player);
        CardOffer cardOffer = isRevenge ? activity.DerivedRevengeCurrencyCardOffer.FirstValidStepUpCardOffer : activity.DerivedAttackCurrencyCardOffer.FirstValidStepUpCardOffer;

        if (haveCurrency)
        {
            StartCoroutine(ContinueAndWait(isPowerAttack));
        }
        else if (canBuyCurrency)
        {
            DORTATIA.Profile.Currency currency = player.Currencies[isRevenge ? model.pvpActivity.RevengeCurrencyId : model.pvpActivity.AttackCurrencyId];
            string purchaseMessage = string.Format(PVP_CONTINUE_BUY_FORMAT, currency.ConfigCurrency.Display.ToUpper());
            var purchaseModel = CurrencyPurchaseModel.CreateModel(cardOffer, continuePurchasePopupPrefab, purchaseMessage);
            ModalManager.instance.PushModal(purchaseModel);
        }
        else
        {
            ShowInsufficientCurrencyModal(model.pvpOpponentType, isPowerAttack);
        }
    }

    /// <summary>
    /// Setting didContinue to false before popping tells the battle that the player claimed and did
    /// not continue.
    /// </summary>
    private void OnWinClaimOverkillPressed(object param)
    {
        this.model.didContinue = false;
        ModalManager.instance.PopModal();
    }

    private void OnWinContinueOverkillPressed(object param)
    {
        this.model.didContinue = true;
        ModalManager.instance.PopModal();
    }

    /// <summary>
    /// Blocks input and shows a spinner while the defeat is reported. A failed request is not shown
    /// to the player; a social data poll runs instead before the flow moves on. The error is still
    /// stored on the model, where DidError reports it.
    /// </summary>
    private IEnumerator DefeatAndWait()
    {
        inputBlocker = BlockableEventSystem.instance.ModalInputBlocker();

        var spinner = ChromeManager.instance.RequestSpinner(2.0f, null);

        var payload = new BattleDefeatRequest(model.battleInstanceId);
        var request = new ThriftServer.Request { url = "pvp/battledefeat", payload = payload };
        var response = ThriftServer.instance.QueueRequestWithErrors<BattleDefeatResponse>(request);

        while (!response.done)
        {
            yield return null;
        }

        if (response.error != null)
        {
            // Note: IGNORE ERROR
            // Attempt to move on but poll to stay in sync
            yield return StartCoroutine(ForcePollAndWait());
        }

        ChromeManager.instance.SpinnerDone(spinner);

        BlockableEventSystem.instance.ClearInputBlocker(inputBlocker);
        inputBlocker = null;

        // These are written together just before the pop, so when PendingComplete turns true the
        // outcome and the error are already in place.
        model.willDisappear = true;
        model.didContinue = false;
        model.requestError = response.error;
        ModalManager.instance.PopModal();
    }

    /// <summary>
    /// On failure, the player sees a battle-expired alert, the coroutine waits until it is
    /// dismissed, and then social data is polled. Success records the continue and whether it was a
    /// power attack, which later sets PowerAttackMultiplier. Failure stores the error with
    /// didContinue false.
    /// </summary>
    private IEnumerator ContinueAndWait(bool isPowerAttack)
    {
        inputBlocker = BlockableEventSystem.instance.ModalInputBlocker();

        var spinner = ChromeManager.instance.RequestSpinner(2.0f, null);

        var payload = new BattleContinueRequest(model.battleInstanceId, isPowerAttack);
        var request = new ThriftServer.Request { url = "pvp/battlecontinue", payload = payload };
        var response = ThriftServer.instance.QueueRequestWithErrors<BattleContinueResponse>(request);

        while (!response.done)
        {
            yield return null;
        }

        if (response.error != null)
        {
            LocalizedString errorTitle = LocalizedPvpStrings.BATTLE_EXPIRED;
            string errorDetails = string.Empty;
            bool modalDismissed = false;

            // The callback only flips a local flag, which the loop below checks each frame.
            ErrorPopup.ShowAlertOne(errorTitle, errorDetails, LocalizedPvpStrings.OK, (int buttonIndex) =>
            {
                modalDismissed = true;
            });

            while (!modalDismissed)
            {
                yield return null;
            }

            // Note: IGNORE ERROR
            // Attempt to move on but poll to stay in sync
            yield return StartCoroutine(ForcePollAndWait());
        }

        // The spinner and the input blocker are released on both paths before the outcome is
        // written and the modal pops.
        ChromeManager.instance.SpinnerDone(spinner);

        BlockableEventSystem.instance.ClearInputBlocker(inputBlocker);
        inputBlocker = null;

        model.willDisappear = true;
        if (response.error != null)
        {
            model.requestError = response.error;
            model.didContinue = false;
        }
        else
        {
            model.didContinue = true;
            model.SetIsPowerAttack(isPowerAttack);
        }
        ModalManager.instance.PopModal();
    }

    /// <summary>
    /// Sends the player's social poll tags and waits until the request finishes.
    /// </summary>
    private IEnumerator ForcePollAndWait()
    {
        var pollPayload = new PollSocialDataRequest { SocialPollTags = ProfileManager.Player.SocialPollTags };
        var pollRequest = new ThriftServer.Request { url = "socialdata/poll", payload = pollPayload };
        var response = ThriftServer.instance.QueueRequest<PollSocialDataResponse>(pollRequest);

        while (!response.done)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Tower battles use the attack currency and revenge battles the revenge currency. The cost
    /// shown is the boosted cost for a power attack and the attack cost otherwise.
    /// </summary>
    private void ShowInsufficientCurrencyModal(PvpOpponentType opponentType, bool isPowerAttack)
    {
        PvpActivity activity = model.pvpActivity;
        string currencyId = opponentType == PvpOpponentType.Tower ? activity.AttackCurrencyId : activity.RevengeCurrencyId;
        DORTATIA.Config.Currency currency = ConfigManager.Data.Currencies[currencyId];
        int cost = isPowerAttack ? activity.BoostedCurrencyCost : activity.AttackCurrencyCost;

        string titleString = Util.Format(PVP_CONTINUE_INSUFFICIENT_FORMAT, currency.Display);
        string descriptionString = Util.Format(PVP_CONTINUE_NEED_FORMAT, cost, currency.Display);
        LocalizedString buttonString = LocalizedPvpStrings.OK;

        // display a missing currency modal
        AlertViewModalModel alert = AlertViewModalModel.OneChoice(
            titleString,
            descriptionString,
            buttonString,
            obj => ModalManager.instance.PopModal(),
            null);
        ModalManager.instance.PushModal(alert);
    }
}
