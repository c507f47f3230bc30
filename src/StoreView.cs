/*
 * Shows one configured store as a list of offer items. It either feeds a TableRect as its data
 * source or, when there is no TableRect, parents item objects straight into the NWScrollRect
 * content. PrefetchAssets queues each offer's asset for loading, and Setup then builds pools, item
 * sizes and store elements from those assets, fills the item list and arms a refresh timer. Each
 * refresh takes the available items from the store, rebuilds the view and fires DidRefresh. The
 * timer coroutine repeats this at the next end, restock or item boundary, and fires DidEnd once
 * the store is unavailable. CleanUpForReSetup undoes Setup so that Setup can run again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using DORTATIA;
using DORTATIA.Config;

[RequireComponent(typeof(NWScrollRect))]
public class StoreView : MonoBehaviour, ITableDataSource
{
  /// <summary>
  /// Parent passed to ItemRecycle when a template item view is recycled; when unset, the scene root
  /// is used instead.
  /// </summary>
  public Transform recyclerRoot;
  /// <summary>
  /// When true and a TableRect is present, Setup makes this view the table's data source and copies
  /// layout values from a StoreViewTableMarginsGuide if one is attached.
  /// </summary>
  public bool tableOwner;
  public TemplateStoreItemView itemHolderPrefab;
  /// <summary>
  /// When false, SetupPools builds a local ChromeCardManager with pools for this store's offer
  /// types; when true, CardManager falls back to the shared ChromeManager cards.
  /// </summary>
  public bool useChromeCards;
  public TMPro.TextMeshProUGUI outOfStockText;
  public TMPro.TextMeshProUGUI storeClosedText;
  public RectTransform timerHeader;

  /// <summary>
  /// Called after every RefreshView that gets past the isSetup check; the no-op default lets
  /// callers invoke it without a null check.
  /// </summary>
  [NonSerialized]
  public Action<StoreView> DidRefresh = (a) => { };

  /// <summary>
  /// Called when Setup or the refresh coroutine finds that the store is no longer available.
  /// </summary>
  [NonSerialized]
  public Action<StoreView> DidEnd = (a) => { };

  /// <summary>
  /// Header size reported to the table while a timer is active; it is emptyRect when no timerHeader
  /// is assigned.
  /// </summary>
  Rect timerHeaderSize;
  Rect emptyRect = new Rect();
  /// <summary>
  /// Empty template id list given to item holders and 3-wide cards, which have no configured
  /// template ids.
  /// </summary>
  List<string> blankTemplate = new List<string>();
  /// <summary>
  /// True when the store's end or restock timer is active; it decides whether the table gets a
  /// header at all.
  /// </summary>
  bool hasActiveTimer = false;

  AssetLoader assetLoader;
  /// <summary>
  /// Position derived from this view's RectTransform where the unused header object is parked.
  /// </summary>
  Vector3 pooledPosition;
  ObjectPool itemHolderPool;
  /// <summary>
  /// One pool per AssetId, so items that share an asset also share spawned views.
  /// </summary>
  Dictionary<string, ObjectPool> offerViewPools = new Dictionary<string, ObjectPool>();
  DORTATIA.Config.Store store;
  List<StoreInventoryItem> items = new List<StoreInventoryItem>();
  /// <summary>
  /// Layout size per AssetId, read once from the loaded asset in Setup and returned by SizeForItem.
  /// </summary>
  Dictionary<string, Rect> containerSizes = new Dictionary<string, Rect>();
  /// <summary>
  /// Objects shown in non-table mode, keyed by NonTableItemKey.
  /// </summary>
  Dictionary<string, GameObject> nonTableItemObjects = new Dictionary<string, GameObject>();
  bool isSetup;
  /// <summary>
  /// Local card manager built by SetupCardManager; while it is null, CardManager returns the shared
  /// one.
  /// </summary>
  ChromeCardManager customCardPools;

  public void PrefetchAssets(DORTATIA.Config.Store targetStore, AssetLoader loader)
  {
    //当商店目标已经定义了产品的话，预加载响对应的产品资产
    store = targetStore;
    // Setting store here lets Setup keep it, because Setup only assigns its own argument while
    // store is still null. Each item with an AssetId has its asset queued with AddSync, together
    // with the item's template prefetch list; Setup and SetupPools later read that asset with
    // GetSync.
    var storeInventoryItems = targetStore.items;
    foreach(var item in storeInventoryItems) {
      if(!string.IsNullOrEmpty(item.AssetId)) {
        var asset = ConfigManager.Data.Assets[item.AssetId];
        loader.AddSync<TemplateAssetView>(asset);
        TemplateUtilities.PrefetchAssets(loader, item.TemplatePrefetch);
      }
    }
  }

  public void Setup(DORTATIA.Config.Store targetStore, AssetLoader loader, MonoBehaviour source)
  {
    // A store already set by PrefetchAssets takes precedence over targetStore.
    if (store == null) {
      store = targetStore; 
    }

    pooledPosition = ObjectPool.PooledObjectPositionFromRT(GetComponent<RectTransform>());
    assetLoader = loader;
    TableRect table = GetComponent<TableRect>();
    // Pools and store elements are set up before the size loop, and SetupStoreElements also sets
    // hasActiveTimer, which the header methods read.
    SetupPools();
    SetupStoreElements();

    //containerSizes 包含了不同尺寸的产品记录
    containerSizes = new Dictionary<string, Rect>();
    // The timer header's size is captured and the header is parked at pooledPosition until the
    // table asks for it through HeaderItem.
    if (table != null) {
      if (timerHeader != null) {
        timerHeaderSize = timerHeader.rect;
        timerHeader.position = pooledPosition;
      } else {
        timerHeaderSize = emptyRect;
      }
    }

    foreach (var item in store.items) {
      if(!string.IsNullOrEmpty(item.AssetId)) {
        var asset = ConfigManager.Data.Assets[item.AssetId];
        var preview = assetLoader.GetSync<TemplateAssetView>(asset);
        // Size is recorded once per AssetId, and a LayoutElement's preferred size takes priority
        // over the RectTransform rect. For example, a preferred size of 300 by 420 is stored as
        // Rect(0, 0, 300, 420).
        if(!containerSizes.ContainsKey(item.AssetId)) {
          LayoutElement layout = preview.GetComponent<LayoutElement>();
          if(layout != null) {
            containerSizes.Add(item.AssetId, new Rect(0f, 0f, layout.preferredWidth, layout.preferredHeight));
          } else {
            containerSizes.Add(item.AssetId, preview.GetComponent<RectTransform>().rect);
          }
        }
      }
    }

    // Set before RefreshView, which returns early while isSetup is false.
    isSetup = true;

    // tableOwner requires a TableRect on this object, since table is dereferenced inside this
    // branch.
    if (tableOwner == true) {
      table.dataSource = this;
      StoreViewTableMarginsGuide guide = GetComponent<StoreViewTableMarginsGuide>();
      if (guide != null) {
        table.leftMargin = guide.leftMargin;
        table.rightMargin = guide.rightMargin;
        table.topMargin = guide.topMargin;
        table.bottomMargin = guide.bottomMargin;
        table.sectionSpacing = guide.sectionSpacing;
        table.itemSpacing = guide.itemSpacing;
        table.lineSpacing = guide.lineSpacing;
        table.stickyHeaders = guide.stickyHeaders;
      }
    }

    // RefreshView fills items first, so the empty texts see the current count, and the timer is
    // armed from the store's current times.
    RefreshView();
    SetupRefreshTimer();
    RefreshEmptyTexts(items.Count);

    if (StoreIsAvailable() == false) {
      DidEnd(this);
    }
  }

  public void CleanUpForReSetup()
  {
    // Stopping coroutines keeps a pending RefreshCR from refreshing a view that is being torn
    // down. Emptying items and reloading makes the table or NonTableRefresh recycle every shown
    // object while the pools still exist, which is why TeardownPools runs only afterwards.
    StopAllCoroutines();
    items = new List<StoreInventoryItem>();
    TableRect table = GetComponent<TableRect>();
    if (table != null) {
      table.ReloadDataAndUI();
    } else {
      NonTableRefresh();
    }

    TeardownPools();

    isSetup = false;
  }

  void SetupPools()
  {
    // Pools are owned by the root object of the hierarchy when there is one.
    var poolOwner = gameObject;
    if (gameObject.transform.root != null) {
      poolOwner = gameObject.transform.root.gameObject;
    }

    if (itemHolderPrefab != null) {
      // Item holders start with 3 instances, while each offer asset pool starts with 1.
      itemHolderPool = new ObjectPool(itemHolderPrefab.gameObject, 3, poolOwner);
      itemHolderPool.OptimizeForUi(false, false, 3, GetComponent<RectTransform>());
    }

    foreach (var item in store.items) {
      // The ContainsKey check makes items that repeat an AssetId reuse the pool already created
      // for it.
      if (!string.IsNullOrEmpty(item.AssetId) && !offerViewPools.ContainsKey(item.AssetId)) {
        var asset = ConfigManager.Data.Assets[item.AssetId];
        var preview = assetLoader.GetSync<TemplateAssetView>(asset);
        var newPool = new ObjectPool(preview.gameObject, 1, poolOwner);
        offerViewPools.Add(item.AssetId, newPool);
      }
    }

    foreach (var pool in offerViewPools) {
      pool.Value.OptimizeForUi(false, false, 3, GetComponent<RectTransform>());
    }

    if (useChromeCards == false) {
      SetupCardManager(poolOwner);
    }
  }

  void TeardownPools()
  {
    // Each pool is reset and purged to zero containers, and offerViewPools is emptied so the next
    // SetupPools rebuilds it from scratch.
    if (itemHolderPool != null) {
      itemHolderPool.Reset();
      itemHolderPool.Purge(containerCount: 0);
      itemHolderPool = null;
    }

    foreach (var pool in offerViewPools) {
      pool.Value.Reset();
      pool.Value.Purge(containerCount: 0);
    }

    offerViewPools.Clear();
  }

  /// <summary>
  /// Builds the shown object for an item with the same priority SizeForItem uses: first the item's
  /// AssetId pool, then the item holder pool, then a 3-wide card from CardManager.
  /// </summary>
  GameObject CreateSetupItemObject(StoreInventoryItem item)
  {
    GameObject itemContainer = null;
    if (!string.IsNullOrEmpty(item.AssetId)) {
      GameObject loadedContainer = offerViewPools[item.AssetId].SpawnObject();
      TemplateStoreItemView templateView = loadedContainer.GetComponent<TemplateStoreItemView>();
      // Asset views that carry a TemplateStoreItemView get the item wrapped in a StoreFrontItem;
      // any other asset view is set up as a plain template asset with tab toasts suppressed.
      if (templateView != null) {
        StoreFrontItem storeFrontItem = new StoreFrontItem() {
          StoreView = this,
          InventoryItem = item
        };
        templateView.Setup(storeFrontItem, assetLoader, item.TemplateIds);
      } else {
        TemplateAssetView assetView = loadedContainer.GetComponent<TemplateAssetView>();
        assetView.Setup(assetLoader, item.TemplateIds, this, 
          suppressTabToasts: true);
      }
      itemContainer = loadedContainer;
    } else if (itemHolderPrefab != null) {
      itemContainer = itemHolderPool.SpawnObject();
      itemContainer.GetComponent<TemplateStoreItemView>().Setup(new StoreFrontItem() {
        StoreView = this,
        InventoryItem = item
      }, assetLoader, blankTemplate);
    } else {
      // Reached only when the item has no AssetId and no itemHolderPrefab is set, which is the
      // case SetupCardManager prepares a 3-wide large pool for.
      var chromeCard3Wide = CardManager.View3WideForStoreInventory(new StoreFrontItem() {
        StoreView = this,
        InventoryItem = item
      }, assetLoader, blankTemplate);
      itemContainer = chromeCard3Wide.gameObject;
    }

    return itemContainer;
  }

  /// <summary>
  /// A template view is first released into recyclerRoot, or into the scene root when recyclerRoot
  /// is unset, and then the object's PoolableObject handles Destroy.
  /// </summary>
  void RecycleItemObject(GameObject obj)
  {
    TemplateStoreItemView templateView = obj.GetComponent<TemplateStoreItemView>();
    if (templateView != null) {
      var templateChild = recyclerRoot != null ? recyclerRoot : transform.root;
      templateView.ItemRecycle(templateChild);
    }


    var poolObj = obj.GetComponent<PoolableObject>();
    poolObj.Destroy();
  }

  /// <summary>
  /// For example, StoreId "S1" and OfferId "O7" give "S1_O7". Two items with the same pair map to
  /// one key, so NonTableRefresh finds the second already showing and shows one object for both.
  /// </summary>
  string NonTableItemKey(StoreInventoryItem item)
  {
    return String.Format("{0}_{1}", item.StoreId, item.OfferId);
  }

  /// <summary>
  /// Matches content children to items when there is no table. Objects whose key is no longer in
  /// items are recycled. The remaining objects are moved to the scroll root and then re-added to
  /// content in items order, so sibling order follows items, and items without an object get a new
  /// one. For example, with A, B and C shown and items C, A, the object for B is recycled, then C
  /// and A are appended in that order.
  /// </summary>
  void NonTableRefresh() {
    NWScrollRect table = GetComponent<NWScrollRect>();

    RectTransform scrollRoot = GetComponent<RectTransform>();
    List<string> removeKeys = items.Select((item) => {
      return NonTableItemKey(item);
    }).ToList();

    // ToDictionary copies the stale pairs so nonTableItemObjects can be modified inside the loop
    // below.
    var itemsToRemove = nonTableItemObjects
      .Where((pair) => { return !removeKeys.Contains(pair.Key); })
      .ToDictionary((pair) => pair.Key, (pair) => pair.Value);

    foreach (var pair in itemsToRemove) {
      nonTableItemObjects.Remove(pair.Key);
      var child = pair.Value;
      child.GetComponent<RectTransform>().SetParent(scrollRoot, false);
      RecycleItemObject(child);
    }

    foreach (var value in nonTableItemObjects.Values) {
      value.GetComponent<RectTransform>().SetParent(scrollRoot, false);
    }

    foreach (var item in items) {
      var key = NonTableItemKey(item);
      if (nonTableItemObjects.ContainsKey(key)) {
        // this is already showing.  Let move it for
        // reordering maybe.
        GameObject obj = nonTableItemObjects[key];
        RectTransform objRect = obj.GetComponent<RectTransform>();
        objRect.SetParent(table.content, false);
      } else {
        var newChild = CreateSetupItemObject(item);
        RectTransform childRect = newChild.GetComponent<RectTransform>();
        childRect.localPosition = Vector3.zero;
        childRect.SetParent(table.content, false);
        nonTableItemObjects.Add(key, newChild);
      }
    }

    // Marked for rebuild so layout groups on content reposition the reordered children.
    LayoutRebuilder.MarkLayoutForRebuild(table.content);
  }

  #region table data source
  /// <summary>
  /// A single section holds every item, and its only possible header is the timer header.
  /// </summary>
  public int NumberOfSections(TableRect tableRect)
  {
    return 1;
  }

  public int NumberOfItems(TableRect tableRect, int section)
  {
    return items.Count;
  }

  /// <summary>
  /// An index beyond items gives emptyRect. For example, an item whose AssetId is in containerSizes
  /// gets that size; an item without an AssetId gets the holder prefab's rect, or the 3-wide store
  /// card's rect when no holder prefab is set.
  /// </summary>
  public Rect SizeForItem(TableRect tableRect, int section, int index)
  {
    Rect size = emptyRect;
    if (index < items.Count) {
      string assetId = items[index].AssetId;
      if (!string.IsNullOrEmpty(assetId) && containerSizes.ContainsKey(assetId)) {
        size = containerSizes[assetId];
      } else if (itemHolderPrefab != null) {
        size = itemHolderPrefab.GetComponent<RectTransform>().rect;
      } else {
        size = CardManager.storeInventory3Wide.GetComponent<RectTransform>().rect;
      }
    }

    return size;
  }

  public void RecycleItem(TableRect tableRect, int section, int index, GameObject obj)
  {
    RecycleItemObject(obj);
  }

  public GameObject Item(TableRect tableRect, int section, int index)
  {
    return CreateSetupItemObject(items[index]);
  }

  /// <summary>
  /// The header is not pooled; it is only moved back to pooledPosition.
  /// </summary>
  public void RecycleHeader(TableRect tableRect, int section, GameObject obj)
  {
    obj.transform.position = pooledPosition;
  }

  public Rect SizeForHeader(TableRect tableRect, int section)
  {
    return hasActiveTimer == true ? timerHeaderSize : emptyRect;
  }

  public GameObject HeaderItem(TableRect tableRect, int section)
  {
    return hasActiveTimer == true && timerHeader != null ? timerHeader.gameObject : null;
  }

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
  #endregion

  #region restock 

  /// <summary>
  /// Inside a modal controller hierarchy the restock modal is shown without a callback; anywhere
  /// else, RefreshView runs when the modal calls back.
  /// </summary>
  public void ShowRestockUI()
  {
    IModalController[] parentControllers = GetComponentsInParent<IModalController>();
    if (parentControllers.Length > 0) {
      Singleton<StoreManager>.instance.PresentRestockModal(store);
    } else {
      Singleton<StoreManager>.instance.PresentRestockModal(store, (obj) => {
        RefreshView();
      });
    }

  }

  #endregion

  /// <summary>
  /// A store whose end time equals Util.EPOCH_START is treated as having no items; the list
  /// returned is the same one stored in items.
  /// </summary>
  public List<StoreInventoryItem> RefreshInventory()
  {
    if (store.GetEndTime() == Util.EPOCH_START) {
      items = new List<StoreInventoryItem>();
    } else {
      items = store.GetAvailableItems();
    }

    return items;
  }

  /// <summary>
  /// Includes inactive children and sets them up in ascending SetupOrder, then recomputes
  /// hasActiveTimer.
  /// </summary>
  void SetupStoreElements()
  {
    var storeElements = GetComponentsInChildren<StoreElement>(true).ToList();
    storeElements.Sort((x, y) => x.SetupOrder.CompareTo(y.SetupOrder));
    foreach (var element in storeElements) {
      element.Setup(store, assetLoader, this);  // use children instead
    }

    hasActiveTimer = StoreUtil.IsEndTimerActive(store) || StoreUtil.IsRestockTimerActive(store);
  }

  public void RefreshView()
  {
    if (isSetup == false) {
      return;
    }

    RefreshInventory();
    TableRect table = GetComponent<TableRect>();
    if (table != null) {
      table.ReloadDataAndUI();
    } else {
      NonTableRefresh();
    }

    DidRefresh(this);
  }

  #region store refreshing
  /// <summary>
  /// Arms one RefreshCR for the nearest future event: the store end when it is set and not
  /// DateTime.MaxValue, the next restock when RestockTimerMinutes is positive, and the next item
  /// boundary. Only delays above zero count. When the store end set the delay, an item boundary
  /// later than it is ignored. For example, with now at 0, end at 600 s, restock at 300 s and an
  /// item boundary at 900 s, the delay is 300 s.
  /// </summary>
  void SetupRefreshTimer()
  {
    var server = Singleton<ServerTimeManager>.instance;
    var now = server.GetUTC();

    var refreshTableOn = double.MaxValue;

    var newItemOnStoreRefresh = false;

    var storeTimerBoundary = Util.EPOCH_START;
    var storeEndTime = store.GetEndTime();
    if (storeEndTime != Util.EPOCH_START && storeEndTime != DateTime.MaxValue) {
      var diff = (storeEndTime - now).TotalSeconds;
      if (diff < refreshTableOn && diff > 0) {
        refreshTableOn = diff;
        newItemOnStoreRefresh = true;
        storeTimerBoundary = storeEndTime;
      }
    }

    if (store.RestockTimerMinutes > 0.0) {
      var refreshDate = store.GetNextRestockTime();
      var diff = (refreshDate - now).TotalSeconds;
      if (diff < refreshTableOn && diff > 0) {
        refreshTableOn = diff;
      }
    }

    var itemBoundary = store.FindNextItemEventBoundary();
    if (newItemOnStoreRefresh && itemBoundary > storeTimerBoundary) {
      itemBoundary = System.DateTime.MaxValue;
    }
    var delta = (itemBoundary - now).TotalSeconds;
    if (delta > 0 && itemBoundary != System.DateTime.MaxValue && delta < refreshTableOn) {
      refreshTableOn = delta;
    }

    // If no event applied, refreshTableOn is still double.MaxValue, which casts to float infinity,
    // so the coroutine keeps waiting indefinitely.
    if (refreshTableOn > 0) {
      StartCoroutine(RefreshCR((float)refreshTableOn));
    }
  }

  /// <summary>
  /// Counts down with unscaled time, so time scale changes do not stretch the wait. When the wait
  /// ends, an available store re-arms the timer and rebuilds its elements and view. An unavailable
  /// store rebuilds them once and fires DidEnd without re-arming the timer.
  /// </summary>
  public IEnumerator RefreshCR(float seconds)
  {
    var delay = seconds;

    while (delay > 0) {
      delay -= Time.unscaledDeltaTime;
      yield return 0;
    }

    Debug.LogFormat("Refresh Store {0}", store.StoreId);
    RefreshEmptyTexts(items.Count);
    if (StoreIsAvailable() == true) {
      SetupRefreshTimer();
      SetupStoreElements();
      RefreshView();
    } else {
      // always refresh containers inside in case they
      // have any inventory state that should be marked as
      // out of stock
      SetupStoreElements();
      RefreshView();
      DidEnd(this);
    }

    yield break;
  }
  #endregion

  #region inventory empty / closed texts
  /// <summary>
  /// The store is available only when the rank check returns Show and event info exists. A
  /// non-default phase then requires server UTC time to be before the event's end, while a default
  /// phase counts as available. A null event info makes the store unavailable.
  /// </summary>
  bool StoreIsAvailable()
  {
    var isAvailable = false;

    // the store is for the benefit of the player so
    // where should step in if the player doesn't have the rank
    // or the event has ended
    var rank = UnlockUtils.GetRankUnlock(
      store.ShowRank,
      0,
      store.HideRank);
    if (rank == RankUnlock.Show) {
      var eventInfo = UnlockUtils.GetEventInfo(store.EventIds, store.EventPhases);
      if (eventInfo != null) {
        if (eventInfo.phase != default(EventPhase)) {
          isAvailable = Singleton<ServerTimeManager>.instance.GetUTC() < eventInfo.endTime;
        } else {
          // store is ok to show during set up because it has no items in it.
          isAvailable = true;
        }
      }
    }

    return isAvailable;
  }

  /// <summary>
  /// For an available store, the closed text is hidden and the out-of-stock text is shown only when
  /// items is empty, using OutOfStockMessage when it is set. For an unavailable store, the closed
  /// text is shown and the out-of-stock text is hidden. Either text may be unassigned.
  /// </summary>
  void RefreshEmptyTexts(int itemsCount)
  {
    if (StoreIsAvailable()) {
      if (storeClosedText != null) {
        storeClosedText.gameObject.SetActive(false);
      }

      if (outOfStockText != null) {
        if (items.Count == 0) {
          if (!string.IsNullOrEmpty(store.OutOfStockMessage)) {
            outOfStockText.text = store.OutOfStockMessage;
          }
          outOfStockText.gameObject.SetActive(true);
        } else {
          outOfStockText.gameObject.SetActive(false);
        }
      }
    } else {
      if (storeClosedText != null) {
        storeClosedText.gameObject.SetActive(true);
      }

      if (outOfStockText != null) {
        outOfStockText.gameObject.SetActive(false);
      }
    }
  }
  #endregion

  #region card pools
  public ChromeCardManager CardManager {
    get {
      if (customCardPools != null) {
        return customCardPools;
      } else {
        return Singleton<ChromeManager>.instance.cards;
      }
    }
  }

  /// <summary>
  /// Creates the local manager once, copying prefabs from the shared manager. It then sets up a UI
  /// pool with 3 animators for each card kind that this store's items need, and items of the same
  /// kind repeat the same setup call.
  /// </summary>
  void SetupCardManager(GameObject poolContainer)
  {
    if (customCardPools == null) {
      customCardPools = this.GetOrAddComponent<ChromeCardManager>();
      customCardPools.SetupWithPrefabsFromCardManager(Singleton<ChromeManager>.instance.cards);
    }

    RectTransform storeViewRT = GetComponent<RectTransform>();
    foreach (var item in store.items) {
      if (item.OfferType == OfferType.Card) {
        switch (item.Card.ProductType) {
          case LootItemType.Catalyst:
            customCardPools.SetupCatalystPoolForUi(animatorCount: 3, rootRT: storeViewRT, 
              poolContainerOverride: poolContainer);
            break;
          case LootItemType.Crate:
            customCardPools.SetupCratePoolForUi(animatorCount: 3, rootRT: storeViewRT, 
              poolContainerOverride: poolContainer);
            break;
          case LootItemType.Currency:
            customCardPools.SetupCurrencyPoolForUi(animatorCount: 3, rootRT: storeViewRT, 
              poolContainerOverride: poolContainer);
            break;
          case LootItemType.Hero:
            customCardPools.SetupHeroPoolForUi(animatorCount: 3, rootRT: storeViewRT, 
              poolContainerOverride: poolContainer);
            break;
          case LootItemType.Gift:
            customCardPools.SetupGiftPoolForUi(animatorCount: 3, rootRT: storeViewRT, 
              poolContainerOverride: poolContainer);
            break;
          case LootItemType.Relic:
            customCardPools.SetupRelicPoolForUi(animatorCount: 3, rootRT: storeViewRT, 
              poolContainerOverride: poolContainer);
            break;
          case LootItemType.Scroll:
            customCardPools.SetupScrollPoolForUi(animatorCount: 3, rootRT: storeViewRT, 
              poolContainerOverride: poolContainer);
            break;
          case LootItemType.Nothing:
          default:
            break;
        }
      } else if (item.OfferType == OfferType.Gacha) {
        customCardPools.SetupGachaMediumPoolForUi(animatorCount: 3, rootRT: storeViewRT, 
          poolContainerOverride: poolContainer);
        customCardPools.SetupGachaLargePoolForUi(animatorCount: 3, rootRT: storeViewRT, 
          poolContainerOverride: poolContainer);
      } else if (item.OfferType == OfferType.Gem || item.OfferType == OfferType.GemPass) {
        customCardPools.SetupCurrencyPoolForUi(animatorCount: 3, rootRT: storeViewRT, 
          poolContainerOverride: poolContainer);
      } else if (item.OfferType == OfferType.InboxCampaign) {
        customCardPools.SetupStoreItemPackPoolForUi(animatorCount: 3, rootRT: storeViewRT, 
          poolContainerOverride: poolContainer);
      } else if (item.OfferType == OfferType.Subscription) {
        // these is no chrome card for sub...yet
      } else {
        Debug.LogWarningFormat("Deprecated StoreInventory Item Type {0} ({1})", item.OfferType, item.OfferId);
      }
    }

    // Items without an AssetId fall back to 3-wide cards only when no holder prefab is set, so the
    // large pool is created only in that case.
    if (itemHolderPrefab == null) {
      var largeCardRequired = store.items
        .Where((item) => { return string.IsNullOrEmpty(item.AssetId); })
        .ToList().Count;
      if (largeCardRequired > 0) {
        customCardPools.SetupStoreInventory3WideLargePoolForUi(animatorCount: 3, rootRT: storeViewRT,
          poolContainerOverride: poolContainer);
      }
    }
  }
  #endregion
}
