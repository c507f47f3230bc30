/*
 * Scene controller that lists revenge targets in a sectioned, scrolling table. It acts as the
 * IAnimationDataSource for an AnimationDataSource bound to tableRect. The table has three
 * sections: an optional revenge banner, the model's targets, and a misc section holding one
 * placeholder when there are no targets. SetupAssetDependencies loads the banner asset, and
 * SetupLayout builds the navigation bar, segmented bar, pools and single-instance views, then
 * triggers the first reload. Once ControllerDidAppear sets setupDone, Update watches the player's
 * revenge-target timestamp and reloads the targets and misc sections when it advances. Views that
 * go off screen are parked at pooledObjectPosition, and target views return to an ObjectPool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using DORTATIA;
using DORTATIA.Profile;
using DORTATIA.Config;

public class PvpRevengeTargetsSceneController : SceneController<PvpRevengeTargetsSceneModel>, IStaticLocalizer, IAnimationDataSource
{
    public SegmentedBar segmentedBar;
    public TableRect tableRect;
    /// <summary>
    /// Parking spot for unused single-instance views and the header; it is computed from mainPanel
    /// in SetupAssetDependencies before SetupLayout uses it.
    /// </summary>
    Vector3 pooledObjectPosition;

    public GameObject prefabContainer;

    public PvpRevengeTargetView targetViewPrefab;
    ObjectPool targetViewPool;
    Rect targetViewSize;

    public GameObject noTargetsPrefab;
    GameObject noTargetsItem;
    Rect noTargetsItemSize;

    public GameObject guildInvitePrefab;
    GameObject guildInviteItem;
    Rect guildInviteSize;

    /// <summary>
    /// Gates Update; it is true from ControllerDidAppear until ControllerWillDisappear.
    /// </summary>
    bool setupDone;

    public GameObject targetsSectionHeader;
    Rect targetsSectionHeaderSize;
    TextMeshProUGUI targetsText;

    Rect revengeBannerSize;
    GameObject revengeBanner;

    AnimationDataSource animateData;

    /// <summary>
    /// Starts at EPOCH_START, so the first Update after appearing reloads whenever the player's
    /// timestamp is later than that start value.
    /// </summary>
    DateTime targetsLastUpdated = Util.EPOCH_START;
    PvpTargetComparer targetComparer = new PvpTargetComparer();
    /// <summary>
    /// Banner and misc models are plain strings, so those sections use string ordering.
    /// </summary>
    IComparer<object> stringComparer = new StringComparer();

    private enum Section
    {
        DownloadableContent,
        Targets,
        Misc,
    }

    /// <summary>
    /// Section indices are cast from the enum, so this list must keep enum order; SetupLayout adds
    /// all three in that order.
    /// </summary>
    List<Section> sections = new List<Section>();

    private static LocalizedString REVENGE_TEXT = LocalizedString.Create("REVENGE_TEXT", "REVENGE");
    private static LocalizedString CHROME_MANAGER_LOG = LocalizedString.Create("CHROME_MANAGER_LOG", "LOG");
    private static LocalizedString CHROME_MANAGER_TARGETS = LocalizedString.Create("CHROME_MANAGER_TARGETS", "TARGETS");
    private static LocalizedString PVP_REVENGE_TARGETS_COUNT = LocalizedString.Create("PVP_REVENGE_TARGETS_COUNT", "CHOOSE OPPONENT ({0})");
    private static LocalizedString PVP_REVENGE_TARGETS_COUNT_EMPTY = LocalizedString.Create("PVP_REVENGE_TARGETS_COUNT_EMPTY", "CHOOSE OPPONENT");

    /// <summary>
    /// The banner list holds at most the banner asset id, and the misc list holds at most one of
    /// the two placeholder keys below.
    /// </summary>
    private List<string> bannerItems = new List<string>();
    private List<string> miscItems = new List<string>();
    /// <summary>
    /// These keys act as misc-section models and are matched with Equals in SizeForItem and Item.
    /// </summary>
    private const string NOT_IN_GUILD = "not-in-guild";
    private const string NO_TARGETS = "no-targets";

    #region IAnimationDataSource Delegate
    const int DLC_SECTION = (int)Section.DownloadableContent;
    const int TARGETS_SECTION = (int)Section.Targets;
    const int MISC_SECTION = (int)Section.Misc;

    /// <summary>
    /// Each call copies the backing list into a new List&lt;object&gt;; a section index outside the
    /// three returns null.
    /// </summary>
    List<object> IAnimationDataSource.ModelsForSection(AnimationDataSource source, int section)
    {
        List<object> list = null;
        switch (section)
        {
        case DLC_SECTION:
            list = bannerItems.ConvertAll(new Converter<string, object>((m) => { return m; }));
            break;

        case TARGETS_SECTION:
            // Reads model.modelTargets on every call, so a list replaced by ReloadRevengeTargets
            // is picked up on the next reload.
            list = model.modelTargets.ConvertAll(new Converter<PvpRevengeTarget, object>((m) => { return m; }));
            break;

        case MISC_SECTION:
            list = miscItems.ConvertAll(new Converter<string, object>((m) => { return m; }));
            break;
        }

        return list;
    }

    IComparer<object> IAnimationDataSource.ComparerForSection(AnimationDataSource source, int section)
    {
        // Targets are compared with PvpTargetComparer; the banner and misc sections share the
        // string comparer.
        return (section == TARGETS_SECTION) ? targetComparer : stringComparer;
    }

    int IAnimationDataSource.NumberOfSections(AnimationDataSource source)
    {
        return sections.Count;
    }

    Rect IAnimationDataSource.SizeForItem(AnimationDataSource source, int section, object model)
    {
        // Any section or model not matched below keeps the empty rect.
        Rect size = emptyRect;
        switch (section)
        {
        case DLC_SECTION:
            size = revengeBannerSize;
            break;

        case TARGETS_SECTION:
            size = targetViewSize;
            break;

        case MISC_SECTION:
            // Misc size is picked by key; a string that is neither key keeps emptyRect.
            var stringModel = model as string;
            if (stringModel.Equals(NO_TARGETS))
            {
                size = noTargetsItemSize;
            }
            else if (stringModel.Equals(NOT_IN_GUILD))
            {
                size = guildInviteSize;
            }
            break;
        }

        return size;
    }

    void IAnimationDataSource.RecycleItem(AnimationDataSource source, int section, object model, GameObject obj)
    {
        // Only target views are pooled; the banner and placeholder views are single instances, so
        // they are parked under the content for reuse.
        if (section == TARGETS_SECTION)
        {
            targetViewPool.PoolObject(obj);
        }
        else
        {
            obj.transform.SetParent(tableRect.content, false);
            obj.transform.position = pooledObjectPosition;
        }
    }

    GameObject IAnimationDataSource.Item(AnimationDataSource source, int section, object model)
    {
        GameObject prefab = null;
        switch (section)
        {
        case DLC_SECTION:
            // revengeBanner stays null without a banner asset, but bannerItems is then empty, so
            // the DLC section asks for no item.
            prefab = revengeBanner;
            break;

        case TARGETS_SECTION:
            PvpRevengeTarget target = model as PvpRevengeTarget;
            // Each target row comes from the pool and is set up for this model.
            prefab = targetViewPool.SpawnObject();
            PvpRevengeTargetView targetView = prefab.GetComponent<PvpRevengeTargetView>();
            targetView.Setup(target, assetLoader, emptyTemplates);

            // The button is enabled and rebound on every spawn, so a recycled view fires for its
            // current target.
            var darkenButton = prefab.GetOrAddComponent<DarkenButton>();
            darkenButton.enabled = true;
            darkenButton.Setup(OnRevengeTargetPressed, target);
            break;

        case MISC_SECTION:
            var stringModel = model as string;
            if (stringModel.Equals(NO_TARGETS))
            {
                prefab = noTargetsItem;
            }
            else if (stringModel.Equals(NOT_IN_GUILD))
            {
                prefab = guildInviteItem;
            }
            break;
        }

        return prefab;
    }

    Rect IAnimationDataSource.SizeForHeader(AnimationDataSource source, int section)
    {
        // Only the targets section has a header; the other sections report an empty size here and
        // a null item in HeaderItem.
        Rect size = emptyRect;
        if (section == TARGETS_SECTION)
        {
            size = targetsSectionHeaderSize;
        }

        return size;
    }

    void IAnimationDataSource.RecycleHeader(AnimationDataSource source, int section, GameObject obj)
    {
        // Headers are never destroyed; the one header object is parked the same way as the
        // single-instance items.
        obj.transform.SetParent(tableRect.content, false);
        obj.transform.position = pooledObjectPosition;
    }

    GameObject IAnimationDataSource.HeaderItem(AnimationDataSource source, int section)
    {
        GameObject prefab = null;
        if (section == TARGETS_SECTION)
        {
            prefab = targetsSectionHeader;
        }

        return prefab;
    }

    Rect IAnimationDataSource.SizeForFooter(AnimationDataSource source, int section)
    {
        return emptyRect;
    }

    void IAnimationDataSource.RecycleFooter(AnimationDataSource source, int section, GameObject obj)
    {
    }

    GameObject IAnimationDataSource.FooterItem(AnimationDataSource source, int section)
    {
        return null;
    }
    #endregion

    /// <summary>
    /// When the player's timestamp is newer, this reloads the model, rebuilds the placeholder and
    /// reloads only the targets and misc sections, leaving the banner as it is.
    /// </summary>
    void Update()
    {
        if (setupDone)
        {
            Player player = ProfileManager.Player;
            if (targetsLastUpdated < player.pvpRevengeTargetsLastUpdated)
            {
                targetsLastUpdated = player.pvpRevengeTargetsLastUpdated;
                model.ReloadRevengeTargets();
                // The misc list is cleared first, so it holds at most one placeholder, and only
                // when no targets remain: NOT_IN_GUILD outside a guild, otherwise NO_TARGETS.
                miscItems.Clear();
                if (model.modelTargets.Count == 0)
                {
                    if (!player.InGuild)
                    {
                        miscItems.Add(NOT_IN_GUILD);
                    }
                    else
                    {
                        miscItems.Add(NO_TARGETS);
                    }
                }
                animateData.ReloadSections(new List<int>() {(int)Section.Targets, (int)Section.Misc});
            }
        }
    }

    public override SceneModel DebugSceneModel()
    {
        // Builds a model for a random configured activity.
        return new PvpRevengeTargetsSceneModel(DictionaryExtensions.RandomKey(ConfigManager.Data.PvpActivities));
    }

    public override IEnumerator SetupAssetDependencies()
    {
        // Set here because SetupLayout parks every single-instance view at this position.
        pooledObjectPosition = ObjectPool.PooledObjectPositionFromRT(mainPanel);

        // Loaded only when the activity defines a banner; SetupLayout makes the same check before
        // instantiating from the loader.
        if (model.activity.RevengeBannerAsset != null)
        {
            assetLoader.AddSync<GameObject>(model.activity.RevengeBannerAsset);
            TemplateUtilities.PrefetchAssets(assetLoader, model.activity.RevengeBannerTemplatePrefetch);
        }

        yield break;
    }

    public override IEnumerator SetupLayout()
    {
        Singleton<AudioManager>.instance.PlayNonBattleMusic();
        var navigationBar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
        navigationBar.SetupNavigationItems(OnBackButtonPressed, REVENGE_TEXT);

        var activity = model.activity;
        navigationBar.currenciesLayout.LoadCurrencies(activity.DisplayBattleRevengeCurrencyIds, assetLoader);

        // Button 0 scrolls the targets, and button 1 opens the log scene.
        segmentedBar.buttonCount = 2;
        segmentedBar.SetButtonText(CHROME_MANAGER_TARGETS, CHROME_MANAGER_LOG);
        var buttons = segmentedBar.buttons;
        for (int i = 0; i < buttons.Length; ++i)
        {
            switch (i)
            {
                case 0:
                {
                    buttons[i].darkenButton.Setup(OnTargetsPressed);
                    break;
                }

                case 1:
                {
                    buttons[i].darkenButton.Setup(OnLogPressed);
                    break;
                }
            }
        }

        segmentedBar.selectedIndex = 0;

        targetViewPool = new ObjectPool(targetViewPrefab.gameObject, 3, prefabContainer, false);

        // All three sections always exist; an empty one simply has no items.
        sections.Clear();
        sections.Add(Section.DownloadableContent);
        sections.Add(Section.Targets);
        sections.Add(Section.Misc);

        Player player = ProfileManager.Player;
        // Same placeholder rule as in Update, applied once for the initial list.
        if (model.modelTargets.Count == 0)
        {
            if (!player.InGuild)
            {
                miscItems.Add(NOT_IN_GUILD);
            }
            else
            {
                miscItems.Add(NO_TARGETS);
            }
        }

        tableRect.stickyHeaders = true;
        tableRect.lineSpacing = 0f;
        tableRect.bottomMargin = 18f;

        if (activity.RevengeBannerAsset != null)
        {
            // The banner is created once, set up for the activity and parked; its asset id becomes
            // the DLC section's single model.
            revengeBanner = GameObject.Instantiate(assetLoader.GetSync<GameObject>(activity.RevengeBannerAsset));
            var view = revengeBanner.GetComponent<PvpActivityView>();
            view.Setup(activity, assetLoader, model.activity.RevengeBannerTemplateIds);

            var revengeBannerRT = revengeBanner.GetComponent<RectTransform>();
            revengeBannerSize = revengeBannerRT.rect;
            revengeBanner.transform.SetParent(tableRect.content, false);
            revengeBanner.transform.position = pooledObjectPosition;
            bannerItems.Add(model.activity.RevengeBannerAssetId);
        }

        targetsSectionHeaderSize = targetsSectionHeader.GetComponent<RectTransform>().rect;
        // The first TextMeshProUGUI under the header, inactive ones included, is treated as the
        // count label.
        targetsText = targetsSectionHeader.GetComponentsInChildren<TextMeshProUGUI>(true)[0];
        targetsSectionHeader.transform.position = pooledObjectPosition;

        // For example, 3 targets show "CHOOSE OPPONENT (3)", and 0 targets show the label with no
        // count.
        if (model.modelTargets.Count > 0)
        {
            targetsText.text = Util.Format(PVP_REVENGE_TARGETS_COUNT, model.modelTargets.Count);
        }
        else
        {
            targetsText.text = PVP_REVENGE_TARGETS_COUNT_EMPTY;
        }

        targetViewPool = new ObjectPool(targetViewPrefab.gameObject, 3, prefabContainer, false);
        // Every target row uses the prefab's rect, so all rows are the same size.
        targetViewSize = targetViewPrefab.GetComponent<RectTransform>().rect;

        noTargetsItem = GameObject.Instantiate(noTargetsPrefab);
        noTargetsItemSize = noTargetsItem.GetComponent<RectTransform>().rect;
            noTargetsItem.transform.SetParent(tableRect.content, false);
        noTargetsItem.transform.position = pooledObjectPosition;

        guildInviteItem = GameObject.Instantiate(guildInvitePrefab);
        guildInviteSize = guildInviteItem.GetComponent<RectTransform>().rect;
        guildInviteItem.GetComponent<GuildInfoView>().Setup(assetLoader, emptyTemplates, this, true);
            guildInviteItem.transform.SetParent(tableRect.content, false);
        guildInviteItem.transform.position = pooledObjectPosition;

        // The data source is wired after all sizes and views exist, since the reload draws on them
        // through the callbacks above.
        animateData = new AnimationDataSource();
        animateData.tableDidReloadCallback = TableRectDidReload;
        animateData.Setup(this, tableRect, sections.Count);
        animateData.ReloadAllSections();

        // The scroll position restored after this frame is the value clamped to 0..1 when the
        // scene last disappeared.
        yield return null;
        
        tableRect.verticalNormalizedPosition = model.verticalNormalizedPosition;
    }

    public override void ControllerDidAppear()
    {
        setupDone = true;
        Singleton<Analytics>.instance.PvpRevengeListView(model.pvpActivityId, model.modelTargets);
    }

    public override IEnumerator ControllerWillDisappear()
    {
        // Stops the Update polling and the scrolling, then saves the scroll position clamped to
        // 0..1, since overscroll can read outside that range.
        setupDone = false;
        tableRect.StopMovement();
        tableRect.skipUpdateTableRect = true;
        model.verticalNormalizedPosition = Mathf.Clamp(tableRect.verticalNormalizedPosition, 0f, 1f);
        yield break;
    }

    void OnBackButtonPressed(object param)
    {
        Singleton<SceneManager>.instance.PopScene();
    }

    void OnTargetsPressed(object param)
    {
        tableRect.scrollTarget = 1;
    }

    void OnLogPressed(object param)
    {
        var ssm = Singleton<SceneManager>.instance;
        var navigationStack = ssm.navigationStack;
        // Finds the topmost log scene in the stack whose model has this same activity id.
        var lastLogSceneIndex = navigationStack.FindLastIndex((sr) =>
            {
                var log = sr.model != null ? sr.model as PvpRevengeLogSceneModel : null;
                return log != null ? log.pvpActivityId.Equals(model.pvpActivityId) : false;
            });

        // A match at index 0 is not reused. For example, with the stack [A, Log(x), Targets(x)]
        // the index is 1, and RemoveRange(2, 3 - 1 - 1 = 1) drops this scene, leaving the log on
        // top.
        if (lastLogSceneIndex > 0)
        {
            // A log scene was found lower in the stack so we pop the stack rather than re-loading a new one.
            var record = navigationStack[lastLogSceneIndex];
            record.model.removeFromStack = false;
            navigationStack.RemoveRange(lastLogSceneIndex + 1, navigationStack.Count - 1 - lastLogSceneIndex);
            ssm.LoadSceneRecordStack(navigationStack);
        }
        else
        {
            // No log scene exists so we push on a new one.
            model.removeFromStack = true;
            // This model was marked removeFromStack just above, before the log scene is pushed.
            ssm.PushScene(new PvpRevengeLogSceneModel(model.pvpActivityId), false);
        }
    }

    private void OnRevengeTargetPressed(object param)
    {
        PvpRevengeTarget target = param as PvpRevengeTarget;
        // Pushes a battle-prep scene for the pressed target, which the button was bound to in
        // Item.
        var battleModel = PvpBattlePrepModel.ModelForRevenge(target, model.pvpActivityId);
        Singleton<SceneManager>.instance.PushScene(battleModel, false);
    }

    /// <summary>
    /// Runs after each table reload, so the header count follows the reloads that Update triggers.
    /// </summary>
    void TableRectDidReload()
    {
        if (model.modelTargets.Count > 0)
        {
            targetsText.text = Util.Format(PVP_REVENGE_TARGETS_COUNT, model.modelTargets.Count);
        }
        else
        {
            targetsText.text = PVP_REVENGE_TARGETS_COUNT_EMPTY;
        }
    }

    private class StringComparer : IComparer<object>
    {
        public StringComparer() { }

        /// <summary>
        /// Objects that are not strings count as null; nulls sort first, and two strings are
        /// ordered by the culture-sensitive string.CompareTo.
        /// </summary>
        public int Compare(object object1, object object2)
        {
            var string1 = object1 as string;
            var string2 = object2 as string;
            var null1 = object.ReferenceEquals(string1, null);
            var null2 = object.ReferenceEquals(string2, null);

            if (null1 || null2)
            {
                if (null1 && null2)
                {
                    return 0;
                }
                else if (null1)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }

            return string1.CompareTo(string2);
        }
    }
}
