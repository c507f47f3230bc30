/*
 * Drives a scrolling team-management screen built as a three-section table: one team carousel
 * item, a grid of the player's heroes with power footers, and one store offer item, each with its
 * own header. The table calls the data-source methods for counts, sizes and objects. The setup
 * coroutines first prefetch store assets, then measure everything, build the filtered hero list
 * and reload the table after one frame. The sort spec is shared with the scene model so a chosen
 * sort can outlive a visit to hero details, and the scroll position and selected team page are
 * saved when the screen animates away. Team and relic taps push detail or equip scenes, while
 * sort, rename and edit actions open modals whose results feed back into the table.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using Random = UnityEngine.Random;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using System;
using System.Collections;
using System.Collections.Generic;
using DORTATIA.Protocol;
using Hero = DORTATIA.Profile.Hero;
using Relic = DORTATIA.Profile.Relic;

// Interfaces must be implemented on the Scene with TableRect
public class TeamManagementController : SceneController<TeamManagementSceneModel>,
                                        ITableDataSource,
                                        ITableDataSourceAdditions
{
  // Constants
  private const float bottomPadding = 18f;
  /// <summary>
  /// Negative, so it is both the table's item spacing and a widening term in SetupLayout's card
  /// width: tableWidth / 3 - (-7 / 2) adds 3.5 to each card, e.g. a 600-wide table gives 203.5-wide
  /// cards.
  /// </summary>
  private const float cellSpacing = -7f;
  
  /// <summary>
  /// Returned by SpacingForSection only for the hero list section; the team and gacha sections get
  /// 0.
  /// </summary>
  private const float sectionSpacing = 10f;
  /// <summary>
  /// Filled with the player's current hero count and MaxHeroes in RefreshHeroSectionHeaderText.
  /// </summary>
  private static readonly LocalizedString HERO_SECTION_HEADER_TITLE_FORMAT = LocalizedString.Create("HERO_SECTION_HEADER_TITLE_FORMAT", "YOUR HEROES ({0}/{1})");
  private static readonly LocalizedString GACHA_HEADER_TITLE = LocalizedString.Create("GACHA_HEADER_TITLE", "NEED MORE HEROES?");
  /// <summary>
  /// Column count of the hero grid; used for card width, pool optimisation and grouping rows in
  /// heroData.
  /// </summary>
  private const int ITEMS_PER_ROW = 3;

  // Analytics
  private int analyticsTeamPageIndex = -1;

  // Inspector References
  // Top Band
  public TableRect tableRect; // it's a field as a convenience to make reading easier

  // Generic Prefab Container for instantiating generic prefabs into
  public GameObject prefabContainer;

  // Team Section
  public GameObject teamSectionHeader;
  public GameObject teamSectionNameRoot;
  public GameObject pencilButton;
  public GameObject infoButton;
  /// <summary>
  /// Found under teamSectionNameRoot in SetupTeams; rewritten when the team page changes and after
  /// a rename.
  /// </summary>
  private TextMeshProUGUI teamNameText;
  /// <summary>
  /// Captured from the header's RectTransform in SetupHeaders and returned by SizeForHeader.
  /// </summary>
  private Rect teamSectionHeaderSize;

  /// <summary>
  /// A single persistent object returned as the team section's only item; recycling parks it rather
  /// than destroying it.
  /// </summary>
  public GameObject teamItem;
  /// <summary>
  /// Taken from teamItem in SetupTeams; its paging indicator's selected page is the team index
  /// every tap handler uses.
  /// </summary>
  private ScrollableTeamView teamView;
  private Rect teamItemSize;

  // Hero Section
  public DarkenButton sortFilterButton;
  public ToggleImage sortButtonToggle;
  public DarkenButton increaseHeroCapacityButton;
  public GameObject cardsSectionHeader;
  /// <summary>
  /// The player's full hero list; heroSorter is built from it and filteredHeroes derives from that
  /// sorter.
  /// </summary>
  private List<Hero> allHeroes;
  /// <summary>
  /// Output of heroSorter; an empty list switches the hero section's footer to the "no heroes"
  /// label.
  /// </summary>
  private List<Hero> filteredHeroes;
  /// <summary>
  /// After SetupLayout this same instance is stored in model.heroSortSpec, so edits through either
  /// reference are shared.
  /// </summary>
  private CardFilterSpec heroSorter;
  private Rect cardsSectionHeaderSize;

  public TextMeshProUGUI noHeroesFromFilterPrefab;
  /// <summary>
  /// Instance of noHeroesFromFilterPrefab created in SetupLayout and used as the hero section
  /// footer when the filter matches nothing.
  /// </summary>
  private TextMeshProUGUI noHeroesFromFilter;
  /// <summary>
  /// Set only after SetupLayout yields a frame, from the label's preferredHeight, so the text
  /// layout is measured first.
  /// </summary>
  private Rect noHeroesFromFilterSize;

  /// <summary>
  /// Flattens filteredHeroes into entries keyed Card or Footer; NumberOfItems counts these entries,
  /// Item and HeroTapped index into them, and SizeForIndex gives each entry's rect.
  /// </summary>
  private TableRectCardItemDataSource<Hero> heroData = new TableRectCardItemDataSource<Hero>();

  /// <summary>
  /// Shared hero-card pool from ChromeManager; its pooledObjectPosition also serves as the parking
  /// spot for headers and the team and gacha items.
  /// </summary>
  private ObjectPool cardObjectPool;
  private HeroCard heroCardPrefab;

  /// <summary>
  /// Created in SetupLayout with 3 initial footers under mainPanel.
  /// </summary>
  private ObjectPool cardFooterObjectPool;
  public GameObject cardFooterPrefab;

  // Gacha Section
  public GameObject gachaSectionHeader;
  private Rect gachaSectionHeaderSize;
  public GameObject gachaItem;
  private Rect gachaItemSize;
  /// <summary>
  /// Instantiated by SetupTutorial over the leader or best-card slot of the first team card view.
  /// </summary>
  public GameObject slotHighlightPrefab;
  /// <summary>
  /// Shown inside the edit-team modal and wired up by ConfigureTeamEditOptionModal.
  /// </summary>
  public GameObject teamEditChoicePrefab;
  /// <summary>
  /// Chosen in SetupAssetDependencies and read again in SetupLayout, so the prefetched store and
  /// the displayed store are the same.
  /// </summary>
  private string offerSectionStoreId = "main_menu";

  // Index that determines a division between sections
  float ITableDataSourceAdditions.SpacingForSection(TableRect tableRect, int section)
  {
    // Only the hero list gets extra spacing before it; the other sections return 0.
    return ((int)Section.HeroList == section) ? sectionSpacing : 0f;
  }

  // How many sections are there?
  int ITableDataSource.NumberOfSections(TableRect tableRect)
  {
    // _Length is the last enum value, so it equals the count of real sections (3).
    return (int)Section._Length;
  }

  // How many items are there in each section?
  int ITableDataSource.NumberOfItems(TableRect tableRect, int section)
  {
    // The team and gacha sections always hold exactly one item; unknown sections report 0.
    var numItems = 0;

    switch (section)
    {
      case (int)Section.TeamList:
        numItems = 1;
        break;

      case (int)Section.HeroList:
        // Counts card and footer entries together, so it is larger than the number of filtered
        // heroes.
        numItems = heroData.items.Count;
        break;

      case (int)Section.GachaList:
        numItems = 1;
        break;

      default:
        break;
    }

    return numItems;
  }

  // What's the size of those items?
  Rect ITableDataSource.SizeForItem(TableRect tableRect, int section, int index)
  {
    // Unknown sections fall back to emptyRect.
    var rect = emptyRect;
    switch (section)
    {
      case (int)Section.TeamList:
        rect = teamItemSize;
        break;

      case (int)Section.HeroList:
        // Card and footer entries get the different sizes set through SetCardSize and
        // SetFooterSize in SetupLayout.
        rect = heroData.SizeForIndex(index);
        break;

      case (int)Section.GachaList:
        rect = gachaItemSize;
        break;

      default:
        break;
    }

    return rect;
  }

  // What happens when an item is recycled?
  void ITableDataSource.RecycleItem(TableRect tableRect, int section, int index, GameObject obj)
  {
    switch (section)
    {
      case (int)Section.TeamList:
        // The team item is reused, not destroyed: the view is put in its offscreen mode and
        // parked, and Item switches it back with OptimizeForOnscreen.
        teamView.OptimizeForOffscreen();
        teamItem.transform.position = cardObjectPool.pooledObjectPosition;
        break;

      case (int)Section.HeroList:
        // Hero list objects are either cards or footers; a card's button is reset and disabled
        // while pooled, and Item re-enables it and re-binds it to the new index.
        var heroCard = obj.GetComponent<HeroCard>();
        if (heroCard != null)
        {
          heroCard.Button.Reset();
          heroCard.Button.enabled = false;
          heroCard.Destroy();
        }
        else
        {
          // Objects without a HeroCard go back through PoolableObject.Destroy when they have that
          // component, otherwise they are destroyed outright.
          var po = obj.GetComponent<PoolableObject>();
          if (po != null)
          {
            po.Destroy();
          }
          else
          {
            Destroy(obj);
          }
        }
        break;

      case (int)Section.GachaList:
        // Like the team item, the gacha item is a single reused object that is only moved to the
        // parking position.
        gachaItem.transform.position = cardObjectPool.pooledObjectPosition;
        break;

      default:
        break;
    }
  }

  // Give me item at index X and section Y
  GameObject ITableDataSource.Item(TableRect tableRect, int section, int index)
  {
    GameObject item = null;
    switch (section)
    {
      case (int)Section.TeamList:
        // Returns the same team object on every call, after taking it out of its offscreen mode.
        teamView.OptimizeForOnscreen();
        item = teamItem;
        break;
      case (int)Section.HeroList:
        // The entry's key picks a card or a footer, and its value is the hero in both cases.
        var keyValuePair = heroData.items[index];
        if (keyValuePair.Key == TableRectCardItemDataType.Card)
        {
          var hero = keyValuePair.Value;
          item = cardObjectPool.SpawnObject();
          var heroCard = item.GetComponent<HeroCard>();

          // Button
          var button = heroCard.Button;
          button.enabled = true;
          // The closure captures the table entry index, not a hero; HeroTapped resolves the hero
          // through heroData.items.
          button.Setup(delegate(object paramObj)
          {
            HeroTapped(index);
          });

          // Show Badge
          var cardNewBadges = heroCard.GetComponentsInChildren<HeroCardNewBadge>(true);
          // Passing true finds inactive badge objects too, so every badge child is active before
          // the card's Setup runs.
          foreach (var cardNewBadge in cardNewBadges)
          {
            cardNewBadge.gameObject.SetActive(true);
          }

          // Update with data
          heroCard.Setup(hero, heroCard);

        }
        else if (keyValuePair.Key == TableRectCardItemDataType.Footer)
        {
          // A footer shows the power of its entry's hero, written into every text field it
          // contains, including inactive ones.
          var hero = keyValuePair.Value;
          item = cardFooterObjectPool.SpawnObject();
          var textFields = item.GetComponentsInChildren<TextMeshProUGUI>(true);

          foreach (var textField in textFields)
          {
            textField.text = Util.Format(LocalizedCardStrings.POWER_FORMAT, hero.Power);
          }
        }
        break;
      case (int)Section.GachaList:
        item = gachaItem;
        break;
      default:
        break;
    }

    return item;
  }

  // What happens when a header is recycled?
  void ITableDataSource.RecycleHeader(TableRect tableRect, int section, GameObject obj)
  {
    // Headers are parked and deactivated, the same state SetupHeaders and SetupGachaOfferUI leave
    // them in.
    obj.transform.position = cardObjectPool.pooledObjectPosition;
    obj.SetActive(false);
  }

  // How big is the header?
  Rect ITableDataSource.SizeForHeader(TableRect tableRect, int section)
  {
    var rect = emptyRect;
    switch (section)
    {
      case (int)Section.TeamList:
        rect = teamSectionHeaderSize;
        break;
      case (int)Section.HeroList:
        rect = cardsSectionHeaderSize;
        break;
      case (int)Section.GachaList:
        rect = gachaSectionHeaderSize;
        break;
      default:
        break;
    }

    return rect;
  }

  // Give me header at section Y
  GameObject ITableDataSource.HeaderItem(TableRect tableRect, int section)
  {
    GameObject item = null;
    switch (section)
    {
      case (int)Section.TeamList:
        item = teamSectionHeader;
        break;
      case (int)Section.HeroList:
        item = cardsSectionHeader;
        break;
      case (int)Section.GachaList:
        item = gachaSectionHeader;
        break;
      default:
        break;
    }
    
    return item;
  }

  // What happens when a footer is recycled?
  void ITableDataSource.RecycleFooter(TableRect tableRect, int section, GameObject obj)
  {
    // Footers are only moved to the parking position; they are not deactivated.
    obj.transform.position = cardObjectPool.pooledObjectPosition;
  }

  // How big is the footer?
  Rect ITableDataSource.SizeForFooter(TableRect tableRect, int section)
  {
    var rect = emptyRect;
    switch (section)
    {
      case (int)Section.HeroList:
        // A footer exists only for the hero list and only when nothing passes the filter, e.g.
        // Count 0 gives noHeroesFromFilterSize while Count 5 gives emptyRect.
        rect = (filteredHeroes.Count > 0) ? emptyRect : noHeroesFromFilterSize;
        break;
      default:
        break;
    }

    return rect;
  }

  // Give me the footer at section Y
  GameObject ITableDataSource.FooterItem(TableRect tableRect, int section)
  {
    GameObject item = null;
    switch (section)
    {
      case (int)Section.HeroList:
        // Must use the same condition as SizeForFooter so a footer object is returned exactly when
        // a footer size is.
        item = (filteredHeroes.Count > 0) ? null : noHeroesFromFilter.gameObject;
        break;
      default:
        break;
    }

    return item;
  }

  // Block until any required assets are loaded into the asset loader
  public override IEnumerator SetupAssetDependencies()
  {
    // While the tutorial is in the "gacha_1_open" state the tutorial store is shown; otherwise it
    // is the main menu store.
    if (Singleton<TutorialManager>.instance.IsTutorialState("gacha_1_open"))
    {
      offerSectionStoreId = "tutorial";
    }
    else
    {
      offerSectionStoreId = "main_menu";
    }
    var offerSectionStore = ConfigManager.Data.Stores[offerSectionStoreId];

    var storeView = gachaItem.GetComponentInChildren<StoreView>();
    // Prefetch is started through the scene's assetLoader; this coroutine ends at once and does
    // not wait on it.
    storeView.PrefetchAssets(offerSectionStore, assetLoader);
    yield break;
  }

  // Any initialize of the layout of the scene goes here
  public override IEnumerator SetupLayout()
  {
    // Music
    Singleton<AudioManager>.instance.PlayNonBattleMusic(false);

    // Chrome
    Singleton<ChromeManager>.instance.SetToTeamSegmentedBar(model.NavigationBarContext, ChromeManager.TeamSegmentedBar.Team);

    // Buttons
    sortFilterButton.Setup(OnSortButtonClicked);
    // Shows or hides the capacity button depending on the player's HeroMaxUpgrade amount.
    RefreshHeroMaxIncreaseButton();

    // AllocateCardMeshPool
    Singleton<ChromeManager>.instance.cards.OptimizeAllPoolsForUI(ITEMS_PER_ROW, mainPanel);
    // The pool is fetched after OptimizeAllPoolsForUI; ControllerDidDisappear undoes that with
    // ResetOptimizeAllPoolsForUI.
    cardObjectPool = Singleton<ChromeManager>.instance.cards.heroCardObjectPool;
    var tableWidth = tableRect.GetComponent<RectTransform>().GetWidth(); 
    // Example: width 600 gives 600 / 3 + 3.5 = 203.5 wide, and 203.5 / 0.785 ≈ 259.2 high.
    var cardWidth = tableWidth / ITEMS_PER_ROW - cellSpacing / 2;
    var cardHeight = cardWidth / 0.785f;
    var cardSize = new Rect(0f, 0f, cardWidth, cardHeight);

    cardFooterObjectPool = new ObjectPool(cardFooterPrefab, 3, mainPanel.gameObject);
    cardFooterObjectPool.OptimizeForUi(false, false, ITEMS_PER_ROW, mainPanel);
    var cardFooterRect = cardFooterPrefab.GetComponent<RectTransform>().rect;
    // Footers keep the prefab's aspect ratio at card width, e.g. a 200x40 prefab (ratio 5) at
    // width 203.5 becomes 40.7 high.
    var cardFooterRatio = cardFooterRect.width / cardFooterRect.height;
    var cardFooterWidth = cardWidth;
    var cardFooterHeight = cardFooterWidth / cardFooterRatio;
    var cardFooterSize = new Rect(0f, 0f, cardFooterWidth, cardFooterHeight);

    // Parented into the table content without keeping world position, then parked until FooterItem
    // hands it out.
    noHeroesFromFilter = Instantiate(noHeroesFromFilterPrefab);
    noHeroesFromFilter.transform.SetParent(tableRect.content, false);
    noHeroesFromFilter.transform.position = cardFooterObjectPool.pooledObjectPosition;

    // Heroes
    allHeroes = ProfileManager.Player.HeroesList;
    // Defaults are power descending, and obtain date is added to the sort types offered.
    heroSorter = CardFilterSpec.SpecForHeroes(allHeroes);
    // Cards With Post Sort Filters
    heroSorter.sortTypes.Add(CardFilterSpec.SortType.ObtainDate);
    heroSorter.SetSortType(CardFilterSpec.SortType.Power);
    heroSorter.SetSortOrder(CardFilterSpec.SortOrder.Descending);

    // restore filter sate or default to the last sort spec maintained by model
    if (model.heroSortSpec == null)
    {
      // On a first visit this sorter becomes the shared spec; otherwise the saved settings are
      // copied into the new sorter, which then replaces the old spec, so the model always refers
      // to the sorter filtering this screen.
      model.heroSortSpec = heroSorter;
    }
    else
    {
      heroSorter.CopySettings(model.heroSortSpec);
      model.heroSortSpec = heroSorter;
    }
    // Must run before heroData.Setup, which reads filteredHeroes.
    ResortHeroes();
    UpdateSortIcon();
    heroData.Setup(filteredHeroes, ITEMS_PER_ROW);
    heroData.SetCardSize(cardSize);
    heroData.SetFooterSize(cardFooterSize);

    // Setup Table
    tableRect.dataSource = this;
    tableRect.dataSourceAdditions = this;
    tableRect.bottomMargin = bottomPadding;
    tableRect.itemSpacing = cellSpacing;
    tableRect.stickyHeaders = true;

    // Setup Headers
    SetupHeaders();

    // Setup Teams
    SetupTeams();

    // Setup gacha offer
    DORTATIA.Config.Store offerSectionStore = ConfigManager.Data.Stores[offerSectionStoreId];
    // Uses the same store id that SetupAssetDependencies prefetched.
    SetupGachaOfferUI(offerSectionStore);

    // Yield for a frame so the layout resizes
    yield return null;

    // Update sizes
    noHeroesFromFilterSize = new Rect(0f, 0f, tableWidth, noHeroesFromFilter.preferredHeight);

    // Analytics
    analyticsTeamPageIndex = Singleton<UIPreferences>.instance.DefaultTeamIndex;

    // Reload with finalized data
    tableRect.ReloadData();
    // The saved scroll position is applied after ReloadData and before ReloadUI so the first
    // visible rows match it.
    tableRect.verticalNormalizedPosition = model.verticalNormalizedPosition;
    tableRect.ReloadUI(false);
    // Started as its own coroutine so this layout coroutine does not wait on the tutorial's
    // polling loop.
    StartCoroutine(SetupTutorial());

    yield return null;
  }

  // Show tutorial
  public override IEnumerator SetupTutorial()
  {
    // Depending on the tutorial state, a highlight is placed over the first team view's leader
    // slot or best-card slot; otherwise the tab bar tutorials are set up.
    if (Singleton<TutorialManager>.instance.IsTutorialState("gacha_2_leader"))
    {
      // Highlight team leader slot
      var teamViews = teamView.GetComponentsInChildren<TeamHeroCardView>(true);
      var leadercardtx = teamViews[0].leaderCardRoot;
      var highlight = Instantiate(slotHighlightPrefab);
      highlight.transform.SetParent(leadercardtx, false);
      highlight.transform.SetAsLastSibling();
      var highlightCanvases = highlight.GetComponentsInChildren<Canvas>();
      foreach (var canvas in highlightCanvases)
      {
        // Override sorting lets each highlight canvas use its own sorting order instead of
        // inheriting its parent's.
        canvas.overrideSorting = true;
      }
    }
    else if (Singleton<TutorialManager>.instance.IsTutorialState("herodetails_2_highlight"))
    {
      var teamViews = teamView.GetComponentsInChildren<TeamHeroCardView>(true);
      var bestcardtx = teamViews[0].bestCardRoot;
      // Only the best-card slot is null-checked; the leader branch uses its root directly.
      if (bestcardtx != null)
      {

        // Highlight best card slot
        var highlight = Instantiate(slotHighlightPrefab);
        highlight.transform.SetParent(bestcardtx, false);
        highlight.transform.SetAsLastSibling();
        var highlightCanvases = highlight.GetComponentsInChildren<Canvas>();
        foreach (var canvas in highlightCanvases)
        {
          canvas.overrideSorting = true;
        }
      }
    }
    else
    {
      // Assign Refresh Tutorial
      Singleton<ChromeManager>.instance.chrome.tabBar.SetupTabTutorials();
    }

    // Polls once per frame until scene interaction is enabled, then activates the tutorial
    // instances.
    while (!(Singleton<DORTATIA.SceneManager>.instance.interactionEnabled))
    {
      yield return 0;
    }
    Singleton<TutorialManager>.instance.ActivateInstances();
    yield break;
  }

  // Sync the teams with the server before leaving
  public override IEnumerator ControllerWillDisappear()
  {
    // A null response means nothing to wait for; otherwise the transition waits frame by frame
    // until the response is done.
    var response = Singleton<TeamUtil>.instance.SyncServerIfNeeded();
    if (response != null)
    {
      while (!response.done)
        yield return null;
    }
  }

  // Etc
  public override IEnumerator ModalWillDisappear(IModalController modal)
  {
    // Closing the hero-max modal may change capacity, so the count header and capacity button are
    // refreshed.
    if (modal.GetName().Equals(HeroMaxModalController.controllerName))
    {
      RefreshHeroSectionHeaderText();
      RefreshHeroMaxIncreaseButton();
    }
    else if (modal.sceneModel.scene == Scene.GenericPrefabModal)
    {
      // Refresh team view if the modal was a Generic Prefab Modal
      var teams = Singleton<TeamUtil>.instance.teamList;
      // Generic prefab modals include the edit-team choice (unequip or rename), so the team view
      // is rebuilt on the page that is currently selected.
      teamView.SetupWithTeams(
        teams,
        ProfileManager.Player,
        null,
        null, 
        null, 
        true,
        teamView.PagingIndicator.selectedPage);
    }
    yield break;
  }

  public override IEnumerator AnimateControllerDisappear(Transition transition)
  {
    // The sort spec resets on leaving unless HeroTapped set the keep flag; the flag is consumed
    // here so it applies to one departure only.
    if (!model.keepHeroSortSpecOnDismiss)
    {
      model.heroSortSpec.ResetToDefaults();
    } 
    else
    {
      model.keepHeroSortSpecOnDismiss = false;
    }

    // Saves the team page and a scroll position clamped to 0–1; SetupTeams and SetupLayout read
    // them back on the next visit.
    Singleton<UIPreferences>.instance.DefaultTeamIndex = teamView.PagingIndicator.selectedPage;
    model.verticalNormalizedPosition = Mathf.Clamp(tableRect.verticalNormalizedPosition, 0f, 1f);

    // Removes the exact subscriptions added in SetupTeams.
    teamView.PagingIndicator.Observers -= OnPagingIndicatorUpdated;
    teamView.heroCardPressed.RemoveListener(OnTeamHeroCardPressed);
    teamView.relicCardPressed.RemoveListener(OnTeamRelicCardPressed);

    yield break;
  }

  public override void ControllerDidDisappear()
  {
    // Table updates are switched off before the children are recycled; then the team view is
    // recycled and the pool optimisation is undone.
    tableRect.skipUpdateTableRect = true;
    tableRect.RecycleChildren(true);
    teamView.Recycle();
    Singleton<ChromeManager>.instance.cards.ResetOptimizeAllPoolsForUI();
  }

  // Handle the back button
  public override void BackButtonCallback()
  {
    // Quit on root scene
    Application.Quit();
  }

  private void OnSortButtonClicked(object param)
  {
    // The modal gets a copy, so the live spec changes only when OnHeroSortSpecUpdated copies the
    // result back.
    var modalModel = new CardFilterModalModel
                     {
                       filterCallback = OnHeroSortSpecUpdated, 
                       filterSpec = model.heroSortSpec.Copy(), 
                       title = CardFilterModalController.SORT_HEROES
                     };
    modalModel.AnalyticsLogNavigateButtonPress(model.scene, model.analyticsDetails);
    Singleton<ModalManager>.instance.PushModal(modalModel);
  }

  private void OnHeroSortSpecUpdated(CardFilterSpec spec)
  {
    // The scroll position is saved and the old children recycled before the data changes; the list
    // is then re-filtered and rebuilt and the scroll position restored.
    model.verticalNormalizedPosition = tableRect.verticalNormalizedPosition;
    tableRect.RecycleChildren(true);
    heroSorter.CopySettings(spec);
    ResortHeroes();
    heroData.Setup(filteredHeroes, ITEMS_PER_ROW);
    tableRect.ReloadData();
    tableRect.verticalNormalizedPosition = model.verticalNormalizedPosition;
    tableRect.ReloadUI(false);
    UpdateSortIcon();
  }

  private void OnHeroMaxIncreaseButtonClicked(object param)
  {
    var modalModel = new HeroMaxModel();
    modalModel.reason = HeroMaxModel.Reason.IncreaseCapacity;
    modalModel.AnalyticsLogNavigateButtonPress(Scene.TeamManagement, model.analyticsDetails);
    Singleton<ModalManager>.instance.PushModal(modalModel);
  }

  private void RefreshHeroMaxIncreaseButton()
  {
    // The button shows only when the player has more than 0 capacity upgrades available.
    var enabled = ProfileManager.Player.HeroMaxUpgrade.Amount > 0;
    if (enabled)
    {
      increaseHeroCapacityButton.gameObject.SetActive(true);
      increaseHeroCapacityButton.Setup(OnHeroMaxIncreaseButtonClicked);
    }
    else
    {
      increaseHeroCapacityButton.gameObject.SetActive(false);
    }
  }

  private void OnEditTeamPressed(object param)
  {
    // The team edited is the one on the currently selected carousel page.
    int pageIndex = teamView.PagingIndicator.selectedPage;
    var team = Singleton<TeamUtil>.instance.teamList[pageIndex];

    var modalModel = new GenericPrefabModel("ChooseTeamEditOption");
    modalModel.title = LocalizedCardStrings.EDIT_TEAM;
    modalModel.prefab = teamEditChoicePrefab;
    modalModel.userInfo = team;

    // The modal hands userInfo (the team) to ConfigureTeamEditOptionModal together with the
    // instantiated prefab.
    modalModel.configureCB = ConfigureTeamEditOptionModal;

    modalModel.middlePaddingHeightMinimum = 0f;
    modalModel.middlePaddingHeightPreferred = 0f;
    modalModel.bottomPaddingHeightMinimum = 0f;
    modalModel.bottomPaddingHeightPreferred = 0f;
    modalModel.closeButtonOverrideCanvas = true;
    modalModel.closeButtonSortingOrder = 1;

    Singleton<ModalManager>.instance.PushModal(modalModel);
  }

  private void ConfigureTeamEditOptionModal(GameObject obj, object userInfo)
  {
    // userInfo is the Team set in OnEditTeamPressed; it is bound to both the unequip and rename
    // buttons.
    var currTeam = userInfo as Team;
    var teamEditChoiceView = obj.GetComponent<TeamEditChoiceView>();
    teamEditChoiceView.unequipButton.Setup(UnequipTeam, currTeam);
    teamEditChoiceView.renameButton.Setup(EditName, currTeam);
  }

  private void UnequipTeam(object param)
  {
    var team = param as Team;
    // After the modal pops, ModalWillDisappear sees a generic prefab modal and rebuilds the team
    // view to show the change.
    Singleton<TeamUtil>.instance.UnequipAll(team.TeamIndex);
    Singleton<ModalManager>.instance.PopModal();
  }

  private void EditName(object param)
  {
    IModalController currentModalController = Singleton<ModalManager>.instance.modalController;
    currentModalController.sceneModel.removeFromStack = true;
    var team = param as Team;
    var inputFieldModal = new InputFieldModalModel();
    inputFieldModal.headerText = LocalizedCardStrings.TEAM_RENAME_HEADER;
    inputFieldModal.placeholderText = LocalizedCardStrings.TEAM_RENAME_PLACEHOLDER;
    inputFieldModal.defaultInputFieldText = team.Display;
    inputFieldModal.characterLimit = ConfigManager.Data.Settings.PlayerDisplayMaxLength;
    // Input must be 1 character or more, and no longer than the configured player display length.
    inputFieldModal.minimumCharacters = 1;
    inputFieldModal.cancelAction = delegate()
                                   {
                                     Singleton<ModalManager>.instance.PopModal();
                                   };
    inputFieldModal.okAction = delegate()
                               {
                                 // The text is read from the modal that is currently on top; if it
                                 // has no SingleInputFieldModalController, nothing is saved but
                                 // the modal still pops.
                                 UnityEngine.GameObject contextObj = Singleton<ModalManager>.instance.modalController.gameObject;
                                 var singleInputFieldModal = contextObj.GetComponent<SingleInputFieldModalController>();
                                 if (singleInputFieldModal != null)
                                 {
                                   Singleton<TeamUtil>.instance.SetTeamDisplay(team.TeamIndex, singleInputFieldModal.inputField.text);
                                   // The label shows the name in upper case, and empty input
                                   // leaves an empty label.
                                   teamNameText.text = !string.IsNullOrEmpty(singleInputFieldModal.inputField.text) ? singleInputFieldModal.inputField.text.ToUpper() : string.Empty;
                                 }
                                 Singleton<ModalManager>.instance.PopModal(); // closes the input field modal
                               };
    Singleton<ModalManager>.instance.PushModal(inputFieldModal);
  }

  private void TeamInfoPressed(object param)
  {
    int pageIndex = teamView.PagingIndicator.selectedPage;
    var team = Singleton<TeamUtil>.instance.teamList[pageIndex];
    // Opens the team intel scene for the selected team with the scrolls section hidden.
    var model = new BattleTeamIntelSceneModel {
                   player = ProfileManager.Player,
                   team = team,
                   showScrollsSection = false
                 };
    Singleton<DORTATIA.SceneManager>.instance.PushScene(model, false);
  }

  private void SetupTeams()
  {
    var teams = Singleton<TeamUtil>.instance.teamList;
    // The team item's own rect becomes its table size.
    teamItemSize = teamItem.GetComponent<RectTransform>().rect;

    teamNameText = teamSectionNameRoot.GetComponentInChildren<TextMeshProUGUI>();
    teamSectionNameRoot.GetOrAddComponent<DarkenButton>().Setup(OnEditTeamPressed);
    pencilButton.GetOrAddComponent<DarkenButton>().Setup(OnEditTeamPressed);
    infoButton.GetOrAddComponent<DarkenButton>().Setup(TeamInfoPressed);

    // Takes the first ScrollableTeamView under teamItem, including inactive ones, and opens it on
    // the saved default page.
    teamView = teamItem.GetComponentsInChildren<ScrollableTeamView>(true)[0];
    teamView.SetupWithTeams(teams,
                            ProfileManager.Player,
                            null, 
                            null, 
                            null, 
                            true,
                            Singleton<UIPreferences>.instance.DefaultTeamIndex);
    teamView.PagingIndicator.Observers += OnPagingIndicatorUpdated;
    teamView.heroCardPressed.AddListener(OnTeamHeroCardPressed);
    teamView.relicCardPressed.AddListener(OnTeamRelicCardPressed);
    // Parked until the table asks for the team section's item.
    teamItem.transform.position = cardObjectPool.pooledObjectPosition;
  }

  private void SetupHeaders()
  {
    // Team
    teamSectionHeaderSize = teamSectionHeader.GetComponent<RectTransform>().rect;
    teamSectionHeader.transform.position = cardObjectPool.pooledObjectPosition;
    teamSectionHeader.SetActive(false);

    // Hero
    var headerTx = cardsSectionHeader.transform as RectTransform;
    var buttonTx = sortFilterButton.transform as RectTransform;
    // Height is the larger of the header and the sort button, e.g. header 60 and button 72 give
    // 72.
    cardsSectionHeaderSize = new Rect(0f, 0f, headerTx.GetWidth(), Mathf.Max(headerTx.GetHeight(), buttonTx.GetHeight()));
    cardsSectionHeader.transform.position = cardObjectPool.pooledObjectPosition;
    cardsSectionHeader.SetActive(false);
    RefreshHeroSectionHeaderText();
  }

  private void SetupGachaOfferUI(Store store)
  {
    var textField = gachaSectionHeader.GetComponentInChildren<TextMeshProUGUI>();
    textField.text = GACHA_HEADER_TITLE;
    var storeView = gachaItem.GetComponentInChildren<StoreView>();
    storeView.Setup(store, assetLoader, this);
    var rectTransform = gachaItem.GetComponent<RectTransform>();
    gachaItemSize = rectTransform.rect;

    var headerRectTransform = gachaSectionHeader.GetComponent<RectTransform>();
    gachaSectionHeaderSize = headerRectTransform.rect;

    gachaSectionHeader.SetActive(false);
    gachaItem.transform.position = cardObjectPool.pooledObjectPosition;
  }

  // Update Fields
  private void RefreshHeroSectionHeaderText()
  {
    var textField = cardsSectionHeader.GetComponentInChildren<TextMeshProUGUI>(true);
    // Example: 12 heroes with MaxHeroes 50 gives "YOUR HEROES (12/50)" with the default text.
    textField.text = Util.Format(HERO_SECTION_HEADER_TITLE_FORMAT, ProfileManager.Player.Heroes.Count, ProfileManager.Player.Stats.MaxHeroes);
  }

  // When a Hero is Tapped
  private void HeroTapped(int heroIndex)
  {
    // heroIndex is a table entry index, so the hero is found again in filteredHeroes to get its
    // place in the array the details scene pages through.
    int teamIndex = teamView.PagingIndicator.selectedPage;
    var teamItem = heroData.items[heroIndex];
    var sortedHeroesArray = filteredHeroes.ToArray();
    var heroSelectedIndex = sortedHeroesArray.IndexOf(teamItem.Value);

    var sceneModel = new HeroDetailsSceneModel {
                       teamIndex = teamIndex,
                       buttonLayout = HeroDetailsSceneModel.DefaultButtonLayout() | HeroDetailsButtonLayout.Sell,
                       heroes = sortedHeroesArray,
                       heroIndex = heroSelectedIndex,
                       disallowEquippedSell = true
                     };
    // Keeps the sort spec when this screen later disappears for the details scene.
    model.keepHeroSortSpecOnDismiss = true;
    Singleton<DORTATIA.SceneManager>.instance.PushScene(sceneModel, false);
  }

  // When Team Hero Card is Pressed
  private void OnTeamHeroCardPressed(string heroId, int buttonIndex)
  {
    int teamIndex = teamView.PagingIndicator.selectedPage;

    // Card not equipped
    if (heroId == null)
    {
      // Push add hero controller with team index of item at index
      Singleton<Analytics>.instance.NavigationButtonPress(
        model.scene.ToString(),
        String.Format("TeamViewTap|{0}", buttonIndex),
        Scene.TeamAddHeroSelection.ToString(),
        string.Empty);
      // An empty slot opens hero selection for that team and slot index.
      var addModel = TeamAddHeroSelectionSceneModel.ModelForTeamHeroEquip(teamIndex, buttonIndex);
      Singleton<DORTATIA.SceneManager>.instance.PushScene(addModel, false);
    }

    // Card is equipped, show info Page
    else
    {
      var detailsButtonLayout = HeroDetailsSceneModel.DefaultButtonLayout() | HeroDetailsSceneModel.TeamButtonLayout();
      var heroList = new List<Hero>();
      var startIndex = 0;
      var team = ProfileManager.Player.Teams[teamIndex];
      // Detail pages visit the team slots in the order 4, 1, 0, 2, 3 and skip empty slots;
      // startIndex becomes the tapped hero's place in that compacted list, or stays 0 if no hero
      // matches.
      var positions = new int[] {4, 1, 0, 2, 3};
      for (int i = 0; i < positions.Length; ++i)
      {
        var hero = team.GetHeroAt(positions[i], ProfileManager.Player.Heroes);
        if (hero != null)
        {
          heroList.Add(hero);
          if (hero.HeroId.Equals(heroId))
          {
            startIndex = heroList.IndexOf(hero);
          }
        }
      }
      // With no heroes the list is empty and 0 < 0 fails, so analytics is skipped but the details
      // scene is still pushed.
      if (startIndex < heroList.Count)
      {
        var hero = heroList[startIndex];
        Singleton<Analytics>.instance.NavigationButtonPress(
          model.scene.ToString(),
          String.Format("TeamViewTap|{0}", buttonIndex),
          Scene.HeroDetails.ToString(),
          hero.ConfigHeroId);
      }
      var detailsModel = new HeroDetailsSceneModel {
                           teamIndex = teamIndex,
                           buttonLayout = detailsButtonLayout,
                           heroes = heroList.ToArray(),
                           heroIndex = startIndex,
                           disablePagingIndicator = false
                         };
      Singleton<DORTATIA.SceneManager>.instance.PushScene(detailsModel, false); 
    }
  }

  // When Team Relic Card is Pressed
  private void OnTeamRelicCardPressed(string relicId, int buttonIndex)
  {
    int teamIndex = teamView.PagingIndicator.selectedPage;

    // Card not equipped
    if (relicId == null)
    {
      Singleton<Analytics>.instance.NavigationButtonPress(
        model.scene.ToString(),
        String.Format("TeamViewTap|{0}", buttonIndex),
        Scene.TeamAddHeroSelection.ToString(),
        string.Empty);
      var addModel = TeamAddHeroSelectionSceneModel.ModelForTeamRelicEquip(teamIndex, buttonIndex);
      Singleton<DORTATIA.SceneManager>.instance.PushScene(addModel, false);
    }

    // Card is equipped, show info Page
    else
    {
      var player = ProfileManager.Player;
      var relicList = new List<Relic>();
      var startIndex = 0;
      var team = player.Teams[teamIndex];
      // Relic slots are read in order from 0 to MaxRelicsPerTeam - 1, and empty slots are skipped.
      for (int i = 0; i < player.Stats.MaxRelicsPerTeam; ++i)
      {
        var relic = team.GetRelicAt(i, player.Relics);
        if (relic != null)
        {
          relicList.Add(relic);
          if (relic.RelicId.Equals(relicId))
          {
            startIndex = relicList.IndexOf(relic);
          }
        }
      }
      var detailsModel = new RelicDetailsSceneModel {
                           teamIndex = teamIndex,
                           teamPosition = buttonIndex,
                           relics = relicList.ToArray(),
                           relicIndex = startIndex,
                           disablePagingIndicator = false
                         };
      // Three top buttons (swap, power up, sell) and one bottom button (unequip).
      detailsModel.topButtons = new RelicDetailsSceneModel.ButtonInfo[3];
      detailsModel.topButtons[0] = new RelicDetailsSceneModel.ButtonInfo {
                                       type = RelicDetailsSceneModel.ButtonType.Swap
                                     };

      detailsModel.topButtons[1] = new RelicDetailsSceneModel.ButtonInfo {
                                       type = RelicDetailsSceneModel.ButtonType.PowerUp
                                     };

      detailsModel.topButtons[2] = new RelicDetailsSceneModel.ButtonInfo {
                                       type = RelicDetailsSceneModel.ButtonType.Sell
                                     };

      detailsModel.bottomButtons = new RelicDetailsSceneModel.ButtonInfo[1];
      detailsModel.bottomButtons[0] = new RelicDetailsSceneModel.ButtonInfo {
                                          type = RelicDetailsSceneModel.ButtonType.Unequip
                                        };

      Singleton<DORTATIA.SceneManager>.instance.PushScene(detailsModel, false);
    }
  }

  // Update Search and Sort Icon based off spec
  private void UpdateSortIcon()
  {
    // The icon shows as toggled on whenever the spec has any filter set.
    sortButtonToggle.UpdateImage(heroSorter.HasSetFilters ? ToggleImage.State.ToggledOn : ToggleImage.State.Default);
  }

  // Resort heros off the search and sort spec
  private void ResortHeroes()
  {
    // Replaces the list; callers must run heroData.Setup again for the table to see it.
    filteredHeroes = heroSorter.FilterHeroes();
  }

  // When Gacha Tapped
  private void OnGachaOfferClicked(object param)
  {
    var gachaOffer = param as GachaOffer; 
    // this.model is needed because the local variable named model hides the scene model field.
    var model = new GachaDetailsSceneModel(gachaOffer.GachaOfferId, Analytics.SerializedScreenDetails(this.model.scene, this.model.analyticsDetails));
    Singleton<DORTATIA.SceneManager>.instance.PushScene(model, false);
  }

  private void OnPagingIndicatorUpdated(PagingIndicator indicator, int selectedPage)
  {
    // Analytics
    var analitycsPageIndex = selectedPage;
    // Logs only after the starting page is known (index 0 or more) and when the page actually
    // changed, e.g. a swipe from 0 to 2 logs "0" then "2".
    if (analyticsTeamPageIndex >= 0 && analitycsPageIndex != analyticsTeamPageIndex)
    {
      Singleton<Analytics>.instance.NavigationButtonPress(model.scene.ToString(), "TeamViewSwipe", String.Format("{0}", analyticsTeamPageIndex), String.Format("{0}", analitycsPageIndex));
      analyticsTeamPageIndex = analitycsPageIndex;
    }

    // Handle Update
    var team = Singleton<TeamUtil>.instance.teamList[selectedPage];
    // Unnamed teams show a 1-based label, e.g. page 0 formats as team 1; named teams show in upper
    // case.
    var teamName = string.IsNullOrEmpty(team.Display) ? string.Format(LocalizedCardStrings.TEAM_DISPLAY_FORMAT, (selectedPage + 1)) : team.Display.ToUpper();
    this.teamNameText.text = teamName;
  }

  // Section ENUM
  private enum Section
  {
      /// <summary>
      /// Declaration order sets the section indices the table uses; _Length must stay last to serve
      /// as the count.
      /// </summary>
      TeamList,
      HeroList,
      GachaList,
      _Length
  }
}
