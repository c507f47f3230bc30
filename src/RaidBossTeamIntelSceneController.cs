/*
 * Drives a raid preparation screen with two tabs, a team selector and a team intel list, and
 * renders both through one TableRect for which this controller is the data source. SetupLayout
 * builds object pools, wires the tab and edit buttons and measures the intel rows with
 * SetupDataAndSizes. It then fills `sections` for the model's mode and reloads the table. The
 * table callbacks map each section index through `sections` into cached item and size lists, so
 * those lists must stay in step. Tab switches fade a scrim, recycle table children and swap
 * `sections`, and intel data is rebuilt only when the paged team changed or was edited.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DORTATIA;
using SceneManager = DORTATIA.SceneManager;
using TMPro;
using Object = UnityEngine.Object;
using Profile = DORTATIA.Profile;
using Config = DORTATIA.Config;

/// <summary>
/// Each TableRect callback below looks up `sections[section]`, so the table must only ask for
/// section indices below `sections.Count`. The sections list must be rebuilt and reloaded together
/// whenever the mode changes.
/// </summary>
public class RaidBossTeamIntelSceneController : SceneController<RaidBossTeamIntelSceneModel>, IStaticLocalizer, ITableDataSource {
    /// <summary>
    /// Display order comes from the order entries are added to `sections`, not from these enum
    /// values.
    /// </summary>
    private enum SectionType {
        LeaderSkills = 0,
        RaidBossSkills,
        Relics,
        Scrolls,
        TeamSelector,
        TeamStats
    }

    /// <summary>
    /// Cached from the team at model.teamIndex by SetupDataAndSizes; a null leader makes the
    /// LeaderSkills section show the noLeaderEquipped footer.
    /// </summary>
    private Profile.Hero teamLeader;
    /// <summary>
    /// Equipped heroes of the cached team, passed to every intel row's Setup so buffs are computed
    /// against that team.
    /// </summary>
    private List<Profile.Hero> teamHeroes;
    private Profile.Team currentTeam;
    /// <summary>
    /// Set when an edit modal closes; forces the next switch to the intel tab to rebuild the cached
    /// intel data even if the paged team is unchanged.
    /// </summary>
    private bool intelDataStale;
    
    /// <summary>
    /// Active sections for the current mode: one TeamSelector entry in Selector mode, or TeamStats,
    /// LeaderSkills, RaidBossSkills, Relics and Scrolls in Intel mode.
    /// </summary>
    private List<SectionType> sections = new List<SectionType>();

    /// <summary>
    /// Each item list is paired with the size list below it: entry i of one matches entry i of the
    /// other, because SetupDataAndSizes fills both in the same loop.
    /// </summary>
    private List<Profile.Hero> leaderSkillItems = new List<Profile.Hero>();
    private List<Rect> leaderSkillItemSizes = new List<Rect>();

    private List<Config.EnemySkill> raidBossSkillItems = new List<Config.EnemySkill>();
    private List<Rect> raidBossSkillItemSizes = new List<Rect>();

    private List<Profile.Relic> relicItems = new List<Profile.Relic>();
    private List<Rect> relicItemSizes = new List<Rect>();

    private List<Config.Scroll> scrollItems = new List<Config.Scroll>();
    private List<Rect> scrollItemSizes = new List<Rect>();
    
    public SegmentedBar segmentedBar;
    public TableRect tableRect;
    public UnityEngine.UI.Image scrim;
    private static Config.LocalizedString RAID_TEAM_INTEL_TITLE = Config.LocalizedString.Create( "RAID_TEAM_INTEL_TITLE", "Raid Preparation" );
    private static Config.LocalizedString RAID_TEAM = Config.LocalizedString.Create("RAID_TEAM", "Raid Team");
    
    /// <summary>
    /// Parking position taken from the section header pool; scene-owned views that are reused are
    /// moved here when not shown, instead of being destroyed.
    /// </summary>
    Vector3 pooledObjectPosition;
    /// <summary>
    /// Held while a tab transition runs and cleared when it finishes or when the controller
    /// disappears.
    /// </summary>
    InputBlocker inputBlocker;

    public GameObject teamSectionHeader;
    public TextMeshProUGUI teamSectionHeaderText;
    public DarkenButton pencilButton;

    Rect teamSectionHeaderSize;

    public GameObject sectionHeaderPrefab;
    ObjectPool sectionHeaderObjectPool;
    Rect sectionHeaderSize;

    public GameObject scrollableTeamViewRoot;
    public ScrollableTeamView scrollableTeamView;
    Rect scrollableTeamViewSize;

    public RectTransform teamScrollViewRoot;
    public TeamScrollCardView teamScrollViewPrefab;
    private TeamScrollCardView teamScrollView;

    public TeamStats teamStatsView;
    Rect teamStatsViewSize;

    public TextMeshProUGUI noLeaderEquipped;
    Rect noLeaderEquippedSize;

    public TeamBuffedLeaderSkillView skillViewPrefab;
    ObjectPool skillViewObjectPool;

    public RaidBossIntelSkillView raidBossSkillViewPrefab;
    ObjectPool raidBossSkillViewObjectPool;

    public TeamBuffedRelicView relicViewPrefab;
    ObjectPool relicViewObjectPool;
    
    public TeamBuffedScrollView scrollViewPrefab;
    ObjectPool scrollViewObjectPool;

    public TextMeshProUGUI noRelicEquipped;
    Rect noRelicEquippedSize;

    public TextMeshProUGUI noScrollEquipped;
    Rect noScrollEquippedSize;

    public GameObject teamEditChoicePrefab;

    /// <summary>
    /// Builds a Selector-mode model against a random raid boss and the live player, with the team
    /// index TeamUtil picks for that boss.
    /// </summary>
    public override SceneModel DebugSceneModel()
    {
        Config.RaidBoss raidBoss = ConfigManager.Data.RaidBosses.RandomValue();
        Profile.Player player = ProfileManager.Player;

        return new RaidBossTeamIntelSceneModel
        {
            mode = RaidBossTeamIntelSceneModel.Mode.Selector,
            player = player,
            raidBoss = raidBoss,
            scrollUtil = new ScrollEquipUtil( player, raidBoss ),
            teamIndex = Singleton<TeamUtil>.instance.GetTeamIndexForSituation(raidBoss)
        };
    }

    public override IEnumerator SetupLayout()
    {
        Singleton<AudioManager>.instance.PlayNonBattleMusic();

        // When the model's player has the same GamerId as the live profile, the live profile
        // object is used so the screen reads the current data.
        if (model.player.BasicInfo.GamerId.Equals(ProfileManager.Player.BasicInfo.GamerId)) {
            model.player = ProfileManager.Player;
        }

        // A ScrollEquipUtil is created if the caller supplied none; its scrolls are cleansed
        // against the player on every setup.
        if (model.scrollUtil == null) {
            model.scrollUtil = new ScrollEquipUtil( model.player, model.raidBoss );
        }
        model.scrollUtil.CleanseScrolls( model.player );

        NavigationBar navigationBar = Singleton<ChromeManager>.instance.NavigationBarForLayout( model.NavigationBarLayout, model.NavigationBarContext );
        navigationBar.SetupNavigationItems( OnBackButtonPressed, RAID_TEAM_INTEL_TITLE, string.Empty );

        // Button 0 opens the team tab and button 1 the intel tab; these indices match the
        // selectedIndex values set for each mode below.
        segmentedBar.buttonCount = 2;
        segmentedBar.SetButtonText(RAID_TEAM, LocalizedCardStrings.TEAM_INTEL);
        for (int i = 0; i < segmentedBar.buttons.Length; ++i)
        {
            SegmentedBarButton segmentedBarButton = segmentedBar.buttons[i];

            switch (i)
            {
                case 0:
                    segmentedBarButton.darkenButton.Setup( OnWarTeamTabPressed );
                    break;
                case 1:
                    segmentedBarButton.darkenButton.Setup( OnTeamIntelTabPressed );
                    break;
            }
        }

        // Pools are created before anything spawns from them; SetupDataAndSizes later in this
        // method spawns measurement views from the skill, raid boss skill, relic and scroll pools.
        sectionHeaderObjectPool = new ObjectPool( sectionHeaderPrefab, 3, mainPanel.gameObject );
		sectionHeaderObjectPool.OptimizeForUi( false, false, 3, mainPanel);
        sectionHeaderSize = sectionHeaderPrefab.GetComponent<RectTransform>().rect;

        skillViewObjectPool = new ObjectPool( skillViewPrefab.gameObject, 2, mainPanel.gameObject );
		skillViewObjectPool.OptimizeForUi( false, false, 3, mainPanel);

        raidBossSkillViewObjectPool = new ObjectPool( raidBossSkillViewPrefab.gameObject, 1, mainPanel.gameObject );
		raidBossSkillViewObjectPool.OptimizeForUi( false, false, 3, mainPanel);

        relicViewObjectPool = new ObjectPool( relicViewPrefab.gameObject, 2, mainPanel.gameObject );
		relicViewObjectPool.OptimizeForUi( false, false, 3, mainPanel);

        scrollViewObjectPool = new ObjectPool( scrollViewPrefab.gameObject, 2, mainPanel.gameObject );
		scrollViewObjectPool.OptimizeForUi( false, false, 3, mainPanel);
		
        // Must run after the header pool exists, since the parking position is read from it.
        pooledObjectPosition = sectionHeaderObjectPool.pooledObjectPosition;

        // Both the header itself and its pencil button open the same edit-team modal.
        teamSectionHeader.GetOrAddComponent<DarkenButton>().Setup( OnEditTeamPressed );
        pencilButton.Setup( OnEditTeamPressed );
        teamSectionHeaderSize = teamSectionHeader.GetComponent<RectTransform>().rect;
        teamSectionHeader.transform.position = pooledObjectPosition;

        scrollableTeamViewSize = scrollableTeamViewRoot.GetComponent<RectTransform>().rect;

        teamStatsViewSize = teamStatsView.GetComponent<RectTransform>().rect;

        // Empty-section footers span the panel width and use their text's preferred height.
        noLeaderEquippedSize = new Rect( 0f, 0f, mainPanel.GetWidth(), noLeaderEquipped.preferredHeight );
        noRelicEquippedSize = new Rect( 0f, 0f, mainPanel.GetWidth(), noRelicEquipped.preferredHeight );
        noScrollEquippedSize = new Rect( 0f, 0f, mainPanel.GetWidth(), noScrollEquipped.preferredHeight );

        // Scene-owned views start parked off-table until the table asks for them.
        teamStatsView.transform.position = pooledObjectPosition;
        noLeaderEquipped.transform.position = pooledObjectPosition;
        noRelicEquipped.transform.position = pooledObjectPosition;
        noScrollEquipped.transform.position = pooledObjectPosition;

        // Measuring must finish before the table reload below, because SizeForItem reads the size
        // lists this coroutine fills.
        yield return StartCoroutine( SetupDataAndSizes() );

        scrollableTeamViewRoot.transform.position = pooledObjectPosition;
        // The team view opens on model.teamIndex; its hero and relic card taps are routed to the
        // handlers at the end of this class.
        scrollableTeamView.SetupWithTeams( model.player.Teams, model.player, model.scrollUtil.scrolls, null, model.raidBoss, true, model.teamIndex );
        scrollableTeamView.heroCardPressed.AddListener( OnTeamHeroCardPressed );
        scrollableTeamView.relicCardPressed.AddListener( OnTeamRelicCardPressed );

        // The scroll card view is created fresh on each setup and stretched to fill its root.
        teamScrollView = Instantiate(teamScrollViewPrefab);
        teamScrollView.GetComponent<RectTransform>().SetParentAndFill(teamScrollViewRoot);
        teamScrollView.LoadWithScrolls( model.scrollUtil.scrolls, model.player, assetLoader );
        teamScrollView.scrollCardPressed.AddListener( OnTeamScrollCardPressed );


        tableRect.dataSource = this;
        tableRect.stickyHeaders = true;

        // The section list is rebuilt from scratch for the model's mode.
        sections.Clear();
        
        // This default is kept only if the mode matches neither case below; otherwise the saved
        // position for that mode is used.
        float verticalPos = 1f;

        switch ( model.mode )
        {
            case RaidBossTeamIntelSceneModel.Mode.Selector:
                segmentedBar.selectedIndex = 0;
                verticalPos = model.verticalNormalizedPosition;
                sections.Add( SectionType.TeamSelector );
                break;
            case RaidBossTeamIntelSceneModel.Mode.Intel:
                segmentedBar.selectedIndex = 1;
                verticalPos = model.intelVerticalNormalizedPosition;
                sections.Add( SectionType.TeamStats );
                sections.Add( SectionType.LeaderSkills );
                sections.Add( SectionType.RaidBossSkills );
                sections.Add( SectionType.Relics );
                sections.Add( SectionType.Scrolls );
                break;
        }
        
        // Data is loaded before the stored scroll position is applied, and the UI is built
        // afterwards at that position.
        tableRect.ReloadData();
        tableRect.verticalNormalizedPosition = verticalPos;
        tableRect.ReloadUI();

        // Subscribed last; ControllerDidDisappear removes this observer along with the card
        // listeners added above.
        scrollableTeamView.PagingIndicator.Observers += OnPagingIndicatorUpdated;
        yield return 0;
    }

    public override IEnumerator ControllerWillDisappear()
    {
        // The page the player left the team view on becomes the team stored for this raid boss;
        // StartCoroutine_FastNull can return null, in which case there is nothing to wait on.
        model.teamIndex = scrollableTeamView.PagingIndicator.selectedPage;
        var cr = this.StartCoroutine_FastNull(Singleton<TeamUtil>.instance.SetTeamForSituation( model.teamIndex, model.raidBoss ));
        if (cr != null)
        {
            yield return cr;
        }
    }

    public override void ControllerDidDisappear()
    {
        // Each removal mirrors a subscription made in SetupLayout.
        scrollableTeamView.PagingIndicator.Observers -= OnPagingIndicatorUpdated;
        scrollableTeamView.heroCardPressed.RemoveListener(OnTeamHeroCardPressed);
        scrollableTeamView.relicCardPressed.RemoveListener(OnTeamRelicCardPressed);
        teamScrollView.scrollCardPressed.RemoveListener( OnTeamScrollCardPressed );

        // The scroll position is stored under the current mode before the table's children are
        // recycled.
        SaveVerticalNormalizedPosition();
        tableRect.skipUpdateTableRect = true;
        tableRect.RecycleChildren();

        // Clears a blocker left by a tab transition that had not finished when the scene went
        // away.
        if ( inputBlocker != null )
        {
            Singleton<BlockableEventSystem>.instance.ClearInputBlocker( inputBlocker );
            inputBlocker = null;
        }
    }

    public override IEnumerator ModalWillDisappear(IModalController modal)
    {
        // A GenericPrefabModal here is the edit-team options modal, so the team may have changed:
        // intel is marked stale and the team view is rebuilt from TeamUtil's list, staying on the
        // current page.
        if (modal.sceneModel.scene == Scene.GenericPrefabModal)
        {
            List<Profile.Team> teams = Singleton<TeamUtil>.instance.teamList;
            intelDataStale = true;
            scrollableTeamView.SetupWithTeams(teams, ProfileManager.Player, null, null, null, true, scrollableTeamView.PagingIndicator.selectedPage);
        }

        yield break;
    }

    public int NumberOfSections( TableRect tableRect )
    {
        return sections.Count;
    }

    /// <summary>
    /// List sections report their cached item counts; TeamSelector and TeamStats each show one
    /// shared view, and any other value yields zero items.
    /// </summary>
    public int NumberOfItems( TableRect tableRect, int section )
    {
        int numberOfItems = 0;
        SectionType sectionType = sections[section];
        switch ( sectionType )
        {
            case SectionType.LeaderSkills:
                numberOfItems = leaderSkillItems.Count;
                break;
            case SectionType.RaidBossSkills:
                numberOfItems = raidBossSkillItems.Count;
                break;
            case SectionType.Relics:
                numberOfItems = relicItems.Count;
                break;
            case SectionType.Scrolls:
                numberOfItems = scrollItems.Count;
                break;
            case SectionType.TeamSelector:
            case SectionType.TeamStats:
                numberOfItems = 1;
                break;
        }
        
        return numberOfItems;
    }

    /// <summary>
    /// `index` must be below the matching size list's count, which holds while item and size lists
    /// are filled together.
    /// </summary>
    public Rect SizeForItem( TableRect tableRect, int section, int index )
    {
        Rect size = emptyRect;
        SectionType sectionType = sections[section];
        switch ( sectionType )
        {
            case SectionType.LeaderSkills:
                size = leaderSkillItemSizes[index];
                break;
            case SectionType.RaidBossSkills:
                size = raidBossSkillItemSizes[index];
                break;
            case SectionType.Relics:
                size = relicItemSizes[index];
                break;
            case SectionType.Scrolls:
                size = scrollItemSizes[index];
                break;
            case SectionType.TeamSelector:
                size = scrollableTeamViewSize;
                break;
            case SectionType.TeamStats:
                size = teamStatsViewSize;
                break;
        }
        
        return size;
    }

    /// <summary>
    /// Intel rows come from pools: those with a PoolableObject are released through it and others
    /// destroyed. The selector and stats views are single scene objects reused on every Item call,
    /// so they are only parked.
    /// </summary>
    public void RecycleItem( TableRect tableRect, int section, int index, GameObject obj )
    {
        SectionType sectionType = sections[section];
        switch ( sectionType )
        {
            case SectionType.LeaderSkills:
            case SectionType.RaidBossSkills:
            case SectionType.Relics:
            case SectionType.Scrolls:
                PoolableObject poolable = obj.GetComponent<PoolableObject>();
                if(poolable != null)
                {
                    poolable.Destroy();
                }
                else
                {
                    Object.Destroy( obj );
                }
                break;
            case SectionType.TeamSelector:
                scrollableTeamView.OptimizeForOffscreen();
                obj.transform.position = pooledObjectPosition;
                break;
            case SectionType.TeamStats:
                obj.transform.position = pooledObjectPosition;
                break;
        }
    }

    /// <summary>
    /// List rows are spawned from their pool and set up from the cached item at `index`; the
    /// selector and stats sections hand back the same scene objects each time.
    /// </summary>
    public GameObject Item( TableRect tableRect, int section, int index )
    {
        GameObject go = null;
        SectionType sectionType = sections[section];
        switch ( sectionType )
        {
            case SectionType.LeaderSkills:
                go = skillViewObjectPool.SpawnObject();
                Profile.Hero leaderHeroSkill = leaderSkillItems[ index ];
                TeamBuffedLeaderSkillView skillView = go.GetComponent<TeamBuffedLeaderSkillView>();
                skillView.Setup( leaderHeroSkill, teamHeroes );
                // The divider shows on every row but the last: with three leader skills, indices 0
                // and 1 show it and index 2 hides it.
                skillView.bottomDivider.SetActive( index < leaderSkillItems.Count - 1 );
                break;
            case SectionType.RaidBossSkills:
                go = raidBossSkillViewObjectPool.SpawnObject();
                RaidBossIntelSkillView raidBossSkillView = go.GetComponent<RaidBossIntelSkillView>();
                Config.EnemySkill raidBossSkillItem = raidBossSkillItems[ index ];
                // Heroes are read again from the team at model.teamIndex rather than from the
                // cached teamHeroes.
                Profile.Team raidTeam = model.player.Teams[model.teamIndex];
                raidBossSkillView.Setup( model.raidBoss, raidBossSkillItem, raidTeam.GetEquippedHeroes( model.player.Heroes ) );
                break;
            case SectionType.Relics:
                go = relicViewObjectPool.SpawnObject();
                Profile.Relic relicItem = relicItems[ index ];
                TeamBuffedRelicView relicView = go.GetComponent<TeamBuffedRelicView>();
                relicView.Setup( relicItem, teamHeroes );
                relicView.bottomDivider.SetActive( index < relicItems.Count - 1 );
                break;
            case SectionType.Scrolls:
                go = scrollViewObjectPool.SpawnObject();
                Config.Scroll scrollItem = scrollItems[ index ];
                TeamBuffedScrollView scrollView = go.GetComponent<TeamBuffedScrollView>();
                scrollView.Setup( scrollItem, teamHeroes );
                scrollView.bottomDivider.SetActive( index < scrollItems.Count - 1 );
                break;
            case SectionType.TeamSelector:
                // The team view is switched to its onscreen state here and back to offscreen in
                // RecycleItem.
                scrollableTeamView.OptimizeForOnscreen();
                go = scrollableTeamViewRoot;
                break;
            case SectionType.TeamStats:
                go = teamStatsView.gameObject;
                Profile.Team team = model.player.Teams[model.teamIndex];
                // Stats are loaded on each request, so they reflect the team at model.teamIndex at
                // that moment.
                teamStatsView.LoadWithTeam( team, model.player, model.scrollUtil.scrolls );
                break;
        }
        return go;
    }

    /// <summary>
    /// The TeamSelector header is the scene-owned teamSectionHeader and is parked; all other
    /// headers are released to their pool or destroyed.
    /// </summary>
    public void RecycleHeader( TableRect tableRect, int section, GameObject obj )
    {
        SectionType sectionType = sections[section];
        if ( sectionType == SectionType.TeamSelector )
        {
            obj.transform.position = pooledObjectPosition;
        }
        else
        {
            PoolableObject poolable = obj.GetComponent<PoolableObject>();
            if ( poolable )
            {
                poolable.Destroy();
            }
            else
            {
                Object.Destroy( obj );
            }
        }
    }

    /// <summary>
    /// The RaidBossSkills header collapses to emptyRect when no raid boss skill is visible,
    /// matching HeaderItem, which returns no header in that case.
    /// </summary>
    public Rect SizeForHeader( TableRect tableRect, int section )
    {
        Rect size = sectionHeaderSize;
        SectionType sectionType = sections[section];        
        switch ( sectionType )
        {
            case SectionType.TeamSelector:
                size = teamSectionHeaderSize;
                break;
            case SectionType.RaidBossSkills:
                size = raidBossSkillItems.Count > 0 ? sectionHeaderSize : emptyRect;
                break;
            default:
                size = sectionHeaderSize;
                break;
        }
        return size;
    }

    /// <summary>
    /// Sections with a text header get a pooled header with the label set; TeamSelector returns the
    /// scene-owned team header titled with the model's team.
    /// </summary>
    public GameObject HeaderItem( TableRect tableRect, int section )
    {
        GameObject go = null;
        string localizedString = string.Empty;
        bool showSectionHeader = true;

        SectionType sectionType = sections[ section ];
        switch ( sectionType )
        {
            case SectionType.LeaderSkills:
                localizedString = LocalizedCardStrings.LEADER_SKILLS;
                break;
            case SectionType.RaidBossSkills:
                localizedString = raidBossSkillItems.Count > 0 ? (string)LocalizedCardStrings.ENEMY_SKILLS : string.Empty;
                showSectionHeader = raidBossSkillItems.Count > 0;
                break;
            case SectionType.Relics:
                localizedString = LocalizedCardStrings.RELICS;
                break;
            case SectionType.Scrolls:
                localizedString = LocalizedCardStrings.SCROLLS;
                break;
            case SectionType.TeamSelector:
            {
                showSectionHeader = false;
                go = teamSectionHeader;
                Profile.Team team = model.player.Teams[ model.teamIndex ];
                // An unnamed team at index 0 is shown through TEAM_DISPLAY_FORMAT with 1; a named
                // team is shown upper-cased.
                teamSectionHeaderText.text = string.IsNullOrEmpty( team.Display ) ? string.Format( LocalizedCardStrings.TEAM_DISPLAY_FORMAT, model.teamIndex + 1 ) : team.Display.ToUpper( );
                break;
            }
            case SectionType.TeamStats:
                localizedString = LocalizedCardStrings.TEAM_STATS;
                break;
            default:
                showSectionHeader = false;
                break;
        }

        // Every TextMeshProUGUI in the header, including inactive ones, gets the same label.
        if ( showSectionHeader == true )
        {
            go = sectionHeaderObjectPool.SpawnObject();
            TextMeshProUGUI[] texts = go.GetComponentsInChildren<TextMeshProUGUI>( true );
            for ( int i = 0; i < texts.Length; ++i )
            {
                texts[ i ].text = localizedString;
            }
        }
        return go;
    }

    /// <summary>
    /// Footers are scene-owned placeholder labels, so they are parked rather than destroyed.
    /// </summary>
    public void RecycleFooter( TableRect tableRect, int section, GameObject obj )
    {
        obj.transform.position = pooledObjectPosition;
    }

    /// <summary>
    /// A footer has size only when its section is empty: no relics, no scrolls, or no team leader.
    /// </summary>
    public Rect SizeForFooter( TableRect tableRect, int section )
    {
        Rect size = emptyRect;
        SectionType sectionType = sections[ section ];
        switch ( sectionType )
        {
            case SectionType.Relics:
                size = relicItems.Count == 0 ? noRelicEquippedSize : emptyRect;
                break;
            case SectionType.Scrolls:
                size = scrollItems.Count == 0 ? noScrollEquippedSize : emptyRect;
                break;
            case SectionType.LeaderSkills:
                size = teamLeader == null ? noLeaderEquippedSize : emptyRect;
                break;
        }
        return size;
    }

    /// <summary>
    /// Returns the matching placeholder label only in the same empty cases SizeForFooter gives a
    /// size for, otherwise null.
    /// </summary>
    public GameObject FooterItem( TableRect tableRect, int section )
    {
        GameObject go = null;
        SectionType sectionType = sections[ section ];
        switch ( sectionType )
        {
            case SectionType.Relics:
                go = relicItems.Count == 0 ? noRelicEquipped.gameObject : null;
                break;
            case SectionType.Scrolls:
                go = scrollItems.Count == 0 ? noScrollEquipped.gameObject : null;
                break;
            case SectionType.LeaderSkills:
                go = teamLeader == null ? noLeaderEquipped.gameObject : null;
                break;
        }
        return go;
    }

    /// <summary>
    /// The team is taken from TeamUtil's list at the paged index, not from model.teamIndex, so it
    /// follows whatever page the player is on.
    /// </summary>
    private void OnEditTeamPressed(object param) 
    {
        // Open modal to edit team
        int teamIndex = scrollableTeamView.PagingIndicator.selectedPage;

        Profile.Team team = Singleton<TeamUtil>.instance.teamList[teamIndex];

        GenericPrefabModel model = new GenericPrefabModel("ChooseTeamEditOption");
        model.title = LocalizedCardStrings.EDIT_TEAM;
        model.prefab = teamEditChoicePrefab;
        model.userInfo = team;
        // The callback runs with the instantiated prefab and the team passed as userInfo, to hook
        // up its buttons.
        model.configureCB = ConfigureTeamEditOptionModal;
        model.middlePaddingHeightMinimum = 0;
        model.middlePaddingHeightPreferred = 0;
        model.bottomPaddingHeightMinimum = 0;
        model.bottomPaddingHeightPreferred = 0;
        model.closeButtonOverrideCanvas = true;
        model.closeButtonSortingOrder = 1;

        Singleton<ModalManager>.instance.PushModal( model );
    }

    /// <summary>
    /// The team arrives through the modal's userInfo and is bound to both the unequip and rename
    /// buttons.
    /// </summary>
    private void ConfigureTeamEditOptionModal(GameObject obj, object userInfo)
    {
        Profile.Team team = userInfo as Profile.Team;

        TeamEditChoiceView teamEditChoiceView = obj.GetComponent<TeamEditChoiceView>();
        teamEditChoiceView.unequipButton.Setup( UnequipTeam, team );
        teamEditChoiceView.renameButton.Setup( EditName, team );
    }

    /// <summary>
    /// After unequipping, popping the modal lets ModalWillDisappear mark intel stale and refresh
    /// the team view.
    /// </summary>
    private void UnequipTeam(object param)
    {
        Profile.Team team = param as Profile.Team;
        Singleton<TeamUtil>.instance.UnequipAll(team.TeamIndex);

        Singleton<ModalManager>.instance.PopModal();
    }

    /// <summary>
    /// The currently shown edit-options modal is flagged removeFromStack before the rename input
    /// modal is pushed.
    /// </summary>
    private void EditName(object param)
    {
        IModalController modalController = Singleton<ModalManager>.instance.modalController;
        modalController.sceneModel.removeFromStack = true;

        Profile.Team team = param as Profile.Team;

        InputFieldModalModel model = new InputFieldModalModel();
        model.headerText = LocalizedCardStrings.TEAM_RENAME_HEADER;
        model.placeholderText = LocalizedCardStrings.TEAM_RENAME_PLACEHOLDER;
        model.defaultInputFieldText = team.Display;
        // Input must be at least one character and no longer than the player display name limit
        // from settings.
        model.characterLimit = ConfigManager.Data.Settings.PlayerDisplayMaxLength;
        model.minimumCharacters = 1;
        model.cancelAction = () => {
            Singleton<ModalManager>.instance.PopModal();
        };

        // The new name is read from the input modal's controller; if that controller is missing,
        // the modal is just popped without a rename. The header text is set directly, upper-cased,
        // or cleared when the input is empty.
        model.okAction = () => {
            SingleInputFieldModalController singleInputFieldModalController = Singleton<ModalManager>.instance.modalController.gameObject.GetComponent<SingleInputFieldModalController>();
            if ( singleInputFieldModalController != null )
            {
                Singleton<TeamUtil>.instance.SetTeamDisplay( team.TeamIndex, singleInputFieldModalController.inputField.text );
                teamSectionHeaderText.text = string.IsNullOrEmpty ( singleInputFieldModalController.inputField.text ) ? string.Empty : singleInputFieldModalController.inputField.text.ToUpper();
            }
            
            Singleton<ModalManager>.instance.PopModal();
        };

        Singleton<ModalManager>.instance.PushModal( model );
    }

    void OnBackButtonPressed( object param )
    {
        Singleton<SceneManager>.instance.PopScene();
    }

    /// <summary>
    /// Pressing the active tab sets the table's scroll target to 1; pressing the other tab blocks
    /// input and runs the transition coroutine.
    /// </summary>
    void OnWarTeamTabPressed( object param )
    {
        if ( model.mode == RaidBossTeamIntelSceneModel.Mode.Selector )
        {
            tableRect.scrollTarget = 1f;
        }
        else
        {
            inputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();
            StartCoroutine( OnWarTeamTabPressedCR() );
        }
    }
    
    /// <summary>
    /// The save must run before the mode changes so the position is stored under the old tab. The
    /// table is rebuilt behind an opaque scrim, then the new tab's saved position is restored and
    /// the scrim fades out before input is unblocked.
    /// </summary>
    IEnumerator OnWarTeamTabPressedCR()
    {
        SaveVerticalNormalizedPosition();

        yield return StartCoroutine( FadeScrimToAlpha( 1f ) );

        // Updates are skipped while children are recycled and the sections swapped, then
        // re-enabled just before the reload.
        tableRect.skipUpdateTableRect = true;
        tableRect.RecycleChildren();

        model.mode = RaidBossTeamIntelSceneModel.Mode.Selector;
        sections.Clear();
        sections.Add( SectionType.TeamSelector );
        segmentedBar.selectedIndex = 0;

        tableRect.skipUpdateTableRect = false;
        tableRect.ReloadDataAndUI();

        RestoreVerticalNormalizedPosition();

        yield return StartCoroutine( FadeScrimToAlpha( 0f ) );

        Singleton<BlockableEventSystem>.instance.ClearInputBlocker( inputBlocker );
        inputBlocker = null;
    }

    void OnTeamIntelTabPressed( object param )
    {
        if ( model.mode == RaidBossTeamIntelSceneModel.Mode.Intel )
        {
            tableRect.scrollTarget = 1f;
        }
        else
        {
            inputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();
            StartCoroutine( OnTeamIntelTabPressedCR() );
        }
    }

    /// <summary>
    /// Same sequence as the team tab transition, with the intel sections and an optional data
    /// rebuild while the scrim is opaque.
    /// </summary>
    IEnumerator OnTeamIntelTabPressedCR()
    {
        SaveVerticalNormalizedPosition();

        yield return StartCoroutine( FadeScrimToAlpha( 1f ) );

        tableRect.skipUpdateTableRect = true;
        tableRect.RecycleChildren();

        model.mode = RaidBossTeamIntelSceneModel.Mode.Intel;
        sections.Clear();
        sections.Add( SectionType.TeamStats );
        sections.Add( SectionType.LeaderSkills );
        sections.Add( SectionType.RaidBossSkills );
        sections.Add( SectionType.Relics );
        sections.Add( SectionType.Scrolls );
        segmentedBar.selectedIndex = 1;

        tableRect.skipUpdateTableRect = false;

        // The intel data is rebuilt when the paged team differs from the one it was last built
        // for, or when the team was edited since. Otherwise the cached lists and sizes are reused.
        if ( intelDataStale || model.teamIndex != scrollableTeamView.PagingIndicator.selectedPage )
        {
            intelDataStale = false;
            model.teamIndex = scrollableTeamView.PagingIndicator.selectedPage;
            yield return StartCoroutine( SetupDataAndSizes() );
        }
        
        tableRect.ReloadDataAndUI();

        RestoreVerticalNormalizedPosition();

        yield return StartCoroutine( FadeScrimToAlpha( 0f ) );

        Singleton<BlockableEventSystem>.instance.ClearInputBlocker( inputBlocker );
        inputBlocker = null;
    }

    /// <summary>
    /// Any non-zero alpha is treated as 1: 0.5 fades to fully opaque, and only 0 disables the scrim
    /// at the end. After the 0.1 s tween time and one more frame, the colour's alpha is set to the
    /// end value directly.
    /// </summary>
    IEnumerator FadeScrimToAlpha( float alpha = 0f )
    {
        float endAlpha = alpha == 0f ? 0f : 1f;
        scrim.enabled = true;
        LeanTween.alpha(scrim.rectTransform, endAlpha, 0.1f);
        yield return new WaitForSeconds( 0.1f );
        yield return null;
        Color color = scrim.color;
        color.a = endAlpha;
        scrim.color = color;
        if ( alpha == 0f )
        {
            scrim.enabled = false;
        }
    }

    /// <summary>
    /// Each mode keeps its own stored scroll position in the model.
    /// </summary>
    void SaveVerticalNormalizedPosition()
    {
        switch ( model.mode )
        {
            case RaidBossTeamIntelSceneModel.Mode.Selector:
                model.verticalNormalizedPosition = tableRect.verticalNormalizedPosition;
                break;
            case RaidBossTeamIntelSceneModel.Mode.Intel:
                model.intelVerticalNormalizedPosition = tableRect.verticalNormalizedPosition;
                break;
        }
    }

    /// <summary>
    /// Reads back the position stored for the current mode.
    /// </summary>
    void RestoreVerticalNormalizedPosition()
    {
        switch ( model.mode )
        {
            case RaidBossTeamIntelSceneModel.Mode.Selector:
                tableRect.verticalNormalizedPosition = model.verticalNormalizedPosition;
                break;
            case RaidBossTeamIntelSceneModel.Mode.Intel:
                tableRect.verticalNormalizedPosition = model.intelVerticalNormalizedPosition;
                break;
        }
    }

    /// <summary>
    /// A null heroId means an empty slot was tapped, which opens hero selection for that slot.
    /// Otherwise heroes are gathered in slot order 4, 1, 0, 2, 3, skipping empty slots, and
    /// heroIndex is the tapped hero's place in that list. For example, with slots 4 and 0 filled
    /// and slot 0 tapped, heroes is [slot 4, slot 0] and heroIndex is 1.
    /// </summary>
    void OnTeamHeroCardPressed( string heroId, int buttonIndex )
    {
        int teamIndex = scrollableTeamView.PagingIndicator.selectedPage;

        if ( heroId == null )
        {
            Singleton<Analytics>.instance.NavigationButtonPress( model.scene.ToString(), string.Format( "TeamViewTap|{0}", buttonIndex ), Scene.TeamAddHeroSelection.ToString() );
            TeamAddHeroSelectionSceneModel sceneModel = TeamAddHeroSelectionSceneModel.ModelForTeamHeroEquip( teamIndex, buttonIndex );
            Singleton<SceneManager>.instance.PushScene( sceneModel );
        }
        else
        {
            HeroDetailsButtonLayout buttonLayout = HeroDetailsSceneModel.DefaultButtonLayout() | HeroDetailsSceneModel.TeamButtonLayout();

            List<Profile.Hero> heroes = new List<Profile.Hero>();
            int heroIndex = 0;
            Profile.Team team = model.player.Teams[ teamIndex ];
            int[] heroPositions = { 4, 1, 0, 2, 3 };
            for ( int i = 0; i < heroPositions.Length; ++i )
            {
                int heroPosition = heroPositions[i]; 
                Profile.Hero hero = team.GetHeroAt( heroPosition, model.player.Heroes );
                if ( hero != null )
                {
                    heroes.Add( hero );
                    if ( hero.HeroId.Equals( heroId ) )
                    {
                        heroIndex = heroes.IndexOf( hero );
                    }
                }
            }

            // If no hero was collected the check fails and analytics is skipped; heroIndex stays 0
            // when the id is not found.
            if ( heroIndex < heroes.Count )
            {
                Profile.Hero hero = heroes[heroIndex];
                Singleton<Analytics>.instance.NavigationButtonPress( model.scene.ToString(), string.Format( "TeamViewTap|{0}", buttonIndex ), Scene.HeroDetails.ToString(), hero.ConfigHeroId );
            }

            var sceneModel = new HeroDetailsSceneModel()
            {
                teamIndex = teamIndex,
                buttonLayout = buttonLayout,
                heroes = heroes.ToArray(),
                heroIndex = heroIndex,
                disablePagingIndicator = false
            };
            Singleton<SceneManager>.instance.PushScene( sceneModel );
        }
    }

    /// <summary>
    /// A null relicId opens relic selection for that slot. Otherwise the team's relics are gathered
    /// in slot order up to MaxRelicsPerTeam, and relicIndex is the tapped relic's place among the
    /// filled slots. For example, with slots 0 and 2 filled and slot 2 tapped, relicIndex is 1.
    /// </summary>
    void OnTeamRelicCardPressed( string relicId, int buttonIndex )
    {
        int teamIndex = scrollableTeamView.PagingIndicator.selectedPage;

        if ( relicId == null )
        {
            Singleton<Analytics>.instance.NavigationButtonPress( model.scene.ToString(), string.Format( "TeamViewTap|{0}", buttonIndex ), Scene.TeamAddHeroSelection.ToString() );
            TeamAddHeroSelectionSceneModel sceneModel = TeamAddHeroSelectionSceneModel.ModelForTeamRelicEquip( teamIndex, buttonIndex, model.scrollUtil.activity );
            Singleton<SceneManager>.instance.PushScene( sceneModel );
        }
        else
        {
            Profile.Player player = model.player;

            List<Profile.Relic> relics = new List<Profile.Relic>();
            int relicIndex = 0;
            Profile.Team team = player.Teams[ teamIndex ];
            for ( int i = 0; i < player.Stats.MaxRelicsPerTeam; ++i )
            {
                Profile.Relic relic = team.GetRelicAt( i, player.Relics );
                if ( relic != null )
                {
                    relics.Add( relic );
                    if ( relic.RelicId.Equals( relicId ) )
                    {
                        relicIndex = relics.Count - 1;
                    }
                }
            }

            var sceneModel = new RelicDetailsSceneModel()
            {
                teamIndex = teamIndex,
                teamPosition = buttonIndex,
                relics = relics.ToArray(),
                relicIndex = relicIndex,
                disablePagingIndicator = false,
                activity = model.raidBoss
            };

            sceneModel.topButtons = new RelicDetailsSceneModel.ButtonInfo[3];
            sceneModel.topButtons[ 0 ] = new RelicDetailsSceneModel.ButtonInfo( ) { type = RelicDetailsSceneModel.ButtonType.Swap };
            sceneModel.topButtons[ 1 ] = new RelicDetailsSceneModel.ButtonInfo( ) { type = RelicDetailsSceneModel.ButtonType.PowerUp };
            sceneModel.topButtons[ 2 ] = new RelicDetailsSceneModel.ButtonInfo( ) { type = RelicDetailsSceneModel.ButtonType.Sell };
            sceneModel.bottomButtons = new RelicDetailsSceneModel.ButtonInfo[1];
            sceneModel.bottomButtons[ 0 ] = new RelicDetailsSceneModel.ButtonInfo( ) { type = RelicDetailsSceneModel.ButtonType.Unequip };
            Singleton<SceneManager>.instance.PushScene( sceneModel );
        }
    }

    /// <summary>
    /// A null scrollId opens scroll selection; otherwise buttonIndex is used directly as the index
    /// into the util's scroll list, and details open on that single scroll.
    /// </summary>
    void OnTeamScrollCardPressed( string scrollId, int buttonIndex )
    {
        if ( scrollId == null )
        {
            Singleton<Analytics>.instance.NavigationButtonPress( model.scene.ToString(), string.Format( "TeamViewTap|{0}", buttonIndex ), Scene.TeamAddHeroSelection.ToString() );
            TeamAddHeroSelectionSceneModel sceneModel = TeamAddHeroSelectionSceneModel.ModelForTeamScrollEquip( null, model.scrollUtil );
            Singleton<SceneManager>.instance.PushScene( sceneModel );
        }
        else
        {
            Config.Scroll scroll = model.scrollUtil.scrolls[buttonIndex];
            ScrollDetailsSceneModel sceneModel = new ScrollDetailsSceneModel() { scrolls = new Config.Scroll[]{ scroll }, scrollIndex = 0, scrollUtil = model.scrollUtil, disablePagingIndicator = false };
            sceneModel.buttons = new ScrollDetailsSceneModel.ButtonInfo[3];
            sceneModel.buttons[ 0 ] = new ScrollDetailsSceneModel.ButtonInfo( ) { type = ScrollDetailsSceneModel.ButtonType.Swap };
            sceneModel.buttons[ 1 ] = new ScrollDetailsSceneModel.ButtonInfo( ) { type = ScrollDetailsSceneModel.ButtonType.Unequip };
            sceneModel.buttons[ 2 ] = new ScrollDetailsSceneModel.ButtonInfo( ) { type = ScrollDetailsSceneModel.ButtonType.Sell };
            Singleton<SceneManager>.instance.PushScene( sceneModel );
        }
    }

    /// <summary>
    /// Rows are measured by spawning real views under the table content, waiting a frame for
    /// layout, then reading their sizes and releasing them. Each item and its size are added in the
    /// same loop, which keeps the paired lists aligned.
    /// </summary>
    IEnumerator SetupDataAndSizes()
    {
        leaderSkillItems.Clear( );
        leaderSkillItemSizes.Clear( );

        raidBossSkillItems.Clear( );
        raidBossSkillItemSizes.Clear( );

        relicItems.Clear();
        relicItemSizes.Clear();

        scrollItems.Clear();
        scrollItemSizes.Clear();

        // model.teamIndex must be a valid index into the player's teams.
        currentTeam = model.player.Teams[ model.teamIndex ];
        teamLeader = currentTeam.GetLeaderHero( model.player.Heroes );
        teamHeroes = currentTeam.GetEquippedHeroes( model.player.Heroes );

        List< KeyValuePair< Profile.Hero, TeamBuffedLeaderSkillView > > leaderSkillViews = new List<KeyValuePair<Profile.Hero, TeamBuffedLeaderSkillView>>();
        if ( teamLeader != null )
        {
            TeamBuffedLeaderSkillView skillView = skillViewObjectPool.SpawnObject().GetComponent<TeamBuffedLeaderSkillView>();
            skillView.transform.SetParent( tableRect.content, false );
            skillView.Setup( teamLeader, teamHeroes );
            leaderSkillViews.Add( new KeyValuePair<Profile.Hero, TeamBuffedLeaderSkillView>( teamLeader, skillView ) );
        }

        List< KeyValuePair< Config.EnemySkill, RaidBossIntelSkillView > > raidBossSkillViews = new List<KeyValuePair<Config.EnemySkill, RaidBossIntelSkillView>>();
        // Skills flagged HideInUi are left out entirely, so they get no row and do not count
        // toward the RaidBossSkills header check.
        foreach ( string skillId in model.raidBoss.SkillIds )
        {
            Config.EnemySkill enemySkill = ConfigManager.Data.EnemySkills[skillId];

            if( enemySkill.HideInUi == false)
            {
                RaidBossIntelSkillView raidBossSkillView = raidBossSkillViewObjectPool.SpawnObject( ).GetComponent<RaidBossIntelSkillView>( );
                raidBossSkillView.transform.SetParent( tableRect.content, false );
                raidBossSkillView.Setup( model.raidBoss, enemySkill, teamHeroes );
                raidBossSkillViews.Add( new KeyValuePair<Config.EnemySkill, RaidBossIntelSkillView>( enemySkill, raidBossSkillView ) );
            }            
        }

        List< KeyValuePair<Profile.Relic, TeamBuffedRelicView> > relicViews = new List<KeyValuePair<Profile.Relic, TeamBuffedRelicView>>();
        foreach ( string relicId in currentTeam.RelicIds )
        {
            // Empty relic slots are skipped, as are relics whose gear situations do not apply to
            // this raid boss's attacker situations.
            if( !Profile.Player.IsStringValueEmpty ( relicId ) )
            {
                Profile.Relic relic = model.player.Relics[ relicId ];
                // check if relic's situation applies
                if( !Config.Situation.SkillAppliesToSituations( relic.ConfigRelic.GearSituation.SituationIds, model.raidBoss.GetAttackerSituationIds() ) ) continue;
                
                TeamBuffedRelicView relicView = relicViewObjectPool.SpawnObject().GetComponent<TeamBuffedRelicView>();
                relicView.transform.SetParent( tableRect.content, false );
                relicView.Setup( relic, teamHeroes );
                relicViews.Add( new KeyValuePair<Profile.Relic, TeamBuffedRelicView>( relic, relicView ) );
            }
        }

        List< KeyValuePair<Config.Scroll, TeamBuffedScrollView> > scrollViews = new List<KeyValuePair<Config.Scroll, TeamBuffedScrollView>>();
        foreach ( Config.Scroll scroll in model.scrollUtil.scrolls )
        {
            TeamBuffedScrollView scrollView = scrollViewObjectPool.SpawnObject().GetComponent<TeamBuffedScrollView>();
            scrollView.transform.SetParent( tableRect.content, false );
            scrollView.Setup( scroll, teamHeroes );
            scrollViews.Add( new KeyValuePair<Config.Scroll, TeamBuffedScrollView>( scroll, scrollView ) );
        }

        // One frame passes so layout can run before preferred heights and the content width are
        // read.
        yield return null;

        float width = tableRect.content.GetWidth( );

        foreach ( KeyValuePair<Profile.Hero, TeamBuffedLeaderSkillView> kvp in leaderSkillViews )
        {
            leaderSkillItems.Add( kvp.Key );
            // With a layout element, the row spans the content width at its preferred height;
            // otherwise the view's own rect is used.
            UnityEngine.UI.ILayoutElement layoutElement = kvp.Value.GetComponent<UnityEngine.UI.ILayoutElement>( );
            if ( layoutElement != null )
            {
                leaderSkillItemSizes.Add( new Rect( 0f, 0f, width, layoutElement.preferredHeight ) );
            }
            else
            {
                leaderSkillItemSizes.Add( kvp.Value.GetComponent<RectTransform>().rect );
            }
            kvp.Value.Destroy( );
        }

        foreach ( KeyValuePair<Config.EnemySkill, RaidBossIntelSkillView> kvp in raidBossSkillViews )
        {
            raidBossSkillItems.Add( kvp.Key );
            // Raid boss skill views report their own preferred size instead of being measured
            // here.
            Rect rect = kvp.Value.GetPreferredSize();
            raidBossSkillItemSizes.Add( rect );
            kvp.Value.Destroy();
        }

        foreach ( KeyValuePair<Profile.Relic, TeamBuffedRelicView> kvp in relicViews )
        {
            relicItems.Add( kvp.Key );
            UnityEngine.UI.ILayoutElement layoutElement = kvp.Value.GetComponent<UnityEngine.UI.ILayoutElement>();
            if ( layoutElement != null )
            {
                relicItemSizes.Add( new Rect(0f, 0f, width, layoutElement.preferredHeight ) );
            }
            else
            {
                relicItemSizes.Add( kvp.Value.GetComponent<RectTransform>().rect );
            }
            kvp.Value.Destroy();
        }

        foreach ( KeyValuePair<Config.Scroll, TeamBuffedScrollView> kvp in scrollViews )
        {
            scrollItems.Add( kvp.Key );
            UnityEngine.UI.ILayoutElement layoutElement = kvp.Value.GetComponent<UnityEngine.UI.ILayoutElement>();
            if ( layoutElement != null )
            {
                scrollItemSizes.Add( new Rect( 0f, 0f, width, layoutElement.preferredHeight ) );
            }
            else
            {
                scrollItemSizes.Add( kvp.Value.GetComponent<RectTransform>().rect );
            }
            kvp.Value.Destroy();
        }

        yield return null;
    }

    /// <summary>
    /// Keeps the team header title in step with the paged team, with the same numbering and
    /// upper-casing as HeaderItem: page 2 with no name formats 3.
    /// </summary>
    private void OnPagingIndicatorUpdated( PagingIndicator indicator, int selectedPage )
    {
        Profile.Team team = model.player.Teams[selectedPage];
        string title = string.IsNullOrEmpty(team.Display) ? string.Format(LocalizedCardStrings.TEAM_DISPLAY_FORMAT, selectedPage + 1) : team.Display.ToUpper();
        teamSectionHeaderText.text = title;
    }
}
