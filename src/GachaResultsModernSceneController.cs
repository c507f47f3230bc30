/*
 * Runs the results screen that follows a gacha purchase. It loads the pack and sky prefabs, builds
 * one reward card ahead of time, plays each card's reveal effect in turn and then fills a
 * scrollable summary table grouped by loot box group. InitiateRequest runs four coroutines side by
 * side: pack load, environment load, visual reset and the response wait. The response wait then
 * runs PrepareRewards and signals the PlayMaker machines. RevealRewards starts the rise loop.
 * RevealNext and PoolCard advance that loop and return cards to their pools. Skip All reveals the
 * remaining cards at once and shows the summary.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using HutongGames.PlayMaker;
using TMPro;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol;
using Currency = DORTATIA.Config.Currency;

/// <summary>
/// Acts as the summary table's own ITableDataSource. The table asks it for section counts, row
/// sizes and row objects, all derived from the sections list that SetupTableData builds.
/// </summary>
public class GachaResultsModernSceneController : SceneController<GachaResultsSceneModel>, ITableDataSource
{
    /// <summary>
    /// Parent for the pack prefab that LoadPack instantiates. The prefab keeps its own local
    /// transform under it.
    /// </summary>
    public Transform packSpawnPoint;

    /// <summary>
    /// Seconds the summary table takes to slide in ShowSummary and out in HideSummary.
    /// </summary>
    const float TABLE_SLIDE_DURATION = 0.2f;
    /// <summary>
    /// Added to the taller of the footer and the buttons group when sizing buttonsRoot. For
    /// example, heights of 120 and 100 give a root height of 153.5.
    /// </summary>
    const float BUTTON_TOP_MARGIN = 33.5f;
    /// <summary>
    /// Sibling slot that the loot box footer takes under buttonsRoot.
    /// </summary>
    const int FOOTER_SIBLING_INDEX = 1;
    /// <summary>
    /// Seconds the buttons root takes to slide. AnimateDismissButton waits this long before it
    /// flips buyButtonVisible.
    /// </summary>
    const float ANIMATE_BUTTON_TIME = 0.3f;
    /// <summary>
    /// Sort buckets for SortPurchaseRewards. Lower values sort first: heroes and relics, then
    /// crates, catalysts, gifts and scrolls, then currency, then any other type.
    /// </summary>
    const int GROUP_RARITY_AND_POWER = 0;
    const int GROUP_RARITY_NO_POWER = 1;
    const int GROUP_NO_RARITY_NO_POWER = 2;
    const int GROUP_UNKNOWN = 3;

    /// <summary>
    /// Passed to the purchase analytics call. It is false only for the first response this
    /// controller handles, and WaitForResponseToFinish sets it true right after that call.
    /// </summary>
    bool isRespin = false;
    PlayMakerFSM fsm;
    AssetLoader rewardsAssetLoader;
    InputBlocker inputBlocker;
    /// <summary>
    /// PlayMaker value behind the responseReady property. WaitForResponseToFinish sets it when no
    /// cards were revealed before.
    /// </summary>
    FsmBool _responseReady = new FsmBool();

    /// <summary>
    /// Rewards of the current pack that have a reveal effect asset. An index into this list is the
    /// card index used by waitingForPool, cardNeedsPool, cardRevealDone and the animators' idx.
    /// </summary>
    List<PurchaseReward> revealRewards = new List<PurchaseReward>();
    /// <summary>
    /// Index of the next card the rise loop will reveal. ResetVisuals and StartRevealCR set it to
    /// 0, and RevealNext moves it past the card that finished.
    /// </summary>
    int revealIndex = 0;
    /// <summary>
    /// Set by a tap during the opening or by skipping a card whose effect is showing. The next
    /// RevealRewardsCard consumes it by setting fastIntro on its effect and then clearing it.
    /// </summary>
    bool nextCardUseFast = false;

    /// <summary>
    /// True from StartRevealCR until SkipAll. While it is true, taps in Update skip effects and the
    /// back button triggers Skip All.
    /// </summary>
    bool doingReveal = false;
    /// <summary>
    /// True from ResetVisuals until RevealRewards. It makes a non-buying InitiateRequest return
    /// early, and it lets taps speed up the opening.
    /// </summary>
    bool doingOpening = false;

    ObjectPool avatarObjectPool;

    /// <summary>
    /// Applied to Time.timeScale only when DebugSceneModel builds a test model.
    /// </summary>
    [SerializeField]
    float debugTimeScale = 1;

    /// <summary>
    /// Set only by DebugSceneModel. It makes LoadPack and PrepareRewards substitute the debug
    /// prefabs when they are assigned.
    /// </summary>
    bool useDebug = false;

    /// <summary>
    /// Set by LoadPack once the pack instance exists. RevealRewards clears it again.
    /// </summary>
    bool packLoaded = false;
    bool environmentLoaded = false;

    /// <summary>
    /// The rise loop iterator that is currently running. It is kept so that OnSkipAllPressed can
    /// stop it before skipping.
    /// </summary>
    IEnumerator modernRevealCoroutine;

    /// <summary>
    /// Avatars whose reveal has started and not yet been consumed. The rise loop reveals a new card
    /// only when this list is empty. Tap skipping acts on the card at index 0.
    /// </summary>
    List<BattleHeroAvatar> revealQueue = new List<BattleHeroAvatar>();
    /// <summary>
    /// Pre-built cards keyed by index. A card stays here until both PoolCard and RevealNext have
    /// reported its index, or until ResetVisuals pools whatever is left.
    /// </summary>
    Dictionary<int, GachaCardModernAnimator> waitingForPool = new Dictionary<int, GachaCardModernAnimator>();
    /// <summary>
    /// Indices whose PoolCard call has arrived. Together with cardRevealDone it gates
    /// PoolCardIfRevealed, so the two reports may come in either order.
    /// </summary>
    HashSet<int> cardNeedsPool = new HashSet<int>();
    HashSet<int> cardRevealDone = new HashSet<int>();

    /// <summary>
    /// One pool per reveal effect asset id. PrepareRewards creates the pools, they are kept across
    /// spins, and OnDestroy destroys them.
    /// </summary>
    Dictionary<string, ObjectPool> revealFxPool = new Dictionary<string, ObjectPool>();

    /// <summary>
    /// Template for avatarObjectPool. Every reward card is an avatar spawned from that pool.
    /// </summary>
    [SerializeField]
    BattleHeroAvatar heroAvatarPrefab;
    /// <summary>
    /// First parent of a new avatar in CreateAvatarForReward. EarlySetupCard moves the avatar to
    /// cardsParent afterwards.
    /// </summary>
    [SerializeField]
    Transform spawnPosition;
    [SerializeField]
    Transform cardsParent;
    public TableRect tableRect;
    /// <summary>
    /// Loot box footer instance. SetupButtonsRoot builds one only while this field is null, so
    /// there is at most one footer per controller.
    /// </summary>
    TemplateAssetView summaryFooterView;

    /// <summary>
    /// Running show and hide animations of the Skip All button. CancelSkipAllButtonAnimation stops
    /// them and snaps the button to the matching end state.
    /// </summary>
    Coroutine showSkipAllTask;
    Coroutine hideSkipAllTask;

    /// <summary>
    /// Parent for the environment prefab that LoadEnvironment instantiates.
    /// </summary>
    [SerializeField]
    GameObject skyContainer;
    [SerializeField]
    GameObject effectsForeground;
    /// <summary>
    /// Receives the GachaRevealCanvas children of each reveal effect, so that those canvases sit
    /// over the UI layer.
    /// </summary>
    [SerializeField]
    GameObject uiEffectsGroup;
    /// <summary>
    /// Local position at which the rise loop places each revealed card.
    /// </summary>
    [SerializeField]
    Transform riseSpawnPoint;

    [SerializeField]
    GameObject debugPackPrefab;
    [SerializeField]
    GameObject debugRevealEffectPrefab;

    /// <summary>
    /// Reads and writes the Value of the PlayMaker FsmBool field.
    /// </summary>
    public bool responseReady
    {
        get { return _responseReady.Value; }
        set { _responseReady.Value = value; }
    }

    /// <summary>
    /// Builds a model so the scene can run on its own. It turns on debug prefabs, applies
    /// debugTimeScale and starts a buy of the test offer through OffersManager, then passes the
    /// pending result to the model.
    /// </summary>
    public override SceneModel DebugSceneModel()
    {
        useDebug = true;

        Time.timeScale = debugTimeScale;

        string offerId = "gacha-test";
        var purchasableOffer = new PurchasableOffer(PurchasableOfferType.Gacha, offerId);
        var offersResponseResult = OffersManager.instance.BuyOffer(purchasableOffer);

        // The scene label is the scene name followed by a |DEBUG suffix.
        return new GachaResultsSceneModel(offerId, string.Format("{0}|DEBUG", Scene.GachaResults.ToString()), offersResponseResult);
    }

    /// <summary>
    /// A table section is either one row of header text or a block of reward rows for one loot box
    /// group. The sections list holds them in display order.
    /// </summary>
    private abstract class TableSectionInfo {
    }
    private class TextSection : TableSectionInfo {
        public LocalizedString text;
    }
    /// <summary>
    /// lootBoxGroup is null for rewards that have no group. rewardIds holds card keys from
    /// TemplateAssetGenericCard.KeyForLoot, already sorted by SortPurchaseRewards.
    /// </summary>
    private class RewardsSection : TableSectionInfo {
        public LootBoxGroup lootBoxGroup;
        public List<string> rewardIds;
    }
    List<TableSectionInfo> sections = new List<TableSectionInfo>();
    /// <summary>
    /// Fixed height of 20 below each rewards section. FooterItem supplies no object for it.
    /// </summary>
    Rect rewardsSectionFooterSize = new Rect(0f, 0f, 0f, 20f);

    // ITableDataSource methods
    int ITableDataSource.NumberOfSections(TableRect tableRect)
    {
        return sections.Count;
    }
    /// <summary>
    /// Returns a row count, not a card count: a rewards section needs ceil(rewards / itemsPerRow)
    /// rows. For example, 7 rewards at 3 per row give 7 / 3 = 2, plus 1 for the remainder, so 3
    /// rows. A text section has one row, and any other type has none.
    /// </summary>
    int ITableDataSource.NumberOfItems(TableRect tableRect, int section)
    {
        TableSectionInfo sectionInfo = sections[section];
        RewardsSection rewardsSection = null;
        // Rows use the small layout unless the section's group is set to the Medium display type.
        int itemsPerRow = smallItemsPerRow;

        if (sectionInfo is TextSection) {
            return 1;
        } else if (sectionInfo is RewardsSection) {
            rewardsSection = sectionInfo as RewardsSection;

            if (rewardsSection.lootBoxGroup != null &&
                rewardsSection.lootBoxGroup.DisplayType == LootBoxGroupSummaryDisplayType.Medium) {
                itemsPerRow = mediumItemsPerRow;
            }

            int numRows = rewardsSection.rewardIds.Count / itemsPerRow;
            if (rewardsSection.rewardIds.Count % itemsPerRow > 0) {
                numRows++;
            }

            return numRows;
        } else {
            return 0;
        }
    }

    /// <summary>
    /// A text row spans the table width at the header text's preferred height. A reward row uses
    /// the size that SetupTableView read from the matching row template's LayoutElement.
    /// </summary>
    Rect ITableDataSource.SizeForItem(TableRect tableRect, int section, int index)
    {
        Rect rect = emptyRect;

        TableSectionInfo sectionInfo = sections[section];
        if (sectionInfo is TextSection) {
            rect = new Rect(0f, 0f, tableRect.rectTransform.GetWidth(), customizableHeaderText.preferredHeight);
        } else if (sectionInfo is RewardsSection) {
            rect = smallCardsRowSize;

            RewardsSection rewardsSection = sectionInfo as RewardsSection;
            if (rewardsSection.lootBoxGroup != null && 
                rewardsSection.lootBoxGroup.DisplayType == LootBoxGroupSummaryDisplayType.Medium) {
                rect = mediumCardsRowSize;
            }
        }

        return rect;
    }

    /// <summary>
    /// The header text object is a single shared scene object, not pooled, so it is only moved to
    /// the pooled-object position. Every other row goes back through its PoolableObject.
    /// </summary>
    void ITableDataSource.RecycleItem(TableRect tableRect, int section, int index, GameObject obj)
    {
        if (obj == customizableHeaderText.gameObject) {
            obj.transform.position = ObjectPool.PooledObjectPositionFromRT(mainPanel);
        } else {
            obj.GetComponent<PoolableObject>().Destroy();
        }
    }

    /// <summary>
    /// Row objects come from the medium or small row pool, and each row is given its slice of the
    /// section's reward keys.
    /// </summary>
    GameObject ITableDataSource.Item(TableRect tableRect, int section, int index)
    {
        GameObject result = null;

        TableSectionInfo sectionInfo = sections[section];
        if (sectionInfo is TextSection) {
            result = customizableHeaderText.gameObject;
        } else if (sectionInfo is RewardsSection) {
            RewardsSection rewardsSection = sectionInfo as RewardsSection;

            LootBoxGroup lootBoxGroup = rewardsSection.lootBoxGroup;
            int itemsPerRow = smallItemsPerRow;
            List<string> rewardIds = rewardsSection.rewardIds;

            var displayType = LootBoxGroupSummaryDisplayType.Small;
            if (lootBoxGroup != null) {
                displayType = lootBoxGroup.DisplayType;
                if (lootBoxGroup.DisplayType == LootBoxGroupSummaryDisplayType.Medium) {
                    itemsPerRow = mediumItemsPerRow;
                }
            }

            List<string> rewardIdsSlice = new List<string>();
            // Row index takes keys from index*itemsPerRow up to, but not including,
            // index*itemsPerRow+itemsPerRow. Slots past the end get empty strings, so every row
            // receives exactly itemsPerRow ids. For example, 7 rewards at 3 per row give row 2 key
            // 6 plus two empty slots.
            for (int i = itemsPerRow * index; i < itemsPerRow * index + itemsPerRow; i++) {
                if (i < rewardIds.Count) {
                    rewardIdsSlice.Add(rewardIds[i]);
                } else {
                    rewardIdsSlice.Add(string.Empty);
                }
            }

            // displayType stays Small when the section has no group, so ungrouped rewards always
            // use small rows.
            if (displayType == LootBoxGroupSummaryDisplayType.Medium) {
                result = mediumCardsRowObjectPool.SpawnObject(false, true);
                var cardRow = result.GetComponent<GachaResultsModernRewardRowMedium>();
                cardRow.Setup(rewardIdsSlice, assetLoader, cardRow, this);
            } else {
                result = smallCardsRowObjectPool.SpawnObject(false, true);
                var cardRow = result.GetComponent<GachaResultsModernRewardRowSmall>();
                cardRow.Setup(rewardIdsSlice, assetLoader, cardRow, this);
            }
        }

        return result;
    }

    /// <summary>
    /// Only grouped sections whose DisplayOrder is not negative get a header. Its size is looked up
    /// in assetIdToSize, which PrepareRewards filled for each such group's header prefab.
    /// </summary>
    Rect ITableDataSource.SizeForHeader(TableRect tableRect, int section)
    {
        Rect rect = emptyRect;

        TableSectionInfo sectionInfo = sections[section];
        if (sectionInfo is RewardsSection) {
            RewardsSection rewardsSection = sectionInfo as RewardsSection;
            if (rewardsSection.lootBoxGroup != null && rewardsSection.lootBoxGroup.DisplayOrder >= 0) {
                TemplatePrefab prefab = ConfigManager.Data.TemplatePrefabs[rewardsSection.lootBoxGroup.SummaryHeaderPrefabId];
                rect = assetIdToSize[prefab.AssetId];
            }
        }

        return rect;
    }

    /// <summary>
    /// Header pools and sizes keyed by asset id. Both are filled in PrepareRewards and emptied by
    /// ClearTableData.
    /// </summary>
    Dictionary<string, ObjectPool> assetIdToObjectPool = new Dictionary<string, ObjectPool>();
    Dictionary<string, Rect> assetIdToSize = new Dictionary<string, Rect>();

    void ITableDataSource.RecycleHeader(TableRect tableRect, int section, GameObject obj)
    {
        obj.GetComponent<PoolableObject>().Destroy();
    }

    /// <summary>
    /// Uses the same visibility rule as SizeForHeader. The spawned header is set up with
    /// rewardsAssetLoader, which loaded the header prefab and its prefetched templates.
    /// </summary>
    GameObject ITableDataSource.HeaderItem(TableRect tableRect, int section)
    {
        GameObject result = null;

        TableSectionInfo sectionInfo = sections[section];
        if (sectionInfo is RewardsSection) {
            RewardsSection rewardsSection = sectionInfo as RewardsSection;

            if (rewardsSection.lootBoxGroup != null && rewardsSection.lootBoxGroup.DisplayOrder >= 0) {
                TemplatePrefab prefab = ConfigManager.Data.TemplatePrefabs[rewardsSection.lootBoxGroup.SummaryHeaderPrefabId];
                result = assetIdToObjectPool[prefab.AssetId].SpawnObject(false, true);
                TemplateAssetView summaryHeader = result.GetComponent<TemplateAssetView>();
                summaryHeader.Setup(rewardsAssetLoader, prefab.TemplateIds, this, true);
            }
        }

        return result;
    }

    Rect ITableDataSource.SizeForFooter(TableRect tableRect, int section)
    {
        Rect rect = emptyRect;

        TableSectionInfo sectionInfo = sections[section];
        if (sectionInfo is RewardsSection) {
            rect = rewardsSectionFooterSize;
        }

        return rect;
    }

    void ITableDataSource.RecycleFooter(TableRect tableRect, int section, GameObject obj)
    {
    }

    GameObject ITableDataSource.FooterItem(TableRect tableRect, int section)
    {
        return null;
    }

    /// <summary>
    /// Row templates. SetupTableView reads their size and card count and builds their pools from
    /// them.
    /// </summary>
    public GachaResultsModernRewardRowMedium mediumCardsRow;
    Rect mediumCardsRowSize;
    int mediumItemsPerRow;
    ObjectPool mediumCardsRowObjectPool;
    public GachaResultsModernRewardRowSmall smallCardsRow;
    Rect smallCardsRowSize;
    int smallItemsPerRow;
    ObjectPool smallCardsRowObjectPool;

    /// <summary>
    /// Releases the reward assets, then destroys every effect pool and the avatar pool before the
    /// base teardown. Each field is nulled after it is released.
    /// </summary>
    public override void OnDestroy()
    {
        if (rewardsAssetLoader != null)
        {
            rewardsAssetLoader.ReleaseAll();
            rewardsAssetLoader = null;
        }
        if (revealFxPool != null)
        {
            foreach (ObjectPool pool in revealFxPool.Values)
            {
                pool.Destroy();
            }
            revealFxPool.Clear();
            revealFxPool = null;
        }
        if (avatarObjectPool != null)
        {
            avatarObjectPool.Destroy();
            avatarObjectPool = null;
        }

        base.OnDestroy();
    }

    /// <summary>
    /// Queues assets on assetLoader. Non-IAP offers get their currency sprite. Loot boxes with a
    /// summary footer get the footer prefab and its prefetch list, which SetupLayout and
    /// SetupButtonsRoot later read with GetSync.
    /// </summary>
    public override IEnumerator SetupAssetDependencies()
    {
        GachaOffer gachaOffer = model.gachaOffer;
        if (!gachaOffer.IsIAP)
        {
            Currency currency = ConfigManager.Data.Currencies[gachaOffer.CurrencyId];
            Asset currencyAsset = currency.Asset;

            assetLoader.AddSync<Sprite>(currencyAsset);
        }
        if (gachaOffer.IsLootBox())
        {
            LootBox lootBox = model.gachaOffer.LootBox;
            if (!string.IsNullOrEmpty(lootBox.SummaryFooterPrefabId)) {
                TemplatePrefab prefab = ConfigManager.Data.TemplatePrefabs[lootBox.SummaryFooterPrefabId];
                Asset asset = ConfigManager.Data.Assets[prefab.AssetId];
                assetLoader.AddSync<GameObject>(asset);
                TemplateUtilities.PrefetchAssets(assetLoader, prefab.TemplatePrefetch);
            }
        }
        yield break;
    }

    /// <summary>
    /// Wires the three buttons and copies the player's heroes into model.cachedHeroes. It creates
    /// the avatar pool only if none exists, and for loot boxes with a footer it builds the footer
    /// under buttonsRoot.
    /// </summary>
    public override IEnumerator SetupLayout() {
        buyButton.Setup(BuyButtonPressed);
        continueButton.Setup(ContinuePressed);
        skipAllButton.Setup(OnSkipAllPressed);

        Dictionary<string, DORTATIA.Profile.Hero> heroes = ProfileManager.Player.Heroes;
        foreach (var kvp in heroes) {
            model.cachedHeroes[kvp.Key] = kvp.Value;
        }

        if (avatarObjectPool == null)
        {
            avatarObjectPool = new ObjectPool(heroAvatarPrefab.gameObject, 1, mainPanel.gameObject, false);
        }

        if (model.gachaOffer.IsLootBox()) {
            LootBox lootBox = model.gachaOffer.LootBox;
            if (!string.IsNullOrEmpty(lootBox.SummaryFooterPrefabId)) {
                TemplatePrefab prefab = ConfigManager.Data.TemplatePrefabs[lootBox.SummaryFooterPrefabId];
                Asset asset = ConfigManager.Data.Assets[prefab.AssetId];
                GameObject go = assetLoader.GetSync<GameObject>(asset);
                GameObject view = Instantiate(go);
                summaryFooterView = view.GetComponent<TemplateAssetView>();
                summaryFooterView.Setup(assetLoader, prefab.TemplateIds, this, true);

                LayoutElement layoutElement = view.GetComponent<LayoutElement>();

                RectTransform rt = view.GetComponent<RectTransform>();
                rt.SetParent(buttonsRoot.transform, false);
                rt.SetSiblingIndex(FOOTER_SIBLING_INDEX);
                // Pins the footer to the bottom of buttonsRoot at its preferred height.
                rt.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, 0, layoutElement.preferredHeight);

                LayoutElement buttonsGroupLayoutElement = buttonsGroup.GetComponent<LayoutElement>();
                // The root is made tall enough for the taller of the footer and the buttons plus
                // the margin. An inset of -height puts its top at the parent's bottom edge, hidden
                // until AnimateDismissButton moves it up.
                float height = Mathf.Max(layoutElement.preferredHeight, buttonsGroupLayoutElement.preferredHeight) + BUTTON_TOP_MARGIN;
                RectTransform rtRoot = buttonsRoot.GetComponent<RectTransform>();
                rtRoot.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, -height, height);
            }
        }

        yield break;
    }

    /// <summary>
    /// Switches the model to the hidden-buttons layout and freezes the table. The clamp keeps the
    /// stored scroll position within 0..1 even if the table reports a value outside that range.
    /// </summary>
    public override IEnumerator ControllerWillDisappear()
    {
        model.SetLayoutForHiddenButtons();

        // Keep track of the position in the table
        model.verticalNormalizedPosition = Mathf.Clamp(tableRect.verticalNormalizedPosition, 0, 1);
        tableRect.StopMovement();
        tableRect.skipUpdateTableRect = true;

        yield break;
    }

    /// <summary>
    /// With a purchase result and no revealed indices, it waits for a fresh opening that reuses the
    /// existing result instead of buying again. When model.revealed already has entries, it only
    /// hides the back button and enables Continue.
    /// </summary>
    public override IEnumerator AnimateControllerAppear(Transition transition)
    {
        if (model.offersBuyResult != null)
        {
            if (model.revealed.Count == 0)
            {
                // Wait for the response and then start the reveal.
                yield return StartCoroutine(InitiateRequest(false));
            }
            else
            {
                NavigationBar navigationBar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
                navigationBar.backButton.gameObject.SetActive(false);
                continueButton.gameObject.SetActive(true);
                continueButton.Disabled = false;
            }
        }
    }

    // so we can interrupt the opening
    public override void BackButtonCallback()
    {
        // Back button while revealing
        if(doingReveal) {
            // first check if we should push the skip all button
            if(!skipButtonVisible) {
                CancelSkipAllButtonAnimation();
                ShowSkipAllButton();
            }
            skipAllButton.SimulateClick(true);
        } else if(buyButtonVisible) { // Back button while showing the Buy / Continue buttons
            // When neither a reveal nor the buy row is showing, the back button does nothing here.
            continueButton.SimulateClick(true);
        }
    }

    //// BaseSceneController methods

    public override IEnumerator ModalWillDisappear(IModalController modal)
    {
        // If we have popped to base scene, update the view in case free time has refreshed, won't do anything otherwise
        // I tried to use ModalDidDisappear but it was too late and the PlayMaker state had already decided if the button should be hidden or not
        UpdateBuyButtonState();
        yield break;
    }

    /// <summary>
    /// For loot boxes, closing the completed-box popup or the skip-box popup also pops this scene.
    /// Any other modal leaves the scene in place.
    /// </summary>
    public override IEnumerator ModalDidDisappear(IModalController modal)
    {
        if (model.gachaOffer.IsLootBox() && modal.sceneModel is PopupMessageModalModel)
        {
            LootBox lootBox = model.gachaOffer.LootBox;
            string popupId = (modal.sceneModel as PopupMessageModalModel).popupMessageId;
            if(popupId.Equals(lootBox.CompletedBoxPopupId) || popupId.Equals(lootBox.SkipBoxPopupId))
            {
                SceneManager.instance.PopScene();
            }
        }
        yield break;
    }

    /// <summary>
    /// When the player can afford and spin again, both buttons are disabled and a spin path is
    /// chosen: IAP offers go through SpinWithIAP, guild loot boxes through SpinAndWaitLootBox, and
    /// everything else buys inside InitiateRequest. Otherwise the navigation is logged and the gem
    /// store is offered.
    /// </summary>
    public void BuyButtonPressed(object param) {
        if (model.CanAffordAgain() && model.CanSpin())
        {
            Singleton<BundleManager>.instance.NeedsUnloadUnusedAssets();
            buyButton.Disabled = true;
            continueButton.Disabled = true;
            if (ConfigManager.Data.GachaOffers[model.gachaOfferId].IsIAP)
            {
                StartCoroutine(SpinWithIAP());
            }
            else if (model.gachaOffer.IsGuildLootBox())
            {
                StartCoroutine(SpinAndWaitLootBox());
            }
            else
            {
                StartCoroutine(InitiateRequest());
            }
        }
        else
        {
            Singleton<Analytics>.instance.NavigationButtonPress(model.scene.ToString(), model.gachaOfferId, Scene.StoreGems.ToString(), string.Empty);
            StartCoroutine(StoreManager.instance.PresentStoreGemsIfAvailableCr(true));
        }
    }
    
    /// <summary>
    /// Blocks input until the IAP purchase completes, then re-enables Continue. On success the
    /// model takes the new result and the opening starts without a second buy. On error the buy
    /// button state is recomputed from the offer.
    /// </summary>
    private IEnumerator SpinWithIAP() 
    {
        inputBlocker = BlockableEventSystem.instance.SceneInputBlocker();

        var buyOffer = new PurchasableOffer(PurchasableOfferType.Gacha, model.gachaOfferId);
        var buyResult = OffersManager.instance.BuyOffer(buyOffer);
        while (!buyResult.Done)
        {
            yield return null;
        }
        BlockableEventSystem.instance.ClearInputBlocker(inputBlocker);
        inputBlocker = null;
        continueButton.Disabled = false;

        if(buyResult.Error == null)
        {
            model.ResetWithNewBuyResult(buyResult);
            StartCoroutine(InitiateRequest(false));
        }
        else
        {
            UpdateBuyButtonState();
        }
    }
    
    /// <summary>
    /// Calls model.RequestAgain first, then runs the store's guild loot box flow. Its callback
    /// records completion, and success when there is no error. The loop below also waits for a
    /// callback that has not fired by the time that coroutine ends.
    /// </summary>
    private IEnumerator SpinAndWaitLootBox()
    {
        model.RequestAgain();
        inputBlocker = BlockableEventSystem.instance.SceneInputBlocker();
        bool guildLootBoxDone = false;
        bool guildLootBoxSuccessful = false;
        yield return StartCoroutine(StoreManager.instance.WaitGuildLootBoxAndReveal(model.gachaOffer, model.offersBuyResult, model.scene, model.analyticsDetails, delegate (OffersBuyResult result)
        {
            guildLootBoxSuccessful = (result.Error == null);
            guildLootBoxDone = true;
        }, false));

        while (!guildLootBoxDone)
        {
            yield return null;
        }
        continueButton.Disabled = false;
        BlockableEventSystem.instance.ClearInputBlocker(inputBlocker);
        inputBlocker = null;

        if(guildLootBoxSuccessful)
        {
            StartCoroutine(InitiateRequest(false));
        }
        else
        {
            UpdateBuyButtonState();
        }
    }

    /// <summary>
    /// With requestAgain, it buys the offer again and resets the model with the new pending result.
    /// Without it, a call made while an opening is in progress returns at once. It then waits until
    /// all four coroutines below have finished.
    /// </summary>
    private IEnumerator InitiateRequest(bool requestAgain = true)
    {
        bool buyAgain = requestAgain;

        if (buyAgain)
        {
            var purchasableOffer = new PurchasableOffer(PurchasableOfferType.Gacha, model.gachaOfferId);
            var offersBuyResult = OffersManager.instance.BuyOffer(purchasableOffer);
            model.ResetWithNewBuyResult(offersBuyResult);
        }

        // Reveal already in Progress
        if(!buyAgain && doingOpening)
            yield break;

        // Started first, so its input blocker is in place before the other three coroutines run
        // their first steps.
        var waitForResponse = StartCoroutine(WaitForResponseToFinish());
        var coroutines = new List<Coroutine>
        {
            StartCoroutine(LoadPack(model.gachaOffer)),
            StartCoroutine(LoadEnvironment(model.gachaOffer.AnimAssetId)),
            StartCoroutine(ResetVisuals()),
            waitForResponse
        };

        // StartCoroutine has already begun all four coroutines, so they run side by side, and
        // these yields only wait for each one to end.
        foreach (var co in coroutines)
        {
            yield return co;
        }
    }

    /// <summary>
    /// Clears what an earlier spin left before the next opening starts: its cards go back to their
    /// pools, the summary table is emptied at once (before the new purchase's PrepareRewards fills
    /// the header pools and sizes it clears) and the buy and continue buttons slide away.
    /// </summary>
    private IEnumerator ResetVisuals()
    {
        doingOpening = true;
        // HideSummary(false) snaps the table off screen without animating. It is needed only when
        // a summary was built.
        if (sections.Count > 0)
        {
            yield return StartCoroutine(HideSummary(false));
        }
        // Cards still held from the previous spin return their child cards, effect and avatar to
        // their pools.
        foreach (GachaCardModernAnimator animator in waitingForPool.Values)
        {
            maybePoolAnimator(animator);
        }
        waitingForPool.Clear();
        revealQueue.Clear();
        cardNeedsPool.Clear();
        cardRevealDone.Clear();
        // The next rise starts again from the first reward.
        revealIndex = 0;

        yield return StartCoroutine(AnimateDismissButton(false));
    }

    /// <summary>
    /// For loot boxes, a prompt may be shown first, and the screen is dismissed only when no prompt
    /// appeared. ModalDidDisappear then pops the scene when the matching popups close.
    /// </summary>
    private void ContinuePressed(object param)
    {
        if (model.gachaOffer.IsLootBox())
        {
            LootBoxInfo lootBoxInfo = ProfileManager.Player.LootBoxes[model.gachaOffer.LootBoxId];
            bool promptShown = model.gachaOffer.ShowLootBoxPrompt(model.lootBoxInfo, lootBoxInfo);
            if (!promptShown)
            {
                DismissScreen(param);
            }
        }
        else
        {
            DismissScreen(param);
        }
    }
    
    /// <summary>
    /// Ends the reveal at once. It stops the rise state, tells each queued card's effect that is
    /// neither showing nor already skipped to skip, and reveals each card through LateRevealCard
    /// with growing delays. After those finish it clears the blocker set by OnSkipAllPressed, shows
    /// Continue and builds the summary.
    /// </summary>
    private IEnumerator SkipAll()
    {
        doingReveal = false;
        modernRevealCoroutine = null;

        CancelSkipAllButtonAnimation();
        HideSkipAllButton();

        float realDelay = 0f;
        var coroutines = new List<Coroutine>();
        // Iterates over a copy because entries are removed from revealQueue inside the loop.
        List<BattleHeroAvatar> revealQueueCopy = new List<BattleHeroAvatar>(revealQueue);
        foreach (BattleHeroAvatar avatar in revealQueueCopy)
        {
            if (avatar != null)
            {
                GachaCardModernAnimator gachaCardModernAnimator = avatar.GetComponent<GachaCardModernAnimator>();
                if (!(gachaCardModernAnimator.revealFx == null))
                {
                    GachaRevealFX revealFx = gachaCardModernAnimator.revealFx.GetComponent<GachaRevealFX>();
                    if (revealFx != null && !revealFx.showing && !revealFx.skipPressed)
                    {
                        revealFx.skipPressed = true;
                        revealFx.SendMessage("FsmEvent", "skip_pressed");
                    }
                }

                // realDelay grows by 0.15 per card, and fxDelay scales it by 0.5 / 0.15. The first
                // card waits 0 s, the second 0.5 s and the third 1.0 s.
                float fxDelay = 0.5f * (realDelay / 0.15f);
                realDelay += 0.15f;
                coroutines.Add(StartCoroutine(LateRevealCard(gachaCardModernAnimator.idx, Vector3.one, fxDelay)));
            }
            // Null entries are removed as well, so revealQueue is empty when the loop ends.
            revealQueue.Remove(avatar);
        }
        foreach (var co in coroutines)
        {
            yield return co;
        }

        BlockableEventSystem.instance.ClearInputBlocker(inputBlocker);
        inputBlocker = null;

        Singleton<ChromeManager>.instance.NavigationBar.backButton.gameObject.SetActive(false);
        continueButton.gameObject.SetActive(true);

        StartCoroutine(ShowSummary());

        // Local coroutine that waits delay seconds, then calls RevealRewardsCard for revealId at
        // pos.
        IEnumerator LateRevealCard(int revealId, Vector3 pos, float delay)
        {
            yield return new WaitForSeconds(delay);
            RevealRewardsCard(revealId, pos);
        }
    }

    /// <summary>
    /// Stops the rise loop before SkipAll runs, so no further card rises on its own. The blocker
    /// taken here is the one SkipAll clears after every card is revealed.
    /// </summary>
    void OnSkipAllPressed(object param)
    {
        if (modernRevealCoroutine != null)
        {
            StopCoroutine(modernRevealCoroutine);
            modernRevealCoroutine = null;
        }

        inputBlocker = BlockableEventSystem.instance.SceneInputBlocker();
        StartCoroutine(SkipAll());
    }

    /// <summary>
    /// Blocks input and calls TransitionOut by name after 0.5 s. TransitionOut clears this blocker
    /// and pops the scene.
    /// </summary>
    public void DismissScreen(object param)
    {
        inputBlocker = BlockableEventSystem.instance.SceneInputBlocker();
        Invoke("TransitionOut", 0.5f);
    }

    void TransitionOut()
    {
        BlockableEventSystem.instance.ClearInputBlocker(inputBlocker);
        inputBlocker = null;
        SceneManager.instance.PopScene();
    }

    public void OnBackButton(object param)
    {
        SceneManager.instance.PopScene();
    }

    /// <summary>
    /// Holds an input blocker while the purchase result is pending, then refreshes the hero cache
    /// from the profile, since the hero lookups below and in the summary go through it by id. It
    /// logs each item-reveal reward, sends analytics and runs PrepareRewards before releasing
    /// input.
    /// </summary>
    IEnumerator WaitForResponseToFinish()
    {
        inputBlocker = BlockableEventSystem.instance.SceneInputBlocker();
        while (!model.offersBuyResult.Done)
        {
            yield return 0;
        }

        var heroes = ProfileManager.Player.Heroes;
        foreach (var kvp in heroes)
        {
            model.cachedHeroes[kvp.Key] = kvp.Value;
        }

        // Captured before PrepareRewards runs. If cards were revealed earlier, the state machines
        // get ScenePopped; otherwise responseReady is set.
        bool revealed = model.revealed.Count() > 0;
        var resultPack = model.offersBuyResult.Pack;
        if (resultPack.RewardType == ChestRewardType.ItemReveal)
        {
            int rewardIndex = 0;
            Debug.LogFormat("Pack is {0}", resultPack.GachaPackId);
            foreach (var reward in resultPack.Rewards)
            {
                string extraInfo = string.Empty;
                switch (reward.ItemType)
                {
                    case LootItemType.Catalyst:
                        Catalyst catalyst = ConfigManager.Data.Catalysts[reward.ItemId];
                        extraInfo = catalyst.Display;
                        break;
                    case LootItemType.Crate:
                        Crate crate = ConfigManager.Data.Crates[reward.ItemId];
                        extraInfo = crate.Display;
                        break;
                    case LootItemType.Currency:
                        Currency currency = ConfigManager.Data.Currencies[reward.ItemId];
                        extraInfo = currency.Display;
                        break;
                    case LootItemType.Gift:
                        Gift gift = ConfigManager.Data.Gifts[reward.ItemId];
                        extraInfo = gift.Display;
                        break;
                    case LootItemType.Hero:
                        DORTATIA.Profile.Hero hero = model.cachedHeroes[reward.ItemId];
                        extraInfo = string.Format("{0}, ui lv {1:N0}, xp {2:N0}", hero.ConfigHero.Display, hero.levelDisplay, hero.Xp);
                        break;
                    case LootItemType.Relic:
                        DORTATIA.Config.Relic relic = ConfigManager.Data.Relics[reward.ItemId];
                        // The relic line logs ItemAmount + 1 as its level. SetupTableData applies
                        // the same offset to relic and hero levels in card keys.
                        extraInfo = string.Format("{0}, ui lv {1:N0}", relic, reward.ItemAmount + 1);
                        break;
                    case LootItemType.Scroll:
                        Scroll scroll = ConfigManager.Data.Scrolls[reward.ItemId];
                        extraInfo = scroll.Display;
                        break;
                }
                Debug.LogFormat("{0:N0}: ID {1}, Amount {2:N0}, Type {3}, extra: {4}, groupd {5}", rewardIndex,
                    reward.ItemId, reward.ItemAmount, reward.ItemType, extraInfo, reward.LootBoxGroupId);
                ++rewardIndex;
            }
        }

        Singleton<Analytics>.instance.PurchaseGachaOffer(model.gachaOfferId, resultPack, model.analyticsOriginScreenDetails, isRespin);
        // Every later response this controller handles is reported as a respin.
        isRespin = true;

        yield return StartCoroutine(PrepareRewards());

        BlockableEventSystem.instance.ClearInputBlocker(inputBlocker);
        inputBlocker = null;

        if (revealed)
        {
            gameObject.BroadcastMessage("FsmEvent", "ScenePopped");
        }
        else
        {
            responseReady = true;
        }
        yield break;
    }

    /// <summary>
    /// Loads the offer's animation prefab, falling back to the first gacha pack's asset when
    /// AnimAssetId is empty. It instantiates the prefab under packSpawnPoint, releases the request
    /// and broadcasts PackLoaded to the state machines on this object and its children.
    /// </summary>
    IEnumerator LoadPack(GachaOffer offer) 
    {
        string animAssetId = offer.AnimAssetId;
        if(string.IsNullOrEmpty(animAssetId))
            animAssetId = offer.GachaPacks[0].AssetForAnimId;

        Asset asset = ConfigManager.Data.Assets[animAssetId];

        AssetRequest<GameObject> assetRequest = Singleton<BundleManager>.instance.GetAsset<GameObject>(asset.BundleId, asset.AssetPath, asset.AssetType);
        yield return assetRequest.Coroutine;

        GameObject packGo = assetRequest.Asset;

        if (useDebug && debugPackPrefab != null)
        {
            packGo = debugPackPrefab;
        }

        GameObject inst = Instantiate(packGo);
        inst.transform.SetParent(packSpawnPoint, false);

        assetRequest.Release(true);
        packLoaded = true;

        gameObject.BroadcastMessage("FsmEvent", "PackLoaded");
        yield break;
    }

    /// <summary>
    /// An empty asset id falls back to the default sky from settings. Assigning transform.parent
    /// keeps the world position, so the next line restores the prefab's own local position under
    /// skyContainer.
    /// </summary>
    IEnumerator LoadEnvironment(string gachaEnviromentAssetId)
    {
        string assetId = gachaEnviromentAssetId;
        if (string.IsNullOrEmpty(assetId))
        {
            assetId = ConfigManager.Data.Settings.DefaultGachaBoxSkyAssetId;
        }
        Asset asset = ConfigManager.Data.Assets[assetId];

        AssetRequest<GameObject> assetRequest = Singleton<BundleManager>.instance.GetAsset<GameObject>(asset.BundleId, asset.AssetPath, asset.AssetType);
        yield return assetRequest.Coroutine;

        GameObject envGo = assetRequest.Asset;
        GameObject inst = Instantiate(envGo);
        inst.transform.parent = skyContainer.transform;
        inst.transform.localPosition = envGo.transform.localPosition;

        assetRequest.Release(true);
        environmentLoaded = true;

        yield break;
    }

    /// <summary>
    /// Keeps, in order, only the rewards for which revealAssetForReward finds an effect asset.
    /// Rewards without one get no reveal card but still appear in the summary, which reads
    /// pack.Rewards.
    /// </summary>
    List<PurchaseReward> GetRevealRewardsFromResultRewards(List<PurchaseReward> resultRewards)
    {
        List<PurchaseReward> rv = new List<PurchaseReward>();
        foreach (PurchaseReward reward in resultRewards)
        {
            if (!string.IsNullOrEmpty(revealAssetForReward(reward)))
            {
                rv.Add(reward);
            }
        }

        return rv;
    }

    /// <summary>
    /// Works in two phases. First it queues every reveal effect and every visible group's header
    /// prefab with its prefetch list on rewardsAssetLoader and waits for the load. Then it builds
    /// pools for asset ids that have none yet. It ends by building card 0 so the first reveal is
    /// ready.
    /// </summary>
    IEnumerator PrepareRewards()
    {
        if (rewardsAssetLoader == null)
        {
            rewardsAssetLoader = new AssetLoader("GachaResults-Rewards");
        }

        PurchasePack pack = model.offersBuyResult.Pack;
        revealRewards = GetRevealRewardsFromResultRewards(pack.Rewards);

        foreach (PurchaseReward reward in revealRewards)
        {
            string assetId = revealAssetForReward(reward);
            Asset revealFx = ConfigManager.Data.Assets[assetId];
            rewardsAssetLoader.AddSync<GameObject>(revealFx);
        }

        // A HashSet, so a group shared by several rewards is loaded and pooled once. Groups with a
        // negative DisplayOrder get no header.
        HashSet<LootBoxGroup> lootGroups = new HashSet<LootBoxGroup>();
        foreach (PurchaseReward reward in pack.Rewards)
        {
            if (!string.IsNullOrEmpty(reward.LootBoxGroupId)) {
                LootBoxGroup lootGroup = ConfigManager.Data.LootBoxGroups[reward.LootBoxGroupId];
                if (lootGroup.DisplayOrder >= 0) {
                    lootGroups.Add(lootGroup);
                }
            }
        }
        foreach (LootBoxGroup lootGroup in lootGroups) {
            TemplatePrefab prefab = ConfigManager.Data.TemplatePrefabs[lootGroup.SummaryHeaderPrefabId];
            Asset asset = ConfigManager.Data.Assets[prefab.AssetId];
            rewardsAssetLoader.AddSync<GameObject>(asset);

            TemplateUtilities.PrefetchAssets(rewardsAssetLoader, prefab.TemplatePrefetch);
        }

        yield return StartCoroutine(rewardsAssetLoader.WaitForLoad());

        foreach (PurchaseReward reward in revealRewards)
        {
            string assetId = revealAssetForReward(reward);
            Asset revealFx = ConfigManager.Data.Assets[assetId];
            GameObject go = rewardsAssetLoader.GetSync<GameObject>(revealFx);

            if(useDebug && debugRevealEffectPrefab != null)
            {
                go = debugRevealEffectPrefab;
            }

            if (!revealFxPool.ContainsKey(assetId))
            {
                // Each new pool starts with 3 effects. Pools persist across spins, so only effect
                // asset ids not seen before cost this extra wait.
                revealFxPool[assetId] = new ObjectPool(go, 3, mainPanel.gameObject, false);

                // Yield so the initial creation of the effect pools can be spread out over the transition a bit.
                yield return new WaitForSeconds(0.1f);
            }
        }

        foreach (LootBoxGroup lootGroup in lootGroups) {
            TemplatePrefab prefab = ConfigManager.Data.TemplatePrefabs[lootGroup.SummaryHeaderPrefabId];
            Asset asset = ConfigManager.Data.Assets[prefab.AssetId];

            if (!assetIdToObjectPool.ContainsKey(prefab.AssetId)) {
                GameObject go = rewardsAssetLoader.GetSync<GameObject>(asset);

                ObjectPool objectPool = new ObjectPool(go, 1, mainPanel.gameObject, false);
                objectPool.OptimizeForUi(false, false, 3, mainPanel);
                assetIdToObjectPool.Add(prefab.AssetId, objectPool);

                LayoutElement layout = go.GetComponent<LayoutElement>();
                // The header size comes from the prefab's LayoutElement preferred width and
                // height. It is stored in the same pass as the header pool.
                assetIdToSize.Add(asset.AssetId, new Rect(0, 0, layout.preferredWidth, layout.preferredHeight));
            }
        }

        // Only the first card is built here; each rise builds the card after the one it reveals.
        EarlySetupCard(0);
    }
    
    /// <summary>
    /// param is cast with as, so anything other than an AudioClip is passed on as null.
    /// </summary>
    public void PlayAudio(object param)
    {
        AudioClip toPlay = param as AudioClip;
        Singleton<AudioManager>.instance.PlayOneShot(toPlay, 0f, 0f);
    }
    /// <summary>
    /// Ends the opening phase: taps no longer speed it up, the back button hides, Continue is
    /// enabled and the rise loop starts.
    /// </summary>
    public void RevealRewards()
    {
        Debug.Log("call RevealRewards");
        doingOpening = false;
        packLoaded = false;
        NavigationBar navigationBar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
        navigationBar.backButton.gameObject.SetActive(false);
        continueButton.gameObject.SetActive(true);
        continueButton.Disabled = false;

        StartCoroutine(StartRevealCR());
    }

    /// <summary>
    /// A reward's own RevealFXOverride wins; otherwise its group's RevealFXAssetId is used. An
    /// empty result means the reward is not revealed as a card.
    /// </summary>
    private string revealAssetForReward(PurchaseReward reward)
    {
        string assetId = string.Empty;
        if (!string.IsNullOrEmpty(reward.RevealFXOverride)) {
            assetId = reward.RevealFXOverride;
        } else if (!string.IsNullOrEmpty(reward.LootBoxGroupId)) {
            assetId = ConfigManager.Data.LootBoxGroups[reward.LootBoxGroupId].RevealFXAssetId;
        }

        return assetId;
    }
    /// <summary>
    /// Marks the reveal as running and starts the rise loop from card 0. The iterator is kept so it
    /// can be stopped.
    /// </summary>
    IEnumerator StartRevealCR()
    {
        Debug.Log("call StartRevealCR");
        doingReveal = true;
        revealIndex = 0;
        modernRevealCoroutine = startModernRevealRise();
        yield return StartCoroutine(modernRevealCoroutine);
    }

    /// <summary>
    /// Spawns an avatar, moves it far away and attaches a card of the reward's type from
    /// ChromeManager's pools under heroCardAnchor. For every type except heroes, hero is cleared,
    /// noFlip is set and the card back list is dropped. Heroes instead configure the avatar and
    /// take hero and rarity from config.
    /// </summary>
    BattleHeroAvatar CreateAvatarForReward(PurchaseReward reward)
    {
        GameObject avatarGo = avatarObjectPool.SpawnObject(false, false);
        BattleHeroAvatar avatar = avatarGo.GetComponent<BattleHeroAvatar>();
        avatar.transform.SetParent(spawnPosition, false);
        // Kept far from view until RevealRewardsCard sets its position.
        avatar.gameObject.transform.position = new Vector3(1000, 1000, 1000);
        GachaCardModernAnimator gachaCardModernAnimator = avatar.GetComponent<GachaCardModernAnimator>();
        gachaCardModernAnimator.forceInspect = reward.HighlightReward;

        switch (reward.ItemType)
        {
            case LootItemType.Catalyst:
                Catalyst catalyst = ConfigManager.Data.Catalysts[reward.ItemId];
                GameObject catalystCard = Singleton<ChromeManager>.instance.cards.catalystCardObjectPool.SpawnObject(false, false);
                CatalystCard catalystCardScript = catalystCard.GetComponent<CatalystCard>();

                catalystCardScript.rectTransform.SetParentAndFill(gachaCardModernAnimator.heroCardAnchor);
                gachaCardModernAnimator.rarity = catalyst.RarityId;
                gachaCardModernAnimator.hero = null;
                gachaCardModernAnimator.noFlip = true;
                gachaCardModernAnimator.cardBackList = null;

                // Sets up every component of this card type under the avatar, including inactive
                // ones.
                foreach (var cardUI in avatar.GetComponentsInChildren<CatalystCard>(true))
                {
                    cardUI.Setup(ConfigManager.Data.Catalysts[reward.ItemId], this, reward.ItemAmount, 0, false);
                }
                break;
            case LootItemType.Crate:
                GameObject crateCard = Singleton<ChromeManager>.instance.cards.crateCardObjectPool.SpawnObject(false, false);
                CrateCard crateCardScript = crateCard.GetComponent<CrateCard>();

                crateCardScript.rectTransform.SetParentAndFill(gachaCardModernAnimator.heroCardAnchor);
                gachaCardModernAnimator.hero = null;
                gachaCardModernAnimator.noFlip = true;
                gachaCardModernAnimator.cardBackList = null;

                foreach (var cardUI in avatar.GetComponentsInChildren<CrateCard>(true))
                {
                    cardUI.Setup(ConfigManager.Data.Crates[reward.ItemId], this, reward.ItemAmount, false);
                }
                break;
            case LootItemType.Currency:
                GameObject currencyCard = Singleton<ChromeManager>.instance.cards.currencyCardObjectPool.SpawnObject(false, false);
                CurrencyCard currencyCardScript = currencyCard.GetComponent<CurrencyCard>();

                currencyCardScript.rectTransform.SetParentAndFill(gachaCardModernAnimator.heroCardAnchor);
                gachaCardModernAnimator.hero = null;
                gachaCardModernAnimator.noFlip = true;
                gachaCardModernAnimator.cardBackList = null;

                foreach (var cardUI in avatar.GetComponentsInChildren<CurrencyCard>(true))
                {
                    cardUI.Setup(ConfigManager.Data.Currencies[reward.ItemId], this, reward.ItemAmount, false);
                }
                break;
            case LootItemType.Gift:
                GameObject giftCard = Singleton<ChromeManager>.instance.cards.giftCardObjectPool.SpawnObject(false, false);
                GiftCard giftCardScript = giftCard.GetComponent<GiftCard>();

                giftCardScript.rectTransform.SetParentAndFill(gachaCardModernAnimator.heroCardAnchor);
                gachaCardModernAnimator.hero = null;
                gachaCardModernAnimator.noFlip = true;
                gachaCardModernAnimator.cardBackList = null;

                foreach (var cardUI in avatar.GetComponentsInChildren<GiftCard>(true))
                {
                    cardUI.Setup(ConfigManager.Data.Gifts[reward.ItemId], this, reward.ItemAmount, false, false);
                }
                break;
            case LootItemType.Hero:
                DORTATIA.Profile.Hero hero = model.cachedHeroes[reward.ItemId];

                avatar.Configure(hero);

                gachaCardModernAnimator.hero = hero.ConfigHero;
                gachaCardModernAnimator.rarity = hero.ConfigHero.Rarity.RarityId;

                GameObject heroCard = Singleton<ChromeManager>.instance.cards.heroCardObjectPool.SpawnObject(false, false);
                HeroCard heroCardScript = heroCard.GetComponent<HeroCard>();

                heroCardScript.rectTransform.SetParentAndFill(gachaCardModernAnimator.heroCardAnchor);

                foreach (var cardUI in avatar.GetComponentsInChildren<HeroCard>(true))
                {
                    cardUI.Setup(hero, this, false);
                }
                break;
            case LootItemType.Relic:
                DORTATIA.Config.Relic configRelic = ConfigManager.Data.Relics[reward.ItemId];
                // A temporary profile relic built with ItemAmount supplies the rarity and the card
                // data.
                DORTATIA.Profile.Relic profileRelic = DORTATIA.Profile.Relic.TempRelic(configRelic.RelicId, 0, reward.ItemAmount);

                GameObject relicCardGo = Singleton<ChromeManager>.instance.cards.relicCardObjectPool.SpawnObject(false, false);
                RelicCard relicCard = relicCardGo.GetComponent<RelicCard>();

                relicCard.rectTransform.SetParentAndFill(gachaCardModernAnimator.heroCardAnchor);
                gachaCardModernAnimator.hero = null;
                gachaCardModernAnimator.noFlip = true;
                gachaCardModernAnimator.cardBackList = null;
                gachaCardModernAnimator.rarity = profileRelic.ConfigRelic.Rarity.RarityId;

                foreach (var cardUI in avatar.GetComponentsInChildren<RelicCard>(true))
                {
                    cardUI.Setup(profileRelic, this, false);
                }
                break;
            case LootItemType.Scroll:
                GameObject scrollCardGo = Singleton<ChromeManager>.instance.cards.scrollCardObjectPool.SpawnObject(false, false);
                ScrollCard scrollCard = scrollCardGo.GetComponent<ScrollCard>();

                scrollCard.rectTransform.SetParentAndFill(gachaCardModernAnimator.heroCardAnchor);
                gachaCardModernAnimator.hero = null;
                gachaCardModernAnimator.noFlip = true;
                gachaCardModernAnimator.cardBackList = null;

                foreach (var cardUI in avatar.GetComponentsInChildren<ScrollCard>(true))
                {
                    cardUI.Setup(ConfigManager.Data.Scrolls[reward.ItemId], this, reward.ItemAmount, false);
                }
                break;
        }

        // Check for any FX overrides and select the asset path for the Animator to pull from.
        string assetId = revealAssetForReward(reward);
        // RevealRewardsCard and maybePoolAnimator both use this id to find the card's effect pool.
        gachaCardModernAnimator.gachaRevealFXAssetId = assetId;

        return avatar;
    }

    /// <summary>
    /// Builds card idx ahead of its reveal, disabled and scaled to zero so it stays invisible, and
    /// registers it in waitingForPool. An index past the end does nothing, which ends the chain
    /// after the last reward.
    /// </summary>
    private void EarlySetupCard(int idx)
    {
        Debug.Log("call EarlySetupCard: " + (idx) + "/" + revealRewards.Count);
        if (idx >= revealRewards.Count)
            return;

        // Create Avatar & Card
        PurchaseReward earlyReward = revealRewards[idx];
        BattleHeroAvatar earlyAvatar = CreateAvatarForReward(earlyReward);
        // cardsParent keeps the avatar in the scene hierarchy but outside mainPanel.
        earlyAvatar.transform.parent = cardsParent; // parent so that avatar ends up not parented to mainPanel yet still in scene's heirarchy.
        GachaCardModernAnimator earlyAvatarAnimator = earlyAvatar.GetComponent<GachaCardModernAnimator>();

        earlyAvatarAnimator.idx = idx;
        earlyAvatarAnimator.enabled = false;
        earlyAvatarAnimator.gameObject.transform.localScale = new Vector3(0, 0, 0);
        waitingForPool.Add(earlyAvatarAnimator.idx, earlyAvatarAnimator);
    }

    /// <summary>
    /// Shows a card that was built ahead of time. It scales the card to 1, spawns the effect from
    /// the pool for its asset id, passes group, rarity, affinity and highlight to the effect,
    /// places the card at pos and adds it to revealQueue. Indices no longer in waitingForPool are
    /// ignored.
    /// </summary>
    void RevealRewardsCard(int revealIdx, Vector3 pos)
    {
        Debug.Log("call RevealRewardsCard: " + revealIdx);
        bool revealed = model.revealed.Count() > 0;

        if (!waitingForPool.ContainsKey(revealIdx))
            return;

        GachaCardModernAnimator avatarAnimator = waitingForPool[revealIdx];
        BattleHeroAvatar avatar = avatarAnimator.GetComponent<BattleHeroAvatar>();
        avatarAnimator.gameObject.transform.localScale = new Vector3(1, 1, 1);
        string earlyFxAssetId = avatarAnimator.gachaRevealFXAssetId;
        GameObject revealFx = revealFxPool[earlyFxAssetId].SpawnObject(false, false);
        GachaRevealFX revealFxModern = revealFx.GetComponent<GachaRevealFX>();
        if (revealFxModern != null)
        {
            revealFxModern.lootBoxGroup = revealRewards[revealIdx].LootBoxGroupId;
            revealFxModern.rarity = avatarAnimator.rarity;
            if (avatarAnimator.hero != null)
            {
                revealFxModern.affinity = avatarAnimator.hero.AffinityId.ToString();
            }
            else
            {
                // Cards without a hero give their effect the Light affinity.
                revealFxModern.affinity = AffinityID.Light.ToString();
            }

            PurchaseReward reward = revealRewards[revealIdx];
            revealFxModern.highlight = reward.HighlightReward;
        }

        avatarAnimator.gameObject.transform.localPosition = pos;
        avatarAnimator.gameObject.transform.localRotation = Quaternion.Euler(Vector3.zero);
        avatarAnimator.revealFx = revealFx;
        avatarAnimator.revealFx.transform.SetParent(avatar.transform, false);

        // A pending fast request applies to this one card only and is then cleared.
        if (nextCardUseFast)
        {
            revealFxModern.fastIntro = true;
            nextCardUseFast = false;
        }

        // Put the UI effect stuff over the UI layer
        GachaRevealCanvas[] revealCanvases = revealFx.GetComponentsInChildren<GachaRevealCanvas>();
        foreach (var revealCanvas in revealCanvases)
        {
            revealCanvas.transform.SetParent(uiEffectsGroup.transform, true);
        }

        // Indices recorded through RevealId get g_resume; every other card gets pop.
        if (revealed && model.revealed.Contains(revealIdx))
        {
            avatarAnimator.gameObject.SendMessage("FsmEvent", "g_resume");
        }
        else
        {
            avatarAnimator.gameObject.SendMessage("FsmEvent", "pop");
        }

        revealQueue.Add(avatar);
    }

    /// <summary>
    /// Each frame it checks whether revealQueue is empty. When it is, it reveals the card at
    /// revealIndex at riseSpawnPoint, builds the next card, broadcasts g_revealRise with the
    /// one-based count and waits for allDone. It handles a single card and exits; RevealNext starts
    /// a new loop for the following index.
    /// </summary>
    IEnumerator startModernRevealRise()
    {
        // Reveal!
        Debug.Log("rev: " + revealIndex + "/" + revealRewards.Count);
        while (revealIndex < revealRewards.Count)
        {
            yield return new WaitForEndOfFrame();

            if (revealQueue.Count == 0)
            {
                int revIdx = revealIndex;
                RevealRewardsCard(revIdx, riseSpawnPoint.localPosition);
                EarlySetupCard(revIdx + 1);
                gameObject.BroadcastMessage("g_revealRise", revIdx + 1);

                // The queue was empty just before, so the card added by RevealRewardsCard is at
                // index 0.
                BattleHeroAvatar avatar = revealQueue[0];

                GachaCardModernAnimator avatarAnimator = avatar.GetComponent<GachaCardModernAnimator>();

                while (!avatarAnimator.allDone)
                {
                    yield return null;
                }

                revealQueue.Remove(avatar);

                gameObject.BroadcastMessage("g_risedone");
                // Counts as this card's pool report; the card is pooled once RevealNext has also
                // reported the same index.
                PoolCard(avatarAnimator.idx);

                yield break;
            }
            yield return null;
        }

        yield break;
    }

    /// <summary>
    /// Marks idx as ready to pool and pools it now if RevealNext has already reported it.
    /// </summary>
    public void PoolCard(int idx) {
        Debug.Log("call PoolCard: " + idx);
        cardNeedsPool.Add(idx);
        PoolCardIfRevealed(idx);
    }

    void PoolCardIfRevealed(int idx) {
        // All three must hold, so whichever of PoolCard and RevealNext arrives second does the
        // pooling. Both marks are then removed, so the index starts clean on the next spin.
        if (waitingForPool.ContainsKey(idx) && cardRevealDone.Contains(idx) && cardNeedsPool.Contains(idx)) {
            Debug.Log("call PoolCardIfRevealed: " + idx);
            cardNeedsPool.Remove(idx);
            cardRevealDone.Remove(idx);
            maybePoolAnimator(waitingForPool[idx]);
            waitingForPool.Remove(idx);
        }
    }

    /// <summary>
    /// The first report for idx drops the head of revealQueue, moves revealIndex past idx and
    /// starts a fresh rise loop; for example, RevealNext(2) sets revealIndex to 3. Repeated reports
    /// only retry the pooling.
    /// </summary>
    public void RevealNext(int idx) {
        Debug.Log("call RevealNext: " + idx);
        if (!cardRevealDone.Contains(idx)) {
            cardRevealDone.Add(idx);
            revealQueue.RemoveAt(0);
            revealIndex = idx + 1;

            modernRevealCoroutine = startModernRevealRise();
            StartCoroutine(modernRevealCoroutine);
        }

        PoolCardIfRevealed(idx);
    }

    /// <summary>
    /// Returns every card component under the avatar to its ChromeManager pool. The effect goes
    /// back only when a pool exists for its asset id, and the avatar always goes back last.
    /// </summary>
    void maybePoolAnimator(GachaCardModernAnimator animator) {
        foreach (var card in animator.GetComponentsInChildren<CatalystCard>()) {
            Singleton<ChromeManager>.instance.cards.catalystCardObjectPool.PoolUntrackedObject(card.gameObject);
        }
        foreach (var card in animator.GetComponentsInChildren<CrateCard>()) {
            Singleton<ChromeManager>.instance.cards.crateCardObjectPool.PoolUntrackedObject(card.gameObject);
        }
        foreach (var card in animator.GetComponentsInChildren<CurrencyCard>()) {
            Singleton<ChromeManager>.instance.cards.currencyCardObjectPool.PoolUntrackedObject(card.gameObject);
        }
        foreach (var card in animator.GetComponentsInChildren<GiftCard>()) {
            Singleton<ChromeManager>.instance.cards.giftCardObjectPool.PoolUntrackedObject(card.gameObject);
        }
        foreach (var card in animator.GetComponentsInChildren<HeroCard>()) {
            Singleton<ChromeManager>.instance.cards.heroCardObjectPool.PoolUntrackedObject(card.gameObject);
        }
        foreach (var card in animator.GetComponentsInChildren<RelicCard>()) {
            Singleton<ChromeManager>.instance.cards.relicCardObjectPool.PoolUntrackedObject(card.gameObject);
        }
        foreach (var card in animator.GetComponentsInChildren<ScrollCard>()) {
            Singleton<ChromeManager>.instance.cards.scrollCardObjectPool.PoolUntrackedObject(card.gameObject);
        }
        if (animator.revealFx != null) {
            if (revealFxPool.ContainsKey(animator.gachaRevealFXAssetId)) {
                revealFxPool[animator.gachaRevealFXAssetId].PoolUntrackedObject(animator.revealFx.gameObject);
                animator.revealFx = null;
            }
        }
        avatarObjectPool.PoolUntrackedObject(animator.gameObject);
    }

    /// <summary>
    /// Does three things each frame. A tap during the opening broadcasts g_fastspeed and speeds up
    /// the next card. A tap during the reveal, while no summary exists and there is more than one
    /// card, skips the head card's effect. The Skip All button hides once its display time passes.
    /// </summary>
    void Update() {
        if (inputBlocker == null && doingOpening && Input.GetMouseButtonDown(0))
        {
            Debug.Log("send g_fastspeed and nextCardFast true");
            gameObject.BroadcastMessage("FsmEvent", "g_fastspeed");
            nextCardUseFast = true;
        }

        // An empty sections list means the summary has not been built yet.
        if (sections.Count == 0 && doingReveal)
        {
            bool skipPressed = false; // touch on card

            if (inputBlocker == null && Input.GetMouseButtonDown(0))
            {
                skipPressed = true;
            }

            // Packs with a single reveal card ignore taps here.
            if (skipPressed && revealRewards.Count > 1)
            {
                Debug.Log("skipPressed true");
                if (revealQueue.Count > 0)
                {
                    BattleHeroAvatar avatar = revealQueue[0];
                    if (avatar != null)
                    {
                        GachaCardModernAnimator gachaCardModernAnimator = avatar.GetComponent<GachaCardModernAnimator>();
                        GachaRevealFX revealFx = gachaCardModernAnimator.revealFx.GetComponent<GachaRevealFX>();
                        if (revealFx != null)
                        {
                            if (revealFx.showing)
                            {
                                // A showing effect ignores taps for blockSkipTime seconds after
                                // showStartTime. For example, if it was shown at 10.0 with 0.5
                                // blocked, only taps after 10.5 count.
                                if (revealFx.showStartTime + revealFx.blockSkipTime < Time.time)
                                {
                                    Debug.Log("send skip_pressed and nextCardFast true");
                                    nextCardUseFast = true;
                                    gachaCardModernAnimator.revealFx.GetComponent<GachaRevealFX>().skipPressed = true;
                                    gachaCardModernAnimator.revealFx.SendMessage("FsmEvent", "skip_pressed");
                                }

                            }
                            else
                            {
                                // An effect that is not yet showing is skipped with a fast intro
                                // rather than a fast next card.
                                Debug.Log("send skip_pressed and fastIntro true");
                                revealFx.fastIntro = true;
                                gachaCardModernAnimator.revealFx.GetComponent<GachaRevealFX>().skipPressed = true;
                                gachaCardModernAnimator.revealFx.SendMessage("FsmEvent", "skip_pressed");
                            }
                        }
                    }

                    // Any tap with a queued card brings up Skip All or extends its time, even when
                    // the effect ignored the tap.
                    if (doingReveal)
                    {
                        CancelSkipAllButtonAnimation();
                        ShowSkipAllButton();
                    }
                }
                skipPressed = false;
            }
        }

        // skipAllTimer is the time set by AnimateShowSkipAllButton; once Time.time passes it, the
        // button slides away.
        if (skipButtonVisible && skipAllTimer < Time.time)
        {
            CancelSkipAllButtonAnimation();
            HideSkipAllButton();
        }
    }

    public void CheckDismissable()
    {
    }

    /// <summary>
    /// Records an index as revealed. RevealRewardsCard resumes those cards, and ShowSummary clears
    /// the list.
    /// </summary>
    public void RevealId(int idx)
    {
        model.revealed.Add(idx);
    }
    /// <summary>
    /// Hides and disables Open Again when the offer is invalid or a loot box is short on supply.
    /// IAP and hard-currency offers show it whether or not the player can afford it; other offers
    /// show it only when affordable. In both shown cases, a loot box that can show its prompt hides
    /// it again. The light Continue shows when buy is disabled, the dark one otherwise.
    /// </summary>
    void UpdateBuyButtonState()
    {
        var offer = model.gachaOffer;
        // offer is either IAP or Premium, or it's no longer valid
        // DVLP-199: don't even show the "Open Again" button if they can't click it for lootbox-gacha
        if (!offer.IsValidAndEnabled ||
            (offer.IsLootBox() &&
                !offer.IsLootBoxSupplySufficient()))
        {
            buyButton.Disabled = true;
            buyButton.gameObject.SetActive(false);
        }
        else if(!string.IsNullOrEmpty(offer.IapProductId) || offer.CurrencyId.Equals(ConfigManager.Data.Settings.HardCurrencyId))
        {
            buyButton.Disabled = false;
            buyButton.gameObject.SetActive(true);
            if (offer.IsLootBox())
            {
                LootBoxInfo lootBoxInfo = ProfileManager.Player.LootBoxes[model.gachaOffer.LootBoxId];
                bool showPrompt = model.gachaOffer.CanShowLootBoxPrompt(model.lootBoxInfo, lootBoxInfo);
                if(showPrompt)
                {
                    buyButton.Disabled = true;
                    buyButton.gameObject.SetActive(false);
                }
            }
        }
        else if(model.CanAffordAgain())
        {
            buyButton.Disabled = false;
            buyButton.gameObject.SetActive(true);
            if (offer.IsLootBox())
            {
                LootBoxInfo lootBoxInfo = ProfileManager.Player.LootBoxes[model.gachaOffer.LootBoxId];
                bool showPrompt = model.gachaOffer.CanShowLootBoxPrompt(model.lootBoxInfo, lootBoxInfo);
                if (showPrompt)
                {
                    buyButton.Disabled = true;
                    buyButton.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            buyButton.Disabled = true;
            buyButton.gameObject.SetActive(false);
        }
        lightContinue.SetActive(buyButton.Disabled);
        darkContinue.SetActive(!buyButton.Disabled);
    }

    /// <summary>
    /// Builds the loot box footer the same way SetupLayout does, but only when the box defines one
    /// and none exists yet.
    /// </summary>
    private void SetupButtonsRoot()
    {
        var offer = model.gachaOffer;
        if (offer.IsLootBox())
        {
            LootBox lootBox = model.gachaOffer.LootBox;
            if (!string.IsNullOrEmpty(lootBox.SummaryFooterPrefabId) && summaryFooterView == null) {
                TemplatePrefab prefab = ConfigManager.Data.TemplatePrefabs[lootBox.SummaryFooterPrefabId];
                Asset asset = ConfigManager.Data.Assets[prefab.AssetId];
                GameObject go = assetLoader.GetSync<GameObject>(asset);
                // A footer instance is created under buttonsRoot only when none exists yet.
                GameObject view = Instantiate(go);
                summaryFooterView = view.GetComponent<TemplateAssetView>();
                summaryFooterView.Setup(assetLoader, prefab.TemplateIds, this, true);

                LayoutElement layoutElement = view.GetComponent<LayoutElement>();

                RectTransform rt = view.GetComponent<RectTransform>();
                rt.SetParent(buttonsRoot.transform, false);
                rt.SetSiblingIndex(FOOTER_SIBLING_INDEX);
                rt.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, 0, layoutElement.preferredHeight);

                LayoutElement buttonsGroupLayoutElement = buttonsGroup.GetComponent<LayoutElement>();
                float height = Mathf.Max(layoutElement.preferredHeight, buttonsGroupLayoutElement.preferredHeight) + BUTTON_TOP_MARGIN;
                RectTransform rtRoot = buttonsRoot.GetComponent<RectTransform>();
                rtRoot.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, -height, height);
            }
        }
    }

    /// <summary>
    /// Holds its own input blocker while it runs and switches the model layout at once. It slides
    /// buttonsRoot to y 0, or down by its height, over ANIMATE_BUTTON_TIME, and skips the slide
    /// when the buttons are already in that state. The buy button state is refreshed only when
    /// showing.
    /// </summary>
    IEnumerator AnimateDismissButton(bool on)
    {
        InputBlocker animationInputBlocker = BlockableEventSystem.instance.SceneInputBlocker();
        if (on) {
            model.SetLayoutForVisibleButtons();
        } else {
            model.SetLayoutForHiddenButtons();
        }

        RectTransform buttonsRootRT = buttonsRoot.GetComponent<RectTransform>();
        if (on && !buyButtonVisible)
        {
            // The label is set to the localized open-again text before the buttons slide in.
            buyButtonCurrencyLabel.label.text = LocalizedStoreStrings.GACHA_RESULTS_OPEN_AGAIN;

            LeanTween.moveY(buttonsRootRT, 0, ANIMATE_BUTTON_TIME).setEase(LeanTweenType.easeOutQuad);
            yield return new WaitForSeconds(ANIMATE_BUTTON_TIME);
            buyButtonVisible = true;
        }
        else if (!on && buyButtonVisible)
        {
            LeanTween.moveY(buttonsRootRT, -buttonsRootRT.GetHeight(), ANIMATE_BUTTON_TIME).setEase(LeanTweenType.easeInQuad);
            yield return new WaitForSeconds(ANIMATE_BUTTON_TIME);
            buyButtonVisible = false;
        }
        if (on) {
            UpdateBuyButtonState();
        }
        BlockableEventSystem.instance.ClearInputBlocker(animationInputBlocker);
    }
    
    /// <summary>
    /// Shows the "Skip" button or extends the time on screen time if already on screen
    /// </summary>
    /// <returns>coroutine</returns>
    Coroutine ShowSkipAllButton()
    {
        showSkipAllTask = this.StartCoroutine_FastNull(AnimateShowSkipAllButton());
        return showSkipAllTask;
    }

    const float SKIPBUTTON_DISPLAY_TIME = 2.0f;
    bool skipButtonVisible;
    float skipAllTimer;

    /// <summary>
    /// The first call plays SkipButtonOn and starts a 2 s timer. Calls while the button is visible
    /// only move the timer to 2 s from now, and Update hides the button once it passes.
    /// </summary>
    IEnumerator AnimateShowSkipAllButton()
    {
        Animation anim = skipAllButton.GetComponent<Animation>();
        if (!skipButtonVisible)
        {
            skipButtonVisible = true;
            skipAllTimer = Time.time + SKIPBUTTON_DISPLAY_TIME;

            var clip = anim.GetClip("SkipButtonOn");
            anim.Play(clip.name);
            yield return new WaitForSeconds(clip.length);
            showSkipAllTask = null;
        }
        else
        {
            skipAllTimer = Time.time + SKIPBUTTON_DISPLAY_TIME;
        }
    }

    /// <summary>
    /// Hides the SKIP button
    /// </summary>
    /// <returns>coroutine</returns>
    Coroutine HideSkipAllButton()
    {
        hideSkipAllTask = this.StartCoroutine_FastNull(AnimateHideSkipAllButton());
        return hideSkipAllTask;
    }

    /// <summary>
    /// Plays SkipButtonOff only if the button is marked visible, so repeated hides do nothing.
    /// </summary>
    IEnumerator AnimateHideSkipAllButton()
    {
        Animation anim = skipAllButton.GetComponent<Animation>();
        if (skipButtonVisible)
        {
            skipButtonVisible = false;

            var clip = anim.GetClip("SkipButtonOff");
            anim.Play(clip.name);
            yield return new WaitForSeconds(clip.length);
            hideSkipAllTask = null;
        }
    }

    /// <summary>
    /// Stopping a show leaves the button marked visible, and stopping a hide leaves it hidden; if
    /// both were running, hidden wins. The rect is then snapped to 10 below the top edge when
    /// visible or 80 above it when hidden.
    /// </summary>
    void CancelSkipAllButtonAnimation()
    {
        if (showSkipAllTask != null)
        {
            StopCoroutine(showSkipAllTask);
            showSkipAllTask = null;
            skipButtonVisible = true;
        }
        if (hideSkipAllTask != null)
        {
            StopCoroutine(hideSkipAllTask);
            hideSkipAllTask = null;
            skipButtonVisible = false;
        }

        RectTransform rt = skipAllButton.GetComponent<RectTransform>();
        if (skipButtonVisible)
        {
            rt.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, 10f, rt.GetHeight());
        }
        else
        {
            rt.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Top, -80f, rt.GetHeight());
        }
    }

    public DarkenButton buyButton;
    public DarkenButton continueButton;
    public GameObject lightContinue;
    public GameObject darkContinue;
    public DarkenButton skipAllButton;

    public GameObject buttonsRoot;
    public GameObject buttonsGroup;
    
    public CurrencyLabel buyButtonCurrencyLabel;

    [SerializeField]
    private GameObject iapBuyLayoutGroup;
    [SerializeField]
    private TextMeshProUGUI iapOpenText;
    [SerializeField]
    private Text iapPriceText;
    public GameObject currencyBuyLayoutGroup;

    private Coroutine refreshCoroutine;
    private Coroutine iapPriceUpdateCoroutine;

    private bool buyButtonVisible;

    public TextMeshProUGUI customizableHeaderText;

    /// <summary>
    /// Sets buy button interactivity from the offer's event phase. With no event, or in Preview, it
    /// is disabled; Main and Recap enable it; OOB enables it and returns without scheduling
    /// anything. Otherwise RefreshCR polls and calls Refresh again once server time is 5 s past
    /// this call.
    /// </summary>
    private void Refresh()
    {
        if(refreshCoroutine != null)
        {
            StopCoroutine(refreshCoroutine);
            refreshCoroutine = null;
        }
        var darkenButton = buyButton.GetOrAddComponent<DarkenButton>();
        var offer = model.gachaOffer;
        var refreshDatetime = ServerTimeManager.instance.GetUTC().AddSeconds(5f);
        var eventInfo = offer.GetEventInfo();
        if(eventInfo == null)
        {
            darkenButton.Disabled = true;
        }
        else
        {
            switch (eventInfo.phase)
            {
                case EventPhase.OOB:
                    darkenButton.Disabled = false;
                    return;
                case EventPhase.Preview:
                    darkenButton.Disabled = true;
                    break;
                case EventPhase.Main:
                case EventPhase.Recap:
                    darkenButton.Disabled = false;
                    break;
            }
        }
        refreshCoroutine = StartCoroutine(RefreshCR(refreshDatetime));
    }

    /// <summary>
    /// Checks every 0.5 s and calls Refresh once server time passes refreshDatetime. Refresh stops
    /// the stored coroutine and schedules a new one.
    /// </summary>
    private IEnumerator RefreshCR(DateTime refreshDatetime)
    {
        const float waitTime = 0.5f;
        while (true)
        {
            yield return new WaitForSeconds(waitTime);
            TimeSpan diff = ServerTimeManager.instance.GetUTC() - refreshDatetime;
            if (diff.TotalSeconds > 0)
            {
                Refresh();
            }
        }
    }

    /// <summary>
    /// Looks up the IAP product and waits for OffersManager to write its price into textComponent.
    /// </summary>
    private IEnumerator UpdateIAPPriceDisplay(string iapProductId, UnityEngine.UI.Text textComponent)
    {
        IAPProduct iapProduct = ConfigManager.Data.IapProducts[iapProductId];
        yield return StartCoroutine(OffersManager.RetrieveIAPPriceDisplay(iapProduct, textComponent));
    }

    /// <summary>
    /// Reads row sizes and cards per row from the row templates and creates the row pools once. It
    /// makes this the data source and sets the margins: 23 at the top for loot boxes, 65 otherwise,
    /// and 10 plus the buttons root height at the bottom. Finally it parks the table just below the
    /// panel for ShowSummary to slide up.
    /// </summary>
    void SetupTableView()
    {
        LayoutElement layoutElement = mediumCardsRow.GetComponent<LayoutElement>();
        mediumCardsRowSize = new Rect(0f, 0f, layoutElement.preferredWidth, layoutElement.preferredHeight);
        mediumItemsPerRow = mediumCardsRow.cards.Length;

        layoutElement = smallCardsRow.GetComponent<LayoutElement>();
        smallCardsRowSize = new Rect(0f, 0f, layoutElement.preferredWidth, layoutElement.preferredHeight);
        smallItemsPerRow = smallCardsRow.cards.Length;
        // Both row pools are created together, so checking one covers both.
        if (smallCardsRowObjectPool == null)
        {
            // The summary rows are pooled like the group headers in PrepareRewards.
            mediumCardsRowObjectPool = new ObjectPool(mediumCardsRow.gameObject, 1, mainPanel.gameObject, false);
            mediumCardsRowObjectPool.OptimizeForUi(false, false, 3, mainPanel);
            smallCardsRowObjectPool = new ObjectPool(smallCardsRow.gameObject, 1, mainPanel.gameObject, false);
            smallCardsRowObjectPool.OptimizeForUi(false, false, 3, mainPanel);
        }

        tableRect.dataSource = this;
        tableRect.stickyHeaders = false;

        if (model.gachaOffer.IsLootBox()) {
            tableRect.topMargin = 23f;
        } else {
            tableRect.topMargin = 65f;
        }

        RectTransform buttonsRootRT = buttonsRoot.GetComponent<RectTransform>();
        tableRect.bottomMargin = 10 + buttonsRootRT.GetHeight();

        float tableHeight = mainPanel.GetHeight();
        tableRect.rectTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, -tableHeight, tableHeight);
    }

    /// <summary>
    /// Empties the sections and the header pools and sizes. Each pool is purged with 0 before the
    /// dictionary drops it, and PrepareRewards recreates pools for the next spin.
    /// </summary>
    void ClearTableData()
    {
        sections.Clear();
        assetIdToSize.Clear();
        foreach (ObjectPool pool in assetIdToObjectPool.Values) {
            pool.Purge(0);
        }
        assetIdToObjectPool.Clear();
    }

    /// <summary>
    /// Builds the sections: an optional header text for loot boxes, then one rewards section per
    /// group in sorted order. Rewards are bucketed by group id, with a null id stored under the
    /// empty string. Each bucket is sorted and turned into card keys.
    /// </summary>
    void SetupTableData()
    {
        sections.Clear();

        if (model.gachaOffer.IsLootBox()) {
            LootBox lootBox = model.gachaOffer.LootBox;
            if (!string.IsNullOrEmpty(lootBox.SummaryHeaderText.Value)) {
                sections.Add(new TextSection { text = lootBox.SummaryHeaderText });
            }
        }

        List<LootBoxGroup> sortedGroups = new List<LootBoxGroup>();
        Dictionary<string, List<PurchaseReward>> groupsMap = new Dictionary<string, List<PurchaseReward>>();
        foreach (var reward in model.offersBuyResult.Pack.Rewards) {
            string groupId = reward.LootBoxGroupId ?? string.Empty;
            if (!groupsMap.ContainsKey(groupId)) {
                groupsMap.Add(groupId, new List<PurchaseReward>());

                if (string.IsNullOrEmpty(groupId)) {
                    // The ungrouped bucket is represented by a null group.
                    sortedGroups.Add(null);
                } else {
                    sortedGroups.Add(ConfigManager.Data.LootBoxGroups[groupId]);
                }
            }
            groupsMap[groupId].Add(reward);
        }
        // Sorts by DisplayOrder ascending, with the null group last.
        sortedGroups.Sort(SortByLootBoxGroups);

        Dictionary<string, List<string>> sortedRewardsMap = new Dictionary<string, List<string>>();
        Dictionary<string, DORTATIA.Profile.Hero> heroes = model.cachedHeroes;
        foreach (var entry in groupsMap) {
            string groupId = entry.Key;
            List<PurchaseReward> rewards = entry.Value;
            sortedRewardsMap.Add(groupId, new List<string>());

            rewards.Sort(SortPurchaseRewards);

            foreach (var reward in rewards) {
                string itemId = reward.ItemId;
                int itemLevel = reward.ItemAmount;
                int awakeningLevel = 0;
                switch (reward.ItemType) {
                    case LootItemType.Hero:
                        itemId = heroes[reward.ItemId].ConfigHeroId;
                        awakeningLevel = heroes[reward.ItemId].AwakeningLevel;
                        // Levels in card keys are one-based, so an ItemAmount of 4 becomes level
                        // 5. Heroes also switch to their config id and take the awakening level
                        // from the cache.
                        itemLevel = itemLevel + 1;
                        break;
                    case LootItemType.Relic:
                        itemLevel = itemLevel + 1;
                        break;
                }

                sortedRewardsMap[groupId].Add(TemplateAssetGenericCard.KeyForLoot(reward.ItemType, itemId, itemLevel, awakeningLevel, false));
            }
        }

        foreach (var lootBoxGroup in sortedGroups) {
            RewardsSection section = new RewardsSection {
                lootBoxGroup = lootBoxGroup,
                rewardIds = sortedRewardsMap[lootBoxGroup != null ? lootBoxGroup.LootBoxGroupId : string.Empty]
            };
            sections.Add(section);
        }
    }
    /// <summary>
    /// True only for a non-empty id whose group has a DisplayOrder of 0 or more.
    /// </summary>
    bool FilterVisibleGroupIds(string lootBoxGroupId)
    {
        if (string.IsNullOrEmpty(lootBoxGroupId))
            return false;

        LootBoxGroup lootGroup = ConfigManager.Data.LootBoxGroups[lootBoxGroupId];
        return lootGroup.DisplayOrder >= 0;
    }
    /// <summary>
    /// Empty ids sort after all others, so ["", "a"] becomes ["a", ""]. Otherwise ids are ordered
    /// by their group's DisplayOrder, ascending.
    /// </summary>
    int SortByLootBoxGroupIds(string x, string y)
    {
        bool xIsNull = string.IsNullOrEmpty(x);
        bool yIsNull = string.IsNullOrEmpty(y);
        if (xIsNull || yIsNull) {
            if (xIsNull && yIsNull) {
                return 0;
            } else if (xIsNull) {
                return 1;
            } else {
                return -1;
            }
        }

        LootBoxGroup xGroup = ConfigManager.Data.LootBoxGroups[x];
        LootBoxGroup yGroup = ConfigManager.Data.LootBoxGroups[y];

        return xGroup.DisplayOrder.CompareTo(yGroup.DisplayOrder);
    }
    /// <summary>
    /// Null groups sort last; other groups are ordered by DisplayOrder, ascending.
    /// </summary>
    int SortByLootBoxGroups(LootBoxGroup x, LootBoxGroup y)
    {
        if (x == null || y == null) {
            if (x == null && y == null) {
                return 0;
            } else if (x == null) {
                return 1;
            } else {
                return -1;
            }
        }

        return x.DisplayOrder.CompareTo(y.DisplayOrder);
    }
    /// <summary>
    /// Orders rewards by bucket first. Heroes and relics then sort by rarity descending, power
    /// descending, then name. Crates, catalysts, gifts and scrolls sort by rarity descending, then
    /// crate, catalyst, gift, scroll, then name, then amount descending. Currency sorts by name,
    /// then amount descending. Rewards of an unknown type tie with each other.
    /// </summary>
    private int SortPurchaseRewards(PurchaseReward x, PurchaseReward y)
    {
        int result = 0;
        int xValue = GroupItemTypeValue(x);
        int yValue = GroupItemTypeValue(y);
        result = xValue.CompareTo(yValue);
        if (result == 0 && xValue == GROUP_RARITY_AND_POWER) {
            // Heroes & Relics
            int xRarity = GetPurchaseRewardRarity(x);
            int yRarity = GetPurchaseRewardRarity(y);
            // Multiplying by -1 reverses the comparison, so higher rarity comes first.
            result = xRarity.CompareTo(yRarity) * -1;

            if (result == 0) {
                int xPower = GetPurchaseRewardPower(x);
                int yPower = GetPurchaseRewardPower(y);
                result = xPower.CompareTo(yPower) * -1;
            }

            if (result == 0) {
                string x1Display = GetPurchaseRewardDisplay(x);
                string y1Display = GetPurchaseRewardDisplay(y);
                result = x1Display.CompareTo(y1Display);
            }
        } else if (result == 0 && xValue == GROUP_RARITY_NO_POWER) {
            // Crates, Catalysts, Gifts, Scrolls
            int xRarity = GetPurchaseRewardRarity(x);
            int yRarity = GetPurchaseRewardRarity(y);
            result = xRarity.CompareTo(yRarity) * -1;

            if (result == 0) {
                int xRarityNoPowerSort = RarityNoPowerItemTypeValue(x);
                int yRarityNoPowerSort = RarityNoPowerItemTypeValue(y);
                result = xRarityNoPowerSort.CompareTo(yRarityNoPowerSort);
            }

            if (result == 0) {
                string x1Display = GetPurchaseRewardDisplay(x);
                string y1Display = GetPurchaseRewardDisplay(y);
                result = x1Display.CompareTo(y1Display);
            }

            if (result == 0) {
                result = x.ItemAmount.CompareTo(y.ItemAmount) * -1;
            }
        } else if (result == 0 && xValue == GROUP_NO_RARITY_NO_POWER) {
            // Currency
            if (result == 0) {
                string x1Display = GetPurchaseRewardDisplay(x);
                string y1Display = GetPurchaseRewardDisplay(y);
                result = x1Display.CompareTo(y1Display);
            }

            if (result == 0) {
                result = x.ItemAmount.CompareTo(y.ItemAmount) * -1;
            }
        }

        return result;
    }

    /// <summary>
    /// Any item type not listed falls into GROUP_UNKNOWN and sorts after currency.
    /// </summary>
    private int GroupItemTypeValue(PurchaseReward reward)
    {
        int value = GROUP_UNKNOWN;
        switch (reward.ItemType) {
            case LootItemType.Hero:
            case LootItemType.Relic:
                value = GROUP_RARITY_AND_POWER;
                break;
            case LootItemType.Catalyst:
            case LootItemType.Gift:
            case LootItemType.Scroll:
            case LootItemType.Crate:
                value = GROUP_RARITY_NO_POWER;
                break;
            case LootItemType.Currency:
                value = GROUP_NO_RARITY_NO_POWER;
                break;
        }

        return value;
    }
    private int RarityNoPowerItemTypeValue(PurchaseReward reward)
    {
        // Types outside the four listed sort after scrolls.
        int value = 4;
        switch (reward.ItemType) {
            case LootItemType.Crate:
                value = 0;
                break;
            case LootItemType.Catalyst:
                value = 1;
                break;
            case LootItemType.Gift:
                value = 2;
                break;
            case LootItemType.Scroll:
                value = 3;
                break;
        }

        return value;
    }
    /// <summary>
    /// Name used for tie-breaking; an unlisted type gives an empty string.
    /// </summary>
    private string GetPurchaseRewardDisplay(PurchaseReward reward)
    {
        string value = string.Empty;
        switch (reward.ItemType) {
            case LootItemType.Catalyst:
                value = ConfigManager.Data.Catalysts[reward.ItemId].Display;
                break;
            case LootItemType.Crate:
                value = ConfigManager.Data.Crates[reward.ItemId].Display;
                break;
            case LootItemType.Currency:
                value = ConfigManager.Data.Currencies[reward.ItemId].Display;
                break;
            case LootItemType.Gift:
                value = ConfigManager.Data.Gifts[reward.ItemId].Display;
                break;
            case LootItemType.Hero:
                value = model.cachedHeroes[reward.ItemId].ConfigHero.Display;
                break;
            case LootItemType.Relic:
                value = ConfigManager.Data.Relics[reward.ItemId].Display;
                break;
            case LootItemType.Scroll:
                value = ConfigManager.Data.Scrolls[reward.ItemId].Display;
                break;
        }

        return value;
    }
    /// <summary>
    /// Gifts use their minimum rarity. Currency and unlisted types count as rarity 0.
    /// </summary>
    private int GetPurchaseRewardRarity(PurchaseReward reward)
    {
        int value = 0;
        switch (reward.ItemType) {
            case LootItemType.Catalyst:
                value = ConfigManager.Data.Catalysts[reward.ItemId].RarityId;
                break;
            case LootItemType.Crate:
                value = ConfigManager.Data.Crates[reward.ItemId].RarityId;
                break;
            case LootItemType.Gift:
                value = ConfigManager.Data.Gifts[reward.ItemId].MinRarityId;
                break;
            case LootItemType.Hero:
                value = model.cachedHeroes[reward.ItemId].ConfigHero.RarityId;
                break;
            case LootItemType.Relic:
                value = ConfigManager.Data.Relics[reward.ItemId].RarityId;
                break;
            case LootItemType.Scroll:
                value = ConfigManager.Data.Scrolls[reward.ItemId].RarityId;
                break;
        }

        return value;
    }

    // requires heroes
    private int GetPurchaseRewardPower(PurchaseReward reward)
    {
        int value = 0;
        switch (reward.ItemType) {
            case LootItemType.Hero:
                value = model.cachedHeroes[reward.ItemId].Power;
                break;
            case LootItemType.Relic:
                DORTATIA.Config.Relic configRelic = ConfigManager.Data.Relics[reward.ItemId];
                DORTATIA.Profile.Relic profileRelic = DORTATIA.Profile.Relic.TempRelic(configRelic.RelicId, 0, reward.ItemAmount);
                value = profileRelic.DisplayPower;
                break;
            case LootItemType.Scroll:
                value = ConfigManager.Data.Scrolls[reward.ItemId].Power;
                break;
        }

        return value;
    }

    /// <summary>
    /// Freezes the table and moves it below the panel, either sliding it or placing it at once. It
    /// then recycles every row, clears the data and reloads so the table is empty, and finally lets
    /// the table update again.
    /// </summary>
    IEnumerator HideSummary(bool animate = true)
    {
        tableRect.StopMovement();
        tableRect.skipUpdateTableRect = true;

        float tableHeight = mainPanel.GetHeight();
        if (animate) {
            LeanTween.moveY(tableRect.rectTransform, -tableHeight, TABLE_SLIDE_DURATION).setEase(LeanTweenType.easeInQuad);
            yield return new WaitForSeconds(TABLE_SLIDE_DURATION);
        } else {
            tableRect.rectTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, -tableHeight, tableHeight);
        }

        // Rows are recycled before ClearTableData purges the header pools they go back to.
        tableRect.RecycleChildren(true);
        ClearTableData();
        tableRect.ReloadDataAndUI();

        tableRect.skipUpdateTableRect = false;
    }

    /// <summary>
    /// Builds the table view and data, and hides Skip All if a reveal was running. It refreshes the
    /// hero cache, shows the back button, clears the revealed indices, moves queued cards' effects
    /// back onto their avatars, makes sure the footer exists and slides the table up.
    /// </summary>
    IEnumerator ShowSummary(bool animate = true)
    {
        SetupTableView();
        SetupTableData();

        if (doingReveal)
        {
            CancelSkipAllButtonAnimation();
            HideSkipAllButton();
        }

        Dictionary<string, DORTATIA.Profile.Hero> heroes = ProfileManager.Player.Heroes;
        foreach (var kvp in heroes)
        {
            model.cachedHeroes[kvp.Key] = kvp.Value;
        }
        NavigationBar navigationBar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
        navigationBar.backButton.gameObject.SetActive(true);

        // Cleared here, so a later AnimateControllerAppear starts a fresh reveal instead of
        // resuming.
        model.revealed.Clear();
        if (revealQueue.Count > 0)
        {
            foreach (BattleHeroAvatar avatar in revealQueue)
            {
                if (avatar != null)
                {
                    var gachaCardModernAnimator = avatar.GetComponent<GachaCardModernAnimator>();

                    if (gachaCardModernAnimator.revealFx != null)
                    {
                        // The effect's canvases stay under uiEffectsGroup; only the effect root
                        // returns to its avatar.
                        gachaCardModernAnimator.revealFx.transform.SetParent(avatar.transform, false);
                    }
                }
            }
        }

        if (model.gachaOffer.IsLootBox())
        {
            SetupButtonsRoot();
        }
        else
        {
            SetupButtonsRoot();
        }

        // Recycles rows before moving the table, so the reload builds them fresh for the new
        // sections.
        IEnumerator animateAndResetScrolling()
        {
            tableRect.StopMovement();
            tableRect.skipUpdateTableRect = true;
            tableRect.RecycleChildren(true);

            float tableHeight = mainPanel.GetHeight();
            if (animate) {
                LeanTween.moveY(tableRect.rectTransform, 0, TABLE_SLIDE_DURATION).setEase(LeanTweenType.easeOutQuad);
                yield return new WaitForSeconds(TABLE_SLIDE_DURATION);
            } else {
                tableRect.rectTransform.SetInsetAndSizeFromParentEdge(RectTransform.Edge.Bottom, 0, tableHeight);
            }

            tableRect.ReloadDataAndUI();

            tableRect.skipUpdateTableRect = false;
        }
        yield return StartCoroutine(animateAndResetScrolling());
    }

    /// <summary>
    /// Label and clip pair that is serialized for the Inspector.
    /// </summary>
    [Serializable]
    private struct SoundEffect
    {
        public string label;
        public AudioClip audioClip;
    }
}
