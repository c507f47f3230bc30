/*
 * Shows an opposing player's defenders next to the local player's team picker, for a guild war
 * match or a practice skirmish, split into a match-up tab and a team-intel tab.
 * SetupAssetDependencies and SetupLayout configure the navigation bar, segmented bar, battle
 * button, team view and pools. SetupSectionData then fills `sections` for the selected tab, and
 * the table rect pulls counts, sizes and views through the ITableDataSource members, each of which
 * indexes that list. Team-intel rows are built ahead of time from pools, and their sizes are
 * cached in lists the data source reads by index. Switching tabs fades a scrim, rebuilds the
 * sections and restores that tab's saved scroll position. Leaving the scene saves the chosen team
 * and the scroll positions.
 */
#pragma warning disable 108,162,168,219,414
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;
using DORTATIA;
using WM.MessageBus;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.GuildWar;
using Hero = DORTATIA.Profile.Hero;
using Relic = DORTATIA.Profile.Relic;

public class GuildWarEnemyDetailsController : SceneController<GuildWarEnemyDetailsModel>, IStaticLocalizer, ITableDataSource {
    /// <summary>
    /// Passed to the player info view's Setup in the match-up tab. Nothing in this class adds
    /// entries to it.
    /// </summary>
    private List<string> blankTemplates = new List<string>();
    /// <summary>
    /// Analytics label for the battle button. It is used only in guild war mode, because practice
    /// mode passes null.
    /// </summary>
    private const string kAnalyticsBattle = "battle";
    /// <summary>
    /// Joined with a hero's analytics details as "{0}_{1}" to label a defender card button in the
    /// match-up tab.
    /// </summary>
    private const string kAnalyticsDefender = "defender";
    /// <summary>
    /// Label for a defender card slot that has no hero configured.
    /// </summary>
    private const string kAnalyticsDefenderNohero = "defender_nohero";
    /// <summary>
    /// These indices serve both as segmented-bar button positions and as slots in
    /// model.segmentVerticalNormalizedPositions. The code casts GuildWarEnemyDetailsModel.Segment
    /// straight to int and compares the result with these constants, so both must use the same
    /// numbering.
    /// </summary>
    private const int SEGMENT_MATCHUP = 0;
    private const int SEGMENT_TEAM_INTEL = 1;
    /// <summary>
    /// Two buttons, and each SetButtonText call supplies exactly two labels in matching order.
    /// </summary>
    private const int NUM_SEGMENTS = 2;

    /// <summary>
    /// Each label is built from a localization key and a fallback text. The code assigns these
    /// labels directly to text fields and passes them where strings are expected.
    /// </summary>
    private static LocalizedString GUILDWAR_BATTLEPREP_ATTACKS = LocalizedString.Create("GUILDWAR_BATTLEPREP_ATTACKS", "Attacks");
    private static LocalizedString GUILDWAR_ENEMYDETAILS_MATCHUP = LocalizedString.Create("GUILDWAR_ENEMYDETAILS_MATCHUP", "MATCH UP");
    private static LocalizedString GUILDWAR_ENEMYDETAILS_CHOOSEYOURTEAM = LocalizedString.Create("GUILDWAR_ENEMYDETAILS_CHOOSEYOURTEAM", "CHOOSE YOUR TEAM");
    private static LocalizedString GUILDWAR_ENEMYDETAILS_GUARDIANTEAM = LocalizedString.Create("GUILDWAR_ENEMYDETAILS_GUARDIANTEAM", "DEFENDERS");
    private static LocalizedString GUILD_WAR_TEAM_INTEL_TITLE = LocalizedString.Create("GUILD_WAR_TEAM_INTEL_TITLE", "War Preparation");
    private static LocalizedString GUILD_WAR_WAR_TEAM = LocalizedString.Create("GUILD_WAR_WAR_TEAM", "War Team");
    private static LocalizedString GUILDWAR_ENEMYDETAILS_ATTACK = LocalizedString.Create("GUILDWAR_ENEMYDETAILS_ATTACK", "ATTACK");
    private static LocalizedString GUILDWAR_ENEMYDETAILS_UNDERATTACK = LocalizedString.Create("GUILDWAR_ENEMYDETAILS_UNDERATTACK", "UNDER ATTACK");
    private static LocalizedString GUILDWAR_ENEMYDETAILS_KILLED = LocalizedString.Create("GUILDWAR_ENEMYDETAILS_KILLED", "KILLED");
    private static LocalizedString PRACTICE_SKIRMISH = LocalizedString.Create("PRACTICE_SKIRMISH", "PRACTICE SKIRMISH");

    /// <summary>
    /// The kinds of table section. `sections` holds the order used by the current tab, and every
    /// data-source member switches on sections[section]. A value with no case falls through to the
    /// defaults: zero items, an empty size, a null item, and reparenting plus destruction on
    /// recycle.
    /// </summary>
    enum Section {
        OtherTeamView,
        TeamSelector,
        TeamSelectorNoVs,
        EnemySkills,
        CounterSkills,
        TeamStats,
        LeaderSkills,
        Relics,
        Scrolls,
    };
    /// <summary>
    /// Set when the battle button is pressed. ControllerWillDisappear then returns at once and
    /// skips saving the team and removing listeners.
    /// </summary>
    private bool navigatingToBattle;
    public GameObject objectPoolRoot;
    public TableRect tableRect;
    /// <summary>
    /// Held only while a tab-switch coroutine runs, and cleared back to null when that coroutine
    /// finishes.
    /// </summary>
    private InputBlocker inputBlocker;

    //Pooled object positions
    Vector3 pooledObjectPosition;
    //Section cards
    public GameObject sectionHeaderPrefab;
    /// <summary>
    /// Created in SetupLayout with three starting objects. HeaderItem spawns headers from it, and
    /// RecycleHeader returns them through their PoolableObject component.
    /// </summary>
    ObjectPool sectionHeaderObjectPool;
    Rect sectionHeaderSize;
    //NavigationBar
    public NavigationBarMiddleTextImage navigationItemPrefab;
    /// <summary>
    /// Instantiated only when team selection is shown in guild war mode. It then replaces the
    /// navigation bar's plain title.
    /// </summary>
    private NavigationBarMiddleTextImage navigationItem;
    public SegmentedBar segmentedBar;
    /// <summary>
    /// Overlay over the table that is faded in before a tab rebuild and faded out afterwards.
    /// </summary>
    public Image tableScrim;
    //EnemySkillsView
    public HeroCard enemySkillHeroCardPrefab;
    /// <summary>
    /// Supplies hero cards for the enemy-skill rows and for the cards placed inside counter-skill
    /// rows.
    /// </summary>
    ObjectPool enemySkillHeroCardPool;
    /// <summary>
    /// Holds one rect per enemy hero, indexed like model.EnemyPlayer.Heroes. It is allocated at
    /// full length before it is filled, so SizeForItem can read any index.
    /// </summary>
    List<Rect> enemySkillSizes;
    //CounterSkillsView
    public GuildWarEnemyDetailsHeroRow counterSkillItemPrefab;
    /// <summary>
    /// Pool for counter-skill rows. OnDestroy releases it together with the hero card pool.
    /// </summary>
    ObjectPool counterSkillItemObjectPool;
    /// <summary>
    /// Same layout as enemySkillSizes: one rect per enemy hero, in the same order.
    /// </summary>
    List<Rect> counterSkillSizes;
    //LeaderSkillsView, RelicsView, ScrollsView
    List<Hero> leaderSkillItems = new List<Hero>();
    /// <summary>
    /// Paired with leaderSkillItems: entry i of each list describes row i of the LeaderSkills
    /// section. The relic and scroll lists below follow the same pattern. All six lists are cleared
    /// and refilled together in SetupTeamIntelSectionData.
    /// </summary>
    List<Rect> leaderSkillItemSizes = new List<Rect>();
    /// <summary>
    /// Holds the equipped heroes of the team on the currently selected page. It is refreshed during
    /// layout, on every page change and on every team-intel rebuild, and it is passed to each
    /// leader, relic and scroll row's Setup.
    /// </summary>
    List<Hero> heroesOnTeam;
    List<Relic> relicItems = new List<Relic>();
    List<Rect> relicItemSizes = new List<Rect>();
    List<Scroll> scrollItems = new List<Scroll>();
    List<Rect> scrollItemSizes = new List<Rect>();
    //TeamStatsView
    public TeamStats teamStatsView;
    /// <summary>
    /// Measured once in SetupLayout from the stats view's RectTransform. The single TeamStats row
    /// always uses this size.
    /// </summary>
    Rect teamStatsViewSize;
    //LeaderSkillsView empty
    public TextMeshProUGUI noLeaderEquipped;
    /// <summary>
    /// Set to the full panel width by the label's preferred height. It is used as the LeaderSkills
    /// footer size when the selected team has no leader.
    /// </summary>
    Rect noLeaderEquippedSize;
    //LeaderSkillsView data
    public TeamBuffedLeaderSkillView skillViewPrefab;
    ObjectPool skillViewObjectPool;
    //RelicsView data
    public TeamBuffedRelicView relicViewPrefab;
    ObjectPool relicViewObjectPool;
    //ScrollsView data
    public TeamBuffedScrollView scrollViewPrefab;
    ObjectPool scrollViewObjectPool;
    //RelicsView empty
    public TextMeshProUGUI noRelicEquipped;
    Rect noRelicEquippedSize;
    //ScrollsView empty
    public TextMeshProUGUI noScrollEquipped;
    Rect noScrollEquippedSize;
    //TheirTeamView
    Rect theirTeamItemSize;
    /// <summary>
    /// A single shared view used as the OtherTeamView row. It is parked off screen when recycled,
    /// never destroyed.
    /// </summary>
    public GuildWarPlayerInfoView theirPlayerInfoView;

    //TeamSelectorView
    public GameObject teamSectionItem;
    /// <summary>
    /// Shown only for Section.TeamSelector and hidden for TeamSelectorNoVs, both of which use the
    /// same teamSectionItem object.
    /// </summary>
    public GameObject teamSectionItemVsImage;
    public ScrollableTeamView scrollableTeamView;
    Rect teamSectionItemSize;
    public RectTransform teamScrollViewRoot;
    public TeamScrollCardView teamScrollViewPrefab;
    /// <summary>
    /// Created from the prefab in SetupLayout and filled with the player's equipped scrolls.
    /// </summary>
    private TeamScrollCardView teamScrollView;

    //Battle button
    public DarkenButton battleButton;
    public Image battleButtonImage;
    public TextMeshProUGUI battleButtonAmount;
    public TextMeshProUGUI battleButtonLabel;

    //Pencil button
    public DarkenButton pencilButton;
    public GameObject teamEditChoicePrefab;

    //General Flags
    private bool isExpired = false;

    //Debugging
    private ThriftServer.Response<GuildWarMatchDetailsResponse> debugDetailsResponse;

    /// <summary>
    /// The value -1 keeps OnPagingIndicatorUpdated from logging until SetupLayout stores the
    /// starting page.
    /// </summary>
    private int analyticsTeamPageIndex = -1;//used to send analytics data only when there is a change of team

    /// <summary>
    /// Rebuilt from scratch by SetupSectionData. Table section i always maps to sections[i].
    /// </summary>
    private List<Section> sections = new List<Section>();

    #region Datasource

    /// <summary>
    /// One table section per entry in `sections`.
    /// </summary>
    int ITableDataSource.NumberOfSections(TableRect tableRect) {
        return sections.Count;
    }

    int ITableDataSource.NumberOfItems(TableRect tableRect, int section) {
        // Enemy and counter skills get one row per enemy hero. Single-view sections get exactly
        // one row. List sections use their cached item counts, which can be zero, and in that case
        // only the footer shows, if SizeForFooter and FooterItem supply one.
        int numItems = 0;
        Section s = sections[section];
        switch (s) {
            case Section.EnemySkills:
            case Section.CounterSkills:
                numItems = model.EnemyPlayer.Heroes.Count;
                break;
            case Section.OtherTeamView:
            case Section.TeamSelector:
            case Section.TeamSelectorNoVs:
            case Section.TeamStats:
                numItems = 1;
                break;
            case Section.LeaderSkills:
                numItems = leaderSkillItems.Count;
                break;
            case Section.Relics:
                numItems = relicItems.Count;
                break;
            case Section.Scrolls:
                numItems = scrollItems.Count;
                break;
            default:
                break;
        }

        return numItems;
    }

    Rect ITableDataSource.SizeForItem(TableRect tableRect, int section, int index) {
        // Starts from emptyRect so that unknown sections get no space. List-backed sizes are read
        // by the same index that Item uses, so each size list must stay as long as its item count.
        Rect itemRect = emptyRect;
        Section s = sections[section];
        switch (s) {
            case Section.CounterSkills:
                itemRect = counterSkillSizes[index];
                break;
            case Section.EnemySkills:
                itemRect = enemySkillSizes[index];
                break;
            case Section.LeaderSkills:
                itemRect = leaderSkillItemSizes[index];
                break;
            case Section.OtherTeamView:
                itemRect = theirTeamItemSize;
                break;
            case Section.Relics:
                itemRect = relicItemSizes[index];
                break;
            case Section.Scrolls:
                itemRect = scrollItemSizes[index];
                break;
            case Section.TeamSelector:
            case Section.TeamSelectorNoVs:
                itemRect = teamSectionItemSize;
                break;
            case Section.TeamStats:
                itemRect = teamStatsViewSize;
                break;
            default:
                break;
        }

        return itemRect;
    }

    /// <summary>
    /// Pooled rows go back to their pools. The shared single views are only moved to the parking
    /// position, because the same object is handed out again. The team selector also tells the
    /// scrollable view to optimize for being off screen. List rows use PoolableObject.Destroy when
    /// that component is present and are otherwise destroyed outright.
    /// </summary>
    void ITableDataSource.RecycleItem(TableRect tableRect, int section, int index, GameObject obj) {
        Section s = sections[section];
        switch (s) {
            case Section.CounterSkills:
                counterSkillItemObjectPool.PoolObject(obj);
                break;
            case Section.EnemySkills:
                enemySkillHeroCardPool.PoolObject(obj);
                break;
            case Section.OtherTeamView:
            case Section.TeamStats:
                obj.transform.position = pooledObjectPosition;
                break;
            case Section.TeamSelector:
            case Section.TeamSelectorNoVs:
                obj.transform.position = pooledObjectPosition;
                scrollableTeamView.OptimizeForOffscreen();
                break;
            case Section.LeaderSkills:
            case Section.Relics:
            case Section.Scrolls:
                PoolableObject pObj = obj.GetComponent<PoolableObject>();
                if(pObj != null) {
                    pObj.Destroy();
                }
                else {
                    UnityEngine.Object.Destroy(obj);
                }
                break;
            default:
                obj.transform.SetParent(this.transform);
                UnityEngine.Object.Destroy(obj);
                break;
        }
    }

    /// <summary>
    /// Returns the view for one row. Pooled rows are spawned and set up on every call, while
    /// single-view sections hand back the same shared object each time.
    /// </summary>
    GameObject ITableDataSource.Item(TableRect tableRect, int section, int index) {
        GameObject obj = null;
        Section s = sections[section];
        switch (s) {
            case Section.CounterSkills:
                Hero enemySkillHero = model.EnemyPlayer.Heroes[index];
                bool enemySkillHeroKilled = model.EnemyPlayer.HeroesKilled[index];
                // Read on every call, so a counter row is always evaluated against the team on the
                // currently shown page.
                Team team = TeamUtil.instance.GetTeam(scrollableTeamView.PagingIndicator.selectedPage);
                obj = counterSkillItemObjectPool.SpawnObject();
                GuildWarEnemyDetailsHeroRow row = obj.GetComponent<GuildWarEnemyDetailsHeroRow>();
                // A reused row already holds its hero card, so a new card is attached only the
                // first time a row is spawned without one.
                if (row.heroCard == null) {
                    GameObject heroCardObj = enemySkillHeroCardPool.SpawnObject();
                    HeroCard heroCard = heroCardObj.GetComponent<HeroCard>();
                    row.AddHeroCard(heroCard);
                }
                row.Setup(enemySkillHero, team, enemySkillHeroKilled);
                break;
            case Section.EnemySkills:
                Hero heroData = model.EnemyPlayer.Heroes[index];
                bool heroKilled = model.EnemyPlayer.HeroesKilled[index];
                obj = enemySkillHeroCardPool.SpawnObject();
                HeroCard card = obj.GetComponent<HeroCard>();
                card.Setup(heroData, card, heroKilled);
                break;
            case Section.LeaderSkills:
                obj = skillViewObjectPool.SpawnObject();
                Hero leaderHero = leaderSkillItems[index];
                TeamBuffedLeaderSkillView leaderSkillView = obj.GetComponent<TeamBuffedLeaderSkillView>();
                leaderSkillView.Setup(leaderHero, heroesOnTeam);
                // Shows the divider on every row except the last. For example, with three leader
                // rows, indexes 0 and 1 show it and index 2 hides it.
                leaderSkillView.bottomDivider.SetActive(index < (leaderSkillItems.Count - 1));
                break;
            case Section.OtherTeamView:
                obj = theirPlayerInfoView.gameObject;
                break;
            case Section.Relics:
                obj = relicViewObjectPool.SpawnObject();
                Relic itemData = relicItems[index];
                TeamBuffedRelicView relicView = obj.GetComponent<TeamBuffedRelicView>();
                relicView.Setup(itemData, heroesOnTeam);
                relicView.bottomDivider.SetActive(index < (relicItems.Count - 1));
                break;
            case Section.Scrolls:
                obj = scrollViewObjectPool.SpawnObject();
                Scroll scroll = scrollItems[index];
                TeamBuffedScrollView scrollView = obj.GetComponent<TeamBuffedScrollView>();
                scrollView.Setup(scroll, heroesOnTeam);
                scrollView.bottomDivider.SetActive(index < (scrollItems.Count - 1));
                break;
            case Section.TeamSelector:
            case Section.TeamSelectorNoVs:
                // Both selector sections return the same object and switch it to its on-screen
                // mode. The only difference between them is whether the vs image is shown.
                obj = teamSectionItem;
                scrollableTeamView.OptimizeForOnscreen();
                teamSectionItemVsImage.SetActive(s == Section.TeamSelector);
                break;
            case Section.TeamStats:
                obj = teamStatsView.gameObject;
                // Reloaded each time the row is requested, so the stats follow the currently
                // selected page.
                Team team2 = TeamUtil.instance.GetTeam(scrollableTeamView.PagingIndicator.selectedPage);
                teamStatsView.LoadWithTeam(team2, ProfileManager.Player);
                break;
            default:
                break;
        }

        return obj;
    }

    /// <summary>
    /// Headers come from sectionHeaderObjectPool, so they are normally returned through
    /// PoolableObject. Anything without that component is destroyed.
    /// </summary>
    void ITableDataSource.RecycleHeader(TableRect tableRect, int section, GameObject obj) {
        PoolableObject pObj = obj.GetComponent<PoolableObject>();
        if(pObj) {
            pObj.Destroy();
        }
        else {
            UnityEngine.Object.Destroy(obj);
        }
    }

    /// <summary>
    /// Titled sections get the prefab header size. The three single-view sections get emptyRect,
    /// which matches HeaderItem returning null for them.
    /// </summary>
    Rect ITableDataSource.SizeForHeader(TableRect tableRect, int section) {
        Rect sectionRect = emptyRect;
        Section s = sections[section];
        switch (s) {
            case Section.EnemySkills:
            case Section.CounterSkills:
            case Section.TeamStats:
            case Section.LeaderSkills:
            case Section.Relics:
            case Section.Scrolls:
                sectionRect = sectionHeaderSize;
                break;
            case Section.OtherTeamView:
            case Section.TeamSelector:
            case Section.TeamSelectorNoVs:
                sectionRect = emptyRect;
                break;
            default:
                break;
        }
        return sectionRect;
    }

    /// <summary>
    /// Picks a localized title for each section kind. For sections without a title it returns null
    /// and spawns nothing.
    /// </summary>
    GameObject ITableDataSource.HeaderItem(TableRect tableRect, int section) {
        GameObject obj = null;
        string titleText = string.Empty;
        bool goodToChange = true;
        Section s = sections[section];
        switch (s) {
            case Section.EnemySkills:
            case Section.CounterSkills:
                titleText = LocalizedCardStrings.ENEMY_SKILLS;
                break;
            case Section.LeaderSkills:
                titleText = LocalizedCardStrings.LEADER_SKILLS;
                break;
            case Section.Relics:
                titleText = LocalizedCardStrings.RELICS;
                break;
            case Section.Scrolls:
                titleText = LocalizedCardStrings.SCROLLS;
                break;
            case Section.TeamStats:
                titleText = LocalizedCardStrings.TEAM_STATS;
                break;
            case Section.OtherTeamView:
            case Section.TeamSelector:
            case Section.TeamSelectorNoVs:
            default:
                goodToChange = false;
                break;
        }

        if (goodToChange == true) {
            obj = sectionHeaderObjectPool.SpawnObject();

            // The true argument includes inactive children, so every text in the header gets the
            // title, including any that are currently hidden.
            TextMeshProUGUI[] tms = obj.GetComponentsInChildren<TextMeshProUGUI>(true);
            for (int i = 0; i < tms.Length; i++) {
                tms[i].text = titleText;
            }
        }

        return obj;
    }

    /// <summary>
    /// Footers are always one of the three shared "none equipped" labels, so they are parked rather
    /// than destroyed.
    /// </summary>
    void ITableDataSource.RecycleFooter(TableRect tableRect, int section, GameObject obj) {
        obj.transform.position = pooledObjectPosition;
    }

    /// <summary>
    /// Uses the same conditions as FooterItem, so a footer gets a size exactly when it gets an
    /// object. For example, a selected team with zero equipped relics gets noRelicEquippedSize here
    /// and the noRelicEquipped label there. Every other case returns emptyRect.
    /// </summary>
    Rect ITableDataSource.SizeForFooter(TableRect tableRect, int section) {
        Rect recyclableRect = emptyRect;
        Team team = TeamUtil.instance.GetTeam(scrollableTeamView.PagingIndicator.selectedPage);
        Section s = sections[section];
        switch (s) {
            case Section.Relics:
                recyclableRect = team.GetEquippedRelicCount() == 0 ? noRelicEquippedSize : emptyRect;
                break;
            case Section.Scrolls:
                recyclableRect = model.scrollUtil.scrolls.Count == 0 ? noScrollEquippedSize : emptyRect;
                break;
            case Section.LeaderSkills:
                recyclableRect = team.GetLeaderHero(ProfileManager.Player.Heroes) == null ? noLeaderEquippedSize : emptyRect;
                break;
            default:
                break;
        }

        return recyclableRect;
    }

    /// <summary>
    /// Returns one of the three shared labels when its section has nothing to show, and null
    /// otherwise. The conditions must stay identical to those in SizeForFooter.
    /// </summary>
    GameObject ITableDataSource.FooterItem(TableRect tableRect, int section) {
        GameObject obj = null;
        Team team = TeamUtil.instance.GetTeam(scrollableTeamView.PagingIndicator.selectedPage);
        Section s = sections[section];
        switch (s) {
            case Section.Relics:
                obj = team.GetEquippedRelicCount() == 0 ? noRelicEquipped.gameObject : null;
                break;
            case Section.Scrolls:
                obj = model.scrollUtil.scrolls.Count == 0 ? noScrollEquipped.gameObject : null;
                break;
            case Section.LeaderSkills:
                obj = team.GetLeaderHero(ProfileManager.Player.Heroes) == null ? noLeaderEquipped.gameObject : null;
                break;
            default:
                break;
        }
        return obj;
    }
    #endregion

    /// <summary>
    /// Both pools are created only when the team-intel data is built, so the null checks cover
    /// scenes where that tab was never opened.
    /// </summary>
    public override void OnDestroy() {
        if (counterSkillItemObjectPool != null) {
            counterSkillItemObjectPool.Destroy();
            counterSkillItemObjectPool = null;
        }

        if (enemySkillHeroCardPool != null) {
            enemySkillHeroCardPool.Destroy();
            enemySkillHeroCardPool = null;
        }
        base.OnDestroy();
    }

    // Unity specific

    public override SceneModel DebugSceneModel() {
        // Get battleActivity from Server
        string activityName = DebugGuildWarData.GetFirstActiveGuildWarActivity();
        // Debug entry: looks up the first active guild war activity and its current match, then
        // queues a match-details request whose response SetupAssetDependencies waits for. The
        // model is returned straight away with empty match details and an empty enemy id, which
        // are filled in after the response arrives.
        GuildWarMatch currentMatch = ProfileManager.Player.GuildWars[activityName].CurrentMatch;
        GuildWarMatchDetails matchDetails = new GuildWarMatchDetails(currentMatch.MatchId, activityName);

        GuildWarMatchDetailsRequest request = new GuildWarMatchDetailsRequest(currentMatch.MatchId);
        ThriftServer.Request call = new ThriftServer.Request {
            url = "guildwar/matchdetails",
            payload = request
        };

        debugDetailsResponse = ThriftServer.instance.QueueRequest<GuildWarMatchDetailsResponse>(call);

        GuildWarActivity activity = ConfigManager.Data.GuildWarActivities[activityName];

        return GuildWarEnemyDetailsModel.ModelForGuildWar(string.Empty, matchDetails, false, new ScrollEquipUtil(ProfileManager.Player, activity));
    }


    /// <summary>
    /// When a debug request is pending, this polls once per frame until it is done. It then copies
    /// the payload into the match details and chooses the first opposing player who is not
    /// defeated. If every opposing player is defeated, enemyGamerId keeps its earlier value.
    /// </summary>
    public override IEnumerator SetupAssetDependencies() {
        if(debugDetailsResponse != null) {
            while(!debugDetailsResponse.done) {
                yield return null;
            }
            model.matchDetails.SetWithResponse(debugDetailsResponse.payload);

            // Choose any non-defeated enemy for debugging.
            List<GuildWarPlayerInfo> players = model.matchDetails.GetPlayerList(DORTATIA.Profile.GuildWarMatch.Side.Theirs);
            for (int i = 0; i < players.Count; ++i) {
                GuildWarPlayerInfo cur = players[i];
                if (!cur.IsDefeated) {
                    model.enemyGamerId = cur.SocialBasicInfo.GamerId;
                    break;
                }
            }
        }
        // Computed here, before SetupLayout parks any view at this position.
        pooledObjectPosition = ObjectPool.PooledObjectPositionFromRT(mainPanel);

        if(!model.isPracticeMode) {
            GuildWarActivity activity = model.matchDetails.GuildWarActivity;
            Asset attackIcon = ConfigManager.Data.Assets[activity.AttackImageAssetId];
            // Registers the attack icon for synchronous loading so that SetupLayout can read it
            // with GetSync.
            assetLoader.AddSync<Sprite>(attackIcon);

            model.RefreshTargetState();
        }
    }

    /// <summary>
    /// Order matters here. The scroll utility must exist before the guild-war or practice branch
    /// uses it. The shared views are measured before they are parked. All pools and footer sizes
    /// are ready before SetupSectionData runs. The data source is assigned only after the sections
    /// exist, so the first ReloadData sees filled lists and size caches.
    /// </summary>
    public override IEnumerator SetupLayout() {
        Singleton<AudioManager>.instance.PlayNonBattleMusic(false);

        Player player = ProfileManager.Player;
        // Created only when the incoming model did not already supply a scroll utility.
        if (model.scrollUtil == null) {
            model.scrollUtil = new ScrollEquipUtil(player, model.situationProvider);
        }

        if (!model.isPracticeMode) {
            // If the current match has expired, close out the scene. If this controller was accessed via
            // deeplink, then the scene stack will be corrupted.
            if (model.IsShowingCurrentMatch && model.matchDetails.IsExpired()) {
                // Set before the scene is popped, so both disappear callbacks return early instead
                // of touching views and listeners that were never set up.
                isExpired = true;
                Singleton<DORTATIA.SceneManager>.instance.PopToScene(Scene.GuildWarOverview);
                yield break;
            }

            // Setup the navbar.
            GuildWarActivity activity = model.matchDetails.GuildWarActivity;
            Asset attackIcon = ConfigManager.Data.Assets[activity.AttackImageAssetId];
            Sprite attackImage = assetLoader.GetSync<Sprite>(attackIcon);

            // Attacks the local player has left on our side of the match, shown against the
            // activity's total. For example, 2 left of 3 displays as "2/3".
            int remainingAttacks = model.matchDetails.GetRemainingAttacksForGamerId(player.BasicInfo.GamerId, DORTATIA.Profile.GuildWarMatch.Side.Ours);

            model.scrollUtil.CleanseScrolls(player);

            NavigationBar navigationBar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);

            // Showing choose your team screen with print instead of guardian team screen.
            if (ShouldShowTeamSelection(model.targetState, model.enemyGamerId)) {
                // The title and subtitle are empty because the custom middle item built below
                // takes their place.
                navigationBar.SetupNavigationItems(OnBackButtonPressed, string.Empty, string.Empty);

                // Set up the special navigation (top bar) for the choose team print.
                navigationItem = GameObject.Instantiate(navigationItemPrefab);
                navigationItem.title.text = GUILDWAR_ENEMYDETAILS_CHOOSEYOURTEAM;
                navigationItem.leftImage.gameObject.SetActive(false);
                navigationItem.leftSubtitle.text = GUILDWAR_BATTLEPREP_ATTACKS;
                navigationItem.rightImage.sprite = attackImage;
                navigationItem.rightImage.gameObject.SetActive(true);
                navigationItem.rightSubtitle.text = Util.Format("{0}/{1}", remainingAttacks, activity.AttacksPerMatch);

                // Fills the navigation bar's middle container with the custom item.
                navigationItem.GetComponent<RectTransform>().SetParentAndFill(navigationBar.middleContainer.GetComponent<RectTransform>());
                navigationItem.UpdatePadding();
            } else {
                // Viewing your own team's intel shows the team-intel title. Any other target shows
                // the defenders title.
                DORTATIA.Config.LocalizedString locString = model.isYourTeamIntel ? GUILD_WAR_TEAM_INTEL_TITLE : GUILDWAR_ENEMYDETAILS_GUARDIANTEAM;
                navigationBar.SetupNavigationItems(OnBackButtonPressed, locString, string.Empty);
            }

            // Configure segmented bar.
            this.segmentedBar.buttonCount = NUM_SEGMENTS;
            // Restored from the model, so coming back to this scene reopens the tab that was last
            // selected.
            this.segmentedBar.selectedIndex = SegmentToIndex(model.SelectedSegment);
            // The first button is labelled war team for your own intel and match up otherwise. The
            // second button is always team intel.
            if (model.isYourTeamIntel) {
                this.segmentedBar.SetButtonText(new string[] { GUILD_WAR_WAR_TEAM, LocalizedCardStrings.TEAM_INTEL });
            } else {
                this.segmentedBar.SetButtonText(new string[] { GUILDWAR_ENEMYDETAILS_MATCHUP, LocalizedCardStrings.TEAM_INTEL });
            }
            // Each button is bound by its fixed index, so the handlers depend on button order
            // matching the segment constants.
            this.segmentedBar.buttons[SEGMENT_MATCHUP].darkenButton.Setup(OnMatchUpSegmentPressed);
            this.segmentedBar.buttons[SEGMENT_TEAM_INTEL].darkenButton.Setup(OnSkillsSegmentPressed);

            // The size is read first, then the view is parked until the table asks for the row.
            // Parking first would not change the rect, but it keeps the view hidden until the
            // table places it.
            theirTeamItemSize = theirPlayerInfoView.GetComponent<RectTransform>().rect;
            theirPlayerInfoView.transform.position = pooledObjectPosition;

            teamSectionItemSize = teamSectionItem.GetComponent<RectTransform>().rect;
            teamSectionItem.transform.position = pooledObjectPosition;

            //Fetch Info about local attacker
            model.RefreshTargetState();

            //Setup attack button
            this.battleButtonImage.sprite = attackImage;
            // The battle button's image shows the activity's attack icon, and its label and
            // visibility are then set from the target state refreshed just above.
            this.battleButton.Setup(OnBattleButtonPressed, null, kAnalyticsBattle);
            this.RefreshBattleButtonForState(model.targetState, model.enemyGamerId);

            //Adjust skill heroes
            List<Hero> enemyHeroes = model.EnemyPlayer.Heroes;
            List<Relic> enemyRelics = model.EnemyPlayer.Relics;

            // Every enemy hero is configured for the model's activity, using the enemy's relics
            // and the full enemy hero list, before any card or row reads their values.
            foreach (Hero enemyHero in enemyHeroes) {
                enemyHero.ConfigureForPvpActivity(model.activity, enemyRelics, false, enemyHeroes);
            }
        } else {
            //Currently nothing to do for setting up the navbar other than to show the scene name, hero power, and the back button.
            model.scrollUtil.CleanseScrolls(player);
            NavigationBar navigationBar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
            // Practice mode shows a fixed title, and it passes an extra null argument in the
            // fourth parameter.
            navigationBar.SetupNavigationItems(OnBackButtonPressed, PRACTICE_SKIRMISH, string.Empty, null);

            // Configure segmented bar.
            this.segmentedBar.buttonCount = NUM_SEGMENTS;
            this.segmentedBar.selectedIndex = SegmentToIndex(model.SelectedSegment);
            this.segmentedBar.SetButtonText(new string[] { GUILDWAR_ENEMYDETAILS_MATCHUP, LocalizedCardStrings.TEAM_INTEL });
            this.segmentedBar.buttons[SEGMENT_MATCHUP].darkenButton.Setup(OnMatchUpSegmentPressed);
            this.segmentedBar.buttons[SEGMENT_TEAM_INTEL].darkenButton.Setup(OnSkillsSegmentPressed);

            theirTeamItemSize = theirPlayerInfoView.GetComponent<RectTransform>().rect;
            theirPlayerInfoView.transform.position = pooledObjectPosition;

            teamSectionItemSize = teamSectionItem.GetComponent<RectTransform>().rect;
            teamSectionItem.transform.position = pooledObjectPosition;

            //Show the player the attack button
            battleButton.Setup(OnBattleButtonPressed, null, null);
            // Practice battles show no attack icon or remaining-attack count.
            battleButtonImage.gameObject.SetActive(false);
            battleButtonAmount.gameObject.SetActive(false);

            //Adjust skill heroes
            List<Hero> enemyHeroes = model.EnemyPlayer.Heroes;
            List<Relic> enemyRelics = model.EnemyPlayer.Relics;

            foreach (Hero enemyHero in enemyHeroes) {
                enemyHero.ConfigureForPvpActivity(model.activity, enemyRelics, false, enemyHeroes);
            }
        }
        //Setup Team View
        List<Team> teams = TeamUtil.instance.teamList;
        int pageIndex;
        // In practice mode the page comes from the model, where ControllerWillDisappear stores it.
        // In a guild war it is the team assigned to the activity's situation.
        if (model.isPracticeMode) {
            pageIndex = model.practiceModelTeamSelectorIndex;
        }
        else {
            GuildWarActivity activity = model.matchDetails.GuildWarActivity;
            pageIndex = TeamUtil.instance.GetTeamIndexForSituation(activity);
        }
        Team t = TeamUtil.instance.GetTeam(pageIndex);
        // The first fill of heroesOnTeam. It must come before SetupSectionData, which builds
        // leader rows from it.
        this.heroesOnTeam = t.GetEquippedHeroes(player.Heroes);
        scrollableTeamView.SetupWithTeams(teams, player, model.scrollUtil.scrolls, model.activity, model.situationProvider,
            true, pageIndex);
        // These three subscriptions, plus the scroll card listener below, are removed in
        // ControllerWillDisappear.
        scrollableTeamView.PagingIndicator.Observers += OnPagingIndicatorUpdated;
        scrollableTeamView.heroCardPressed.AddListener(OnTeamHeroCardPressed);
        scrollableTeamView.relicCardPressed.AddListener(OnTeamRelicCardPressed);
        pencilButton.GetOrAddComponent<DarkenButton>().Setup(OnEditTeamPressed);

        //Setup Scroll View
        teamScrollView = GameObject.Instantiate(teamScrollViewPrefab);
        teamScrollView.GetComponent<RectTransform>().SetParentAndFill(teamScrollViewRoot);
        // The scroll view is loaded from the scroll utility's scrolls, the same list the battle
        // model and the scroll callbacks use.
        teamScrollView.LoadWithScrolls(model.scrollUtil.scrolls, player, assetLoader);
        teamScrollView.scrollCardPressed.AddListener(OnTeamScrollCardPressed);

        //Setup Table Rect
        sectionHeaderObjectPool = new ObjectPool(sectionHeaderPrefab, 3, mainPanel.gameObject);
        sectionHeaderObjectPool.OptimizeForUi(false, false, 3, mainPanel);
        sectionHeaderSize = sectionHeaderPrefab.GetComponent<RectTransform>().rect;

        // Leader, relic and scroll row pools each start with two objects.
        skillViewObjectPool = new ObjectPool(skillViewPrefab.gameObject, 2, mainPanel.gameObject);
        skillViewObjectPool.OptimizeForUi(false, false, 3, mainPanel);

        relicViewObjectPool = new ObjectPool(relicViewPrefab.gameObject, 2, mainPanel.gameObject);
        relicViewObjectPool.OptimizeForUi(false, false, 3, mainPanel);

        scrollViewObjectPool = new ObjectPool(scrollViewPrefab.gameObject, 2, mainPanel.gameObject);
        scrollViewObjectPool.OptimizeForUi(false, false, 3, mainPanel);

        teamStatsViewSize = teamStatsView.GetComponent<RectTransform>().rect;
        // Each footer spans the full panel width, and its height is its label's preferred text
        // height.
        noLeaderEquippedSize = new Rect(0, 0, this.mainPanel.GetWidth(), noLeaderEquipped.preferredHeight);
        noRelicEquippedSize = new Rect(0, 0, this.mainPanel.GetWidth(), noRelicEquipped.preferredHeight);
        noScrollEquippedSize = new Rect(0, 0, this.mainPanel.GetWidth(), noScrollEquipped.preferredHeight);

        // Parked off screen until the table requests the stats row or a footer.
        teamStatsView.transform.position = pooledObjectPosition;
        noLeaderEquipped.transform.position = pooledObjectPosition;
        noRelicEquipped.transform.position = pooledObjectPosition;
        noScrollEquipped.transform.position = pooledObjectPosition;

        // Waits one frame, then runs the section setup to completion before the table is
        // configured.
        yield return null;
        yield return StartCoroutine(SetupSectionData());

        // Stored only now, so page changes made while the team view was being set up are not
        // logged as swipes.
        analyticsTeamPageIndex = pageIndex;
        // The table uses sticky headers, 10 units between rows, no extra space between sections
        // and a bottom margin of 50. The saved position for the selected tab is applied after
        // ReloadData and before ReloadUI.
        tableRect.dataSource = this;
        tableRect.stickyHeaders = true;
        tableRect.lineSpacing = 10;
        tableRect.sectionSpacing = 0;
        tableRect.bottomMargin = 50;
        tableRect.ReloadData();
        tableRect.verticalNormalizedPosition = model.segmentVerticalNormalizedPositions[(int)model.SelectedSegment];
        tableRect.ReloadUI(false);
    }

    /// <summary>
    /// Returns at once if the match expired or a battle is starting. Otherwise it saves the
    /// selected page as the activity's team, waiting for that coroutine when it starts, or stores
    /// the page in the model in practice mode. It then removes listeners and saves the table
    /// position.
    /// </summary>
    public override IEnumerator ControllerWillDisappear() {
        if (isExpired) {
            yield break;
        }
        if (navigatingToBattle) {
            yield break;
        }
        if (!model.isPracticeMode) {
            GuildWarActivity activity = model.matchDetails.GuildWarActivity;
            Coroutine cr = this.StartCoroutine_FastNull(TeamUtil.instance.SetTeamForSituation(scrollableTeamView.PagingIndicator.selectedPage, activity, true));
            if (cr != null) // StartCoroutine returns null if game object is destroyed
                yield return cr;
        } else {
            model.practiceModelTeamSelectorIndex = scrollableTeamView.PagingIndicator.selectedPage;
        }
        scrollableTeamView.PagingIndicator.Observers -= OnPagingIndicatorUpdated;
        scrollableTeamView.heroCardPressed.RemoveListener(OnTeamHeroCardPressed);
        scrollableTeamView.relicCardPressed.RemoveListener(OnTeamRelicCardPressed);
        teamScrollView.scrollCardPressed.RemoveListener(OnTeamScrollCardPressed);

        // Table updates stop before the position is read, so the saved value is not changed by
        // further layout while the scene closes.
        tableRect.skipUpdateTableRect = true;
        // Clamped into 0..1, so an overscrolled value such as 1.08 is stored as 1.
        model.verticalNormalizedPosition = Mathf.Clamp(tableRect.verticalNormalizedPosition, 0, 1);
        model.segmentVerticalNormalizedPositions[(int)model.SelectedSegment] = Mathf.Clamp(tableRect.verticalNormalizedPosition, 0, 1);
        yield break;
    }

    /// <summary>
    /// Recycles every table row, resets the shared hero card pool, recycles the team view and
    /// clears the enemy player. All of this is skipped only for an expired match.
    /// </summary>
    public override void ControllerDidDisappear() {
        if (isExpired) {
            return;
        }
        tableRect.skipUpdateTableRect = true;
        tableRect.RecycleChildren(true);

        Singleton<ChromeManager>.instance.cards.heroCardObjectPool.Reset();
        scrollableTeamView.Recycle();

        model.ClearEnemyPlayer();
    }
    //Reload team previews, for potential display change
    public override IEnumerator ModalWillDisappear(IModalController modal) {
        // Only the team-edit modal triggers a refresh. The teams are reloaded at the current page
        // so that an unequip or rename shows up, with nulls passed in place of the scrolls,
        // activity and situation.
        if (modal.sceneModel.scene == Scene.GenericPrefabModal) {//edit team modal context
            List<Team> teams = TeamUtil.instance.teamList;
            scrollableTeamView.SetupWithTeams(teams, ProfileManager.Player, null, null, null, true, scrollableTeamView.PagingIndicator.selectedPage, null);
        }
        yield break;
    }
    #region Scroll callbacks
    /// <summary>
    /// Logs a swipe only when the page differs from the last logged page. It then recomputes
    /// whether the battle button is disabled and refreshes heroesOnTeam. Leader, relic and scroll
    /// rows that were already built are not rebuilt here.
    /// </summary>
    private void OnPagingIndicatorUpdated(PagingIndicator indicator, int selectedPage) {
        Team team = TeamUtil.instance.GetTeam(selectedPage);
        if (analyticsTeamPageIndex >= 0 && selectedPage != analyticsTeamPageIndex) {
            Singleton<Analytics>.instance.NavigationButtonPress(model.scene.ToString(), "TeamViewSwipe", string.Format("{0}", analyticsTeamPageIndex), string.Format("{0}", selectedPage));
            analyticsTeamPageIndex = selectedPage;
        }
        if (!model.isPracticeMode) {
            int remaining = model.matchDetails.GetRemainingAttacksForGamerId(ProfileManager.Player.BasicInfo.GamerId, DORTATIA.Profile.GuildWarMatch.Side.Ours);
            // Disabled when any of these holds: the team is empty, no attacks remain, the target
            // is not in the Normal state, or the target is on our side. For example, with 0
            // attacks remaining the button is disabled whatever team is chosen.
            this.battleButton.Disabled = (team.EmptyTeam || remaining == 0 || model.targetState != GuildWarEnemyDetailsModel.TargetState.Normal || model.matchDetails.IsOnSameTeam(model.enemyGamerId, DORTATIA.Profile.GuildWarMatch.Side.Ours));
        } else {
            // In practice mode only an empty team disables the battle button.
            this.battleButton.Disabled = team.EmptyTeam;
        }
        this.heroesOnTeam = team.GetEquippedHeroes(ProfileManager.Player.Heroes);
    }
    #endregion

    #region Pencil Logic
    /// <summary>
    /// Opens the edit-choice modal for the team on the current page. The local `model` shadows the
    /// controller's model field inside this method, and the team travels to the configure callback
    /// as userInfo.
    /// </summary>
    private void OnEditTeamPressed(object param) {
        int teamIndex = scrollableTeamView.PagingIndicator.selectedPage;
        Team team = TeamUtil.instance.teamList[teamIndex];

        GenericPrefabModel model = new GenericPrefabModel("ChooseTeamEditOption");
        model.title = LocalizedCardStrings.EDIT_TEAM;
        model.prefab = teamEditChoicePrefab;
        model.userInfo = team;
        model.configureCB = ConfigureTeamEditOptionModal;
        model.middlePaddingHeightMinimum = 0.0f;
        model.middlePaddingHeightPreferred = 0.0f;
        model.bottomPaddingHeightMinimum = 0.0f;
        model.bottomPaddingHeightPreferred = 0.0f;
        model.closeButtonOverrideCanvas = true;
        model.closeButtonSortingOrder = 1;

        Singleton<ModalManager>.instance.PushModal(model);
    }

    /// <summary>
    /// Wires the modal's unequip and rename buttons, passing the same team object that
    /// OnEditTeamPressed stored as userInfo.
    /// </summary>
    private void ConfigureTeamEditOptionModal(GameObject obj, object userInfo) {
        Team t = userInfo as Team;
        TeamEditChoiceView view = obj.GetComponent<TeamEditChoiceView>();
        view.unequipButton.Setup(UnequipTeam, t);
        view.renameButton.Setup(EditName, t);
    }

    /// <summary>
    /// After the team is unequipped and the modal closes, ModalWillDisappear reloads the team view
    /// to show the change.
    /// </summary>
    private void UnequipTeam(object param) {
        Team team = param as Team;

        TeamUtil.instance.UnequipAll(team.TeamIndex);

        Singleton<ModalManager>.instance.PopModal();
    }

    private void EditName(object param) {
        // Avoid showing previous modals in rename flow stealing back-button presses.
        IModalController curModal = Singleton<ModalManager>.instance.modalController;
        // Marks the edit-choice modal so that it is dropped from the modal stack once the rename
        // input opens over it.
        curModal.sceneModel.removeFromStack = true;

        Team team = param as Team;

        InputFieldModalModel inputModel = new InputFieldModalModel();
        inputModel.headerText = LocalizedCardStrings.TEAM_RENAME_HEADER;
        inputModel.placeholderText = LocalizedCardStrings.TEAM_RENAME_PLACEHOLDER;
        // The input starts with the team's current display name and accepts between 1 character
        // and the configured player display maximum.
        inputModel.defaultInputFieldText = team.Display;
        inputModel.characterLimit = ConfigManager.Data.Settings.PlayerDisplayMaxLength;
        inputModel.minimumCharacters = 1;

        inputModel.cancelAction = delegate {
            Singleton<ModalManager>.instance.PopModal();
        };
        inputModel.okAction = delegate {
            // The text is read from the input controller of whichever modal is on top. If none is
            // found, nothing is saved, but the modal is still popped.
            SingleInputFieldModalController inputController = Singleton<ModalManager>.instance.modalController.gameObject.GetComponent<SingleInputFieldModalController>();
            if (inputController != null) {
                Singleton<TeamUtil>.instance.SetTeamDisplay(team.TeamIndex, inputController.inputField.text);
                // The visible team name is updated only when the stats view and its label exist.
                // The name is also stored through TeamUtil just above.
                if (scrollableTeamView.teamStats != null && scrollableTeamView.teamStats.teamDisplay != null) {
                    scrollableTeamView.teamStats.teamDisplay.text = !string.IsNullOrEmpty(inputController.inputField.text) ? inputController.inputField.text : string.Empty;
                }
            }

            Singleton<ModalManager>.instance.PopModal();
        };

        Singleton<ModalManager>.instance.PushModal(inputModel);
    }

    #endregion

    #region TEAM CALLBACKS

    /// <summary>
    /// Back simply pops this scene. The disappear callbacks then save state unless the match has
    /// expired.
    /// </summary>
    void OnBackButtonPressed(object param) {
        Singleton<DORTATIA.SceneManager>.instance.PopScene();
    }


    void OnEnemyHeroCardPressed(object param) {
        // Cleave the copies of the players from this to push on the details scene, so that
        // the details scene won't modify the data used by this scene.
        GuildWarPlayerInfo player = model.EnemyPlayer;
        // A copy of the enemy hero list, so the details scene gets its own array to page through.
        List<Hero> heroes = new List<Hero>(player.Heroes);
        Hero hero = param as Hero;

        // Only heroes found in the enemy list open details. An empty defender slot passes a null
        // parameter and does nothing. The local `model` shadows the controller field here as well.
        if (hero != null && heroes.IndexOf(hero) >= 0) {
            HeroDetailsSceneModel model = new HeroDetailsSceneModel {
                heroes = heroes.ToArray(), heroIndex = heroes.IndexOf(hero),
                ownedHeroes = false, isDefenseTeam = true, showFullDetails = true,
                buttonLayout = HeroDetailsButtonLayout.None, disablePagingIndicator = false
            };

            Singleton<DORTATIA.SceneManager>.instance.PushScene(model);
        }
    }

    /// <summary>
    /// A null id means an empty slot, which opens hero selection for that page and slot. Otherwise
    /// the team's heroes are gathered in on-screen order and the details scene opens at the tapped
    /// hero.
    /// </summary>
    void OnTeamHeroCardPressed(string heroId, int buttonIndex) {
        int pageIndex = scrollableTeamView.PagingIndicator.selectedPage;
        if (heroId == null) {
            Singleton<Analytics>.instance.NavigationButtonPress(model.scene.ToString(), string.Format("TeamViewTap|{0}", buttonIndex), Scene.TeamAddHeroSelection.ToString(), string.Empty);
            TeamAddHeroSelectionSceneModel addModel = TeamAddHeroSelectionSceneModel.ModelForTeamHeroEquip(pageIndex, buttonIndex);
            addModel.shouldShowHeroPower = true;
            Singleton<DORTATIA.SceneManager>.instance.PushScene(addModel);
        } else {
            //Team Hero
            HeroDetailsButtonLayout buttonLayout = HeroDetailsSceneModel.DefaultButtonLayout();
            buttonLayout |= HeroDetailsSceneModel.TeamButtonLayout();

            Team currentTeam = ProfileManager.Player.Teams[pageIndex];
            List<Hero> heroes = new List<Hero>();
            int heroIndex=0;

            //reorder heroes to follow visual order
            int[] indices = new int[]{4, 1, 0, 2, 3};
            // The slots are read in the order 4, 1, 0, 2, 3 and empty slots are skipped, so
            // heroIndex is a position among the heroes present. For example, if slot 4 is empty
            // and the tapped hero sits in slot 0, the list starts slot 1, slot 0, so heroIndex is
            // 1.
            for (int i = 0; i < indices.Length; ++i) {
                Hero hero = currentTeam.GetHeroAt(indices[i], ProfileManager.Player.Heroes);
                if (hero != null) {
                    heroes.Add(hero);
                    if (hero.HeroId.Equals(heroId)) {
                        heroIndex = heroes.IndexOf(hero);
                    }
                }
            }
            // heroIndex defaults to 0. This check skips the analytics call when the team has no
            // heroes, where index 0 would be out of range.
            if (heroIndex < heroes.Count) {
                Hero hero = heroes[heroIndex];
                Singleton<Analytics>.instance.NavigationButtonPress(model.scene.ToString(), string.Format("TeamViewTap|{0}", buttonIndex), Scene.HeroDetails.ToString(), hero.ConfigHeroId);
            }
            HeroDetailsSceneModel detailsModel = new HeroDetailsSceneModel {
                buttonLayout = buttonLayout,
                teamIndex = pageIndex, heroes = heroes.ToArray(), heroIndex = heroIndex, disablePagingIndicator = false
            };
            Singleton<DORTATIA.SceneManager>.instance.PushScene(detailsModel);
        }
    }

    /// <summary>
    /// A null id opens relic selection for that slot, using the scroll utility's activity.
    /// Otherwise the team's relics in slots 0 up to MaxRelicsPerTeam are gathered, skipping empty
    /// ones, and the details scene opens at the tapped relic.
    /// </summary>
    void OnTeamRelicCardPressed(string relicId, int buttonIndex) {
        int pageIndex = scrollableTeamView.PagingIndicator.selectedPage;
        if (relicId == null) {
            Singleton<Analytics>.instance.NavigationButtonPress(model.scene.ToString(), string.Format("TeamViewTap|{0}", buttonIndex), Scene.TeamAddHeroSelection.ToString(), string.Empty);
            TeamAddHeroSelectionSceneModel addModel = TeamAddHeroSelectionSceneModel.ModelForTeamRelicEquip(pageIndex, buttonIndex, this.model.scrollUtil.activity);
            Singleton<DORTATIA.SceneManager>.instance.PushScene(addModel);
        } else {
            //Team Relic
            Stats pStats = ProfileManager.Player.Stats;
            List<Relic> relics = new List<Relic>();
            int relicIndex=0;
            Team currentTeam = ProfileManager.Player.Teams[pageIndex];
            for (int i = 0; i < pStats.MaxRelicsPerTeam; i++) {
                Relic relic = currentTeam.GetRelicAt(i, ProfileManager.Player.Relics);
                if (relic != null) {
                    relics.Add(relic);
                    // The tapped relic's position among the non-empty relics becomes the starting
                    // index, so an empty slot before it lowers that index by one.
                    if (relic.RelicId.Equals(relicId)) {
                        relicIndex = relics.Count - 1;
                    }
                }
            }
            RelicDetailsSceneModel relicModel = new RelicDetailsSceneModel {
                teamIndex = pageIndex, teamPosition = buttonIndex, relics = relics.ToArray(), relicIndex = relicIndex,
                disablePagingIndicator = false, activity = this.model.scrollUtil.activity
            };
            // Relic details show swap, power-up and sell at the top and unequip at the bottom.
            relicModel.topButtons = new RelicDetailsSceneModel.ButtonInfo[] {
                new RelicDetailsSceneModel.ButtonInfo { type = RelicDetailsSceneModel.ButtonType.Swap },
                new RelicDetailsSceneModel.ButtonInfo { type = RelicDetailsSceneModel.ButtonType.PowerUp },
                new RelicDetailsSceneModel.ButtonInfo { type = RelicDetailsSceneModel.ButtonType.Sell }
            };
            relicModel.bottomButtons = new RelicDetailsSceneModel.ButtonInfo[] {
                new RelicDetailsSceneModel.ButtonInfo { type = RelicDetailsSceneModel.ButtonType.Unequip }
            };

            Singleton<DORTATIA.SceneManager>.instance.PushScene(relicModel);
        }
    }

    void OnTeamScrollCardPressed(string scrollId, int buttonIndex) {
        // A null id opens scroll selection with the shared scroll utility. Otherwise the scroll at
        // the tapped button index is shown alone, so paging covers only that one scroll.
        if (scrollId == null) {
            Singleton<Analytics>.instance.NavigationButtonPress(model.scene.ToString(), string.Format("TeamViewTap|{0}", buttonIndex), Scene.TeamAddHeroSelection.ToString(), string.Empty);
            TeamAddHeroSelectionSceneModel addModel = TeamAddHeroSelectionSceneModel.ModelForTeamScrollEquip(null, this.model.scrollUtil);
            Singleton<DORTATIA.SceneManager>.instance.PushScene(addModel);
        } else {
            Scroll scroll = this.model.scrollUtil.scrolls[buttonIndex];
            ScrollDetailsSceneModel scrollsModel = new ScrollDetailsSceneModel() {
                scrolls = new Scroll[] { scroll },
                scrollIndex = 0,
                scrollUtil = this.model.scrollUtil,
                disablePagingIndicator = false };
            scrollsModel.buttons = new ScrollDetailsSceneModel.ButtonInfo[] {
                new ScrollDetailsSceneModel.ButtonInfo { type = ScrollDetailsSceneModel.ButtonType.Swap },
                new ScrollDetailsSceneModel.ButtonInfo { type = ScrollDetailsSceneModel.ButtonType.Unequip },
                new ScrollDetailsSceneModel.ButtonInfo { type = ScrollDetailsSceneModel.ButtonType.Sell }
            };
            Singleton<DORTATIA.SceneManager>.instance.PushScene(scrollsModel);
        }
    }

    void OnBattleButtonPressed(object param) {
        // Set first, so ControllerWillDisappear skips saving the team and removing listeners while
        // the battle scene is pushed.
        navigatingToBattle = true;
        if (!model.isPracticeMode) {
            // The guild war battle takes the match details, the enemy, the selected page and the
            // current scrolls. Practice mode instead passes the enemy's gamer id and the team's
            // own index.
            BattleSceneModel battleModel = BattleSceneModel.CreateGuildWarModel(model.matchDetails, model.EnemyPlayer, scrollableTeamView.PagingIndicator.selectedPage, model.scrollUtil.scrolls);
            Singleton<DORTATIA.SceneManager>.instance.PushScene(battleModel);
        } else {
            Team team = TeamUtil.instance.GetTeam(scrollableTeamView.PagingIndicator.selectedPage);
            BattleSceneModel testingModel = BattleSceneModel.CreatePracticeModel(model.EnemyPlayer, 
                model.EnemyPlayer.SocialBasicInfo.GamerId, team.TeamIndex, null);
            Singleton<DORTATIA.SceneManager>.instance.PushScene(testingModel);
        }
    }

    void OnMatchUpSegmentPressed(object param) {
        // When the tab changes, the current scroll position is saved into the team-intel slot
        // being left, and the match-up tab is faded in. Tapping the already-active tab stores 1
        // for it and scrolls to 1.0 instead.
        if (this.segmentedBar.selectedIndex != SEGMENT_MATCHUP) {
            // The table still shows the team-intel tab at this point, so its position is the one
            // being saved.
            model.segmentVerticalNormalizedPositions[SEGMENT_TEAM_INTEL] = tableRect.verticalNormalizedPosition;
            model.SelectedSegment = GuildWarEnemyDetailsModel.Segment.MatchUp;
            this.segmentedBar.selectedIndex = (int)model.SelectedSegment;
            StartCoroutine(FadeToMatchUpSegment());
            model.LogAnalyticsScreenView();
        }
        else {
            model.segmentVerticalNormalizedPositions[SEGMENT_MATCHUP] = 1;
            ScrollToVerticalPosition(1.0f, true);
        }
    }

    /// <summary>
    /// Mirror of the match-up handler. When switching, the match-up position is saved before the
    /// team-intel tab is faded in. Tapping the active tab again resets this tab to 1.
    /// </summary>
    void OnSkillsSegmentPressed(object param) {
        if (this.segmentedBar.selectedIndex != SEGMENT_TEAM_INTEL) {
            model.segmentVerticalNormalizedPositions[SEGMENT_MATCHUP] = tableRect.verticalNormalizedPosition;
            model.SelectedSegment = GuildWarEnemyDetailsModel.Segment.TeamIntel;
            this.segmentedBar.selectedIndex = (int)model.SelectedSegment;
            this.StartCoroutine(FadeToTeamIntelSegment());
            model.LogAnalyticsScreenView();
        }
        else {
            model.segmentVerticalNormalizedPositions[SEGMENT_TEAM_INTEL] = 1;
            ScrollToVerticalPosition(1.0f, true);
        }
    }

    /// <summary>
    /// Any nonzero alpha is treated as full opacity. After the 0.1-second tween, the coroutine
    /// waits one more frame and then sets the alpha exactly, so the end value holds even if the
    /// tween finishes late. Fading out also disables the scrim image.
    /// </summary>
    IEnumerator FadeScrimToAlpha(float alpha = 0) {
        float endAlpha = (alpha == 0 ? 0f : 1f);
        tableScrim.enabled = true;
        LeanTween.alpha(tableScrim.rectTransform, endAlpha, 0.1f);
        yield return new WaitForSeconds(0.1f);
        yield return null;
        Color c = tableScrim.color;
        c.a = endAlpha;
        tableScrim.color = c;
        if (alpha == 0) {
            tableScrim.enabled = false;
        }
    }

    IEnumerator FadeToMatchUpSegment() {
        // Input stays blocked from before the fade-in until after the fade-out, so no taps reach
        // the table while its rows are being rebuilt.
        inputBlocker = BlockableEventSystem.instance.SceneInputBlocker();
        yield return StartCoroutine(FadeScrimToAlpha(1));

        // Every row is recycled and scrolling is stopped before the sections change, so no
        // recycled view keeps an index from the old section list.
        tableRect.RecycleChildren(true);
        tableRect.StopMovement();

        // Rebuilds `sections` for the match-up tab, then reloads the table and restores that tab's
        // saved position.
        yield return StartCoroutine(SetupSectionData());
        tableRect.ReloadData();

        tableRect.verticalNormalizedPosition = model.segmentVerticalNormalizedPositions[SEGMENT_MATCHUP];
        tableRect.ReloadUI(false);

        yield return StartCoroutine(FadeScrimToAlpha(0));
        BlockableEventSystem.instance.ClearInputBlocker(inputBlocker);
        inputBlocker = null;
    }

    IEnumerator FadeToTeamIntelSegment() {
        inputBlocker = BlockableEventSystem.instance.SceneInputBlocker();
        yield return StartCoroutine(FadeScrimToAlpha(1));

        tableRect.RecycleChildren(true);
        tableRect.StopMovement();

        // Building the team-intel data resets this tab's saved position to 1, so after a rebuild
        // the tab opens at that value.
        yield return StartCoroutine(SetupSectionData());
        tableRect.ReloadData();

        tableRect.verticalNormalizedPosition = model.segmentVerticalNormalizedPositions[SEGMENT_TEAM_INTEL];
        tableRect.ReloadUI(false);

        yield return StartCoroutine(FadeScrimToAlpha(0));
        BlockableEventSystem.instance.ClearInputBlocker(inputBlocker);
        inputBlocker = null;
    }

    /// <summary>
    /// Set after the first match-up build. The enemy view and its card buttons are then reused for
    /// the lifetime of this controller.
    /// </summary>
    bool matchUpTabSectionsDataInitialized;
    /// <summary>
    /// Configures the shared player info view for the enemy and binds each of its hero cards to
    /// open hero details. IsOurGuild comes from the match's same-side check, and it is always false
    /// in practice mode.
    /// </summary>
    IEnumerator SetupMatchUpSectionData() {
        if (matchUpTabSectionsDataInitialized) {
            yield break;
        }

        GuildWarPlayerInfo theirPlayer = model.EnemyPlayer;
        if(!model.isPracticeMode) {
            theirPlayerInfoView.IsOurGuild = model.matchDetails.IsOnSameTeam(theirPlayer.SocialBasicInfo.GamerId, DORTATIA.Profile.GuildWarMatch.Side.Ours);
        } else {
            theirPlayerInfoView.IsOurGuild = false;
        }
        theirPlayerInfoView.Setup(theirPlayer, assetLoader, blankTemplates);

        for (int i = 0; i < theirPlayerInfoView.heroCards.Length; ++i) {
            HeroCard card = theirPlayerInfoView.heroCards[i];
            Hero hero = card.LastConfiguredHero;
            card.Button.enabled = true;
            // A card with a hero passes that hero as the parameter and gets the defender label
            // joined with the hero's analytics details. An empty card passes null and gets the
            // no-hero label.
            card.Button.Setup(OnEnemyHeroCardPressed, hero, hero != null ? string.Format("{0}_{1}", kAnalyticsDefender, hero.AnalyticsHeroButtonDetails) : kAnalyticsDefenderNohero);
        }

        matchUpTabSectionsDataInitialized = true;
    }

    bool teamIntelTabSectionsDataInitialized;
    int lastTeamIndexSetup = -1;
    /// <summary>
    /// Rebuilds every team-intel row for the selected page. Each kind is spawned from its pool, set
    /// up, measured at full panel width by its preferred height and parked off screen. The rows are
    /// built in this order: leader skills, relics, scrolls, enemy hero cards, counter rows.
    /// </summary>
    IEnumerator SetupTeamIntelSectionData() {
        Player player = ProfileManager.Player;
        int pageIndex = scrollableTeamView.PagingIndicator.selectedPage;
        Team t = TeamUtil.instance.GetTeam(pageIndex);
        heroesOnTeam = t.GetEquippedHeroes(player.Heroes);

        // Items and sizes are cleared together so that the parallel lists stay the same length.
        leaderSkillItems.Clear(); leaderSkillItemSizes.Clear();
        relicItems.Clear(); relicItemSizes.Clear();
        scrollItems.Clear(); scrollItemSizes.Clear();
        // Filled with default rects up to the enemy hero count so that the loops below can assign
        // sizes by index.
        enemySkillSizes = new List<Rect>(new Rect[model.EnemyPlayer.Heroes.Count]);
        counterSkillSizes = new List<Rect>(new Rect[model.EnemyPlayer.Heroes.Count]);

        // Add leader skills
        List<KeyValuePair<Hero, TeamBuffedLeaderSkillView>> heroSkillViewPairs = new List<KeyValuePair<Hero, TeamBuffedLeaderSkillView>>();
        // Only heroes on the selected team that have a leader skill get a row.
        foreach (Hero hero in heroesOnTeam) {
            if (hero.HasLeaderSkill) {
                GameObject viewObj = skillViewObjectPool.SpawnObject();
                TeamBuffedLeaderSkillView skillView = viewObj.GetComponent<TeamBuffedLeaderSkillView>();
                heroSkillViewPairs.Add(new KeyValuePair<Hero, TeamBuffedLeaderSkillView>(hero, skillView));
            }
        }
        // Sorts by calculated power, lowest first. For example, powers 300 and 500 compare as
        // -200, so the 300 hero is placed first.
        heroSkillViewPairs.Sort(
            delegate(KeyValuePair<Hero, TeamBuffedLeaderSkillView> a, KeyValuePair<Hero, TeamBuffedLeaderSkillView> b) {
                return a.Key.GetCalculatedAttributeValue(HeroAttribute.Type.Power) - b.Key.GetCalculatedAttributeValue(HeroAttribute.Type.Power);
            });

        foreach (KeyValuePair<Hero, TeamBuffedLeaderSkillView> pair in heroSkillViewPairs) {
            Hero hero = pair.Key;
            TeamBuffedLeaderSkillView skillView = pair.Value;
            skillView.Setup(hero, heroesOnTeam);
            // For a hero the enemy has killed, the frame texture is replaced by an atlas copy with
            // one region repainted.
            if (model.EnemyPlayer.HasBeenKilled(hero)) {
                skillView.frameBackground.texture = AtlasUtil.GetAtlasCopy(skillView.frameBackground.texture as Texture2D, (Texture2D leaderLevelSeal) => {
                    // The region is the square at the right edge whose side is the texture height.
                    // For a 256×64 texture, size is 64 and xOffset is 192, so columns 192..255 are
                    // painted white. Each pixel takes the alpha of a bilinear sample of the whole
                    // texture at u = x/63, v = y/63.
                    int size = leaderLevelSeal.height;
                    int xOffset = leaderLevelSeal.width - size;
                    for (int y=0; y < size; y++) {
                        for (int x=0; x < size; x++) {
                            float u = x / (float)(size-1);
                            float v = y / (float)(size-1);
                            Color level = leaderLevelSeal.GetPixelBilinear(u, v);
                            Color white = new Color(1,1,1,level.a);
                            leaderLevelSeal.SetPixel(xOffset+x, y, white);
                        }
                    }
                    leaderLevelSeal.Apply();
                });
                skillView.frameBackground.enabled = true;
            }
            // The divider is hidden on the last pair. KeyValuePair equality compares both the key
            // and the value, so only the final entry matches.
            skillView.bottomDivider.SetActive(!pair.Equals(heroSkillViewPairs.Last()));
            leaderSkillItems.Add(hero);
            ILayoutElement layout = skillView.GetComponent<ILayoutElement>();
            leaderSkillItemSizes.Add(new Rect(0, 0, this.mainPanel.GetWidth(), layout.preferredHeight));
            skillView.transform.localPosition = pooledObjectPosition;
        }

        // Add relics
        List<KeyValuePair<Relic, TeamBuffedRelicView>> relicViewPairs = new List<KeyValuePair<Relic, TeamBuffedRelicView>>();
        // Collects each distinct, non-empty relic set id found among the matched relics. These ids
        // drive the set summary rows below.
        List<string> relicSetsIds = new List<string>();
        foreach (Hero hero in heroesOnTeam) {
            foreach (string relicId in hero.EquippedRelicIds) {
                // Each id equipped on a selected-team hero is looked up in the enemy's relic list.
                // A relic that is found gets its own row, and a missing one is only logged.
                Relic relic = model.EnemyPlayer.Relics.Find(x => { return x.RelicId == relicId; });
                if(relic != null) {
                    GameObject viewObj = relicViewObjectPool.SpawnObject();
                    TeamBuffedRelicView relicView = viewObj.GetComponent<TeamBuffedRelicView>();
                    relicViewPairs.Add(new KeyValuePair<Relic, TeamBuffedRelicView>(relic, relicView));
                    if (!string.IsNullOrEmpty(relic.ConfigRelic.SetId) && !relicSetsIds.Contains(relic.ConfigRelic.SetId)) {
                        relicSetsIds.Add(relic.ConfigRelic.SetId);
                    }
                } else {
                    DebugConsole.Log("Cannot find relic "+relicId+" for hero "+hero.ConfigHeroId);
                }
            }
        }
        Faction faction = Singleton<TeamUtil>.instance.GetFactionFromTeam(ProfileManager.Player, t);
        foreach (string relicSetsId in relicSetsIds) {
            ConfigRelicSet relicSets = ConfigManager.Data.GetConfigRelicSetById(relicSetsId);
            // Set rows are added for every set when the team has no faction. Otherwise they are
            // added only for the set paired with the team's faction.
            if(faction==null || faction.GetFactionPairing().relicSetId==relicSets.Id) {
                RelicSetAbility[] relicSetAbilities = relicSets.RelicSetAbilities;
                // Adds one summary row per ability of the set. requiredTotal is the ability's
                // count, and the total counts the set's relics equipped in slots 0..2 of the
                // selected-team heroes. For example, abilities needing 2 and 4 with three matching
                // relics give two rows, 2/3 and 4/3.
                for (int i = 0; i < relicSetAbilities.Length; i++) {
                    int requiredTotal = relicSetAbilities[i].Count;
                    int relicSetTotal = 0;
                    Relic[] relics = new Relic[5];
                    int relicSetIndex = 0;
                    foreach (Hero hero in heroesOnTeam) {
                        for (int j = 0; j < 3; j++) {
                            if (hero.IsRelicEquipped(j)) {
                                Relic relic = model.EnemyPlayer.Relics.Find(x => { return x.RelicId == hero.EquippedRelicIds[j]; });
                                if (relic != null && relic.ConfigRelic.SetId == relicSetsId) {
                                    relics[relicSetIndex++] = relic;
                                    relicSetTotal++;
                                }
                            }
                        }
                    }
                    // The matches are copied into an array of exact length. A row is added only
                    // when at least one relic matched, and it is keyed by the first matched relic.
                    Relic[] matchedRelics = new Relic[relicSetIndex];
                    for (int j = 0; j < relicSetIndex; j++) {
                        matchedRelics[j] = relics[j];
                    }
                    if (matchedRelics.Length > 0) {
                        GameObject viewObj = relicViewObjectPool.SpawnObject();
                        TeamBuffedRelicView relicView = viewObj.GetComponent<TeamBuffedRelicView>();
                        relicView.SetupForSet(requiredTotal, relicSetTotal, matchedRelics);
                        relicViewPairs.Add(new KeyValuePair<Relic, TeamBuffedRelicView>(matchedRelics[0], relicView));
                    }
                }
            }
        }
        // Sorts by level, highest first: for levels 5 and 9, b - a gives 4, so the level-9 relic
        // comes first. Set rows sort by the level of their first matched relic.
        relicViewPairs.Sort(
            delegate(KeyValuePair<Relic, TeamBuffedRelicView> a, KeyValuePair<Relic, TeamBuffedRelicView> b) {
                return b.Key.Level - a.Key.Level;
            });
        foreach (KeyValuePair<Relic, TeamBuffedRelicView> pair in relicViewPairs) {
            Relic relic = pair.Key;
            TeamBuffedRelicView relicView = pair.Value;
            relicView.Setup(relic, heroesOnTeam);
            relicView.bottomDivider.SetActive(!pair.Equals(relicViewPairs.Last()));
            // A killed relic gets a half-transparent level label and an atlas copy of its frame
            // passed through Srgb2LinearSkyboxPixels.
            if (model.EnemyPlayer.HasBeenKilled(relic)) {
                Color transparent = relicView.levelLabel.color;
                transparent.a = 0.5f;
                relicView.levelLabel.colorGradient = new VertexGradient(transparent, transparent, transparent, transparent);
                relicView.frameBackground.texture = AtlasUtil.GetAtlasCopy(relicView.frameBackground.texture as Texture2D, (Texture2D tile) => {
                    AtlasUtil.Srgb2LinearSkyboxPixels(tile);
                });
                relicView.frameBackground.enabled = true;
            }
            relicItems.Add(relic);
            ILayoutElement layout = relicView.GetComponent<ILayoutElement>();
            relicItemSizes.Add(new Rect(0, 0, this.mainPanel.GetWidth(), layout.preferredHeight));
            relicView.transform.localPosition = pooledObjectPosition;
        }

        // Add Scrolls
        List<KeyValuePair<Scroll, TeamBuffedScrollView>> scrollViewPairs =
            new List<KeyValuePair<Scroll, TeamBuffedScrollView>>();
        List<string> scrollSetsIds = new List<string>();
        // Every enemy scroll gets its own row, and each distinct, non-empty scroll set id is
        // collected for the set rows.
        foreach (Scroll scroll in model.EnemyPlayer.Scrolls) {
            GameObject viewObj = scrollViewObjectPool.SpawnObject();
            TeamBuffedScrollView scrollView = viewObj.GetComponent<TeamBuffedScrollView>();
            scrollViewPairs.Add(new KeyValuePair<Scroll, TeamBuffedScrollView>(scroll, scrollView));
            if (!string.IsNullOrEmpty(scroll.scroll.ScrollSetId) && !scrollSetsIds.Contains(scroll.scroll.ScrollSetId)) {
                scrollSetsIds.Add(scroll.scroll.ScrollSetId);
            }
        }

        // Compared with each set's faction pairing below. It is the pairing's first scroll set id,
        // or null when the team has no faction.
        string playerFactionPairingId = faction != null ? faction.GetFactionPairing().scrollSetIds[0] : null;

        foreach (string scrollSetsId in scrollSetsIds) {
            ConfigScrollSet scrollSets = ConfigManager.Data.GetConfigScrollSetById(scrollSetsId);
            // A scroll set is shown if it has no faction pairing or is paired with the faction of
            // the selected team. A set with no config adds no set row; its scrolls keep their own
            // rows. If the team has no faction, the pairing id is null, so only unpaired sets pass.
            if (scrollSets != null && (scrollSets.FactionPairing == null || scrollSets.FactionPairing.Id == playerFactionPairingId)) {
                // requiredTotal becomes the highest ability score in the set plus one. For
                // example, scores 3, 6 and 10 give 11.
                int scrollSetTotal = 0;
                int score = 0;
                foreach (ScrollAbility scrollAbility in scrollSets.ScrollAbilities) {
                    score = scrollAbility.Score;
                    if (score > scrollSetTotal) {
                        scrollSetTotal = score;
                    }
                }
                int requiredTotal = scrollSetTotal + 1;
                // The running total is reset, then the points of each enemy scroll in this set are
                // summed by rarity: Common 1, Rare 2, Epic 5, Legendary 10. For example, one Rare
                // and one Epic give 7. A scroll whose set has no abilities leaves savedScroll null
                // and adds nothing.
                scrollSetTotal = 0;
                score = 0;
                Scroll[] scrolls = new Scroll[5];
                int scrollSetIndex = 0;
                foreach (Scroll scroll in model.EnemyPlayer.Scrolls) {
                    Scroll savedScroll = null;

                    if (scroll.scroll.ScrollSetId == scrollSetsId) {
                        scrolls[scrollSetIndex++] = scroll;

                        foreach (ScrollAbility scrollAbility in scroll.scroll.ScrollSet.ScrollAbilities) {
                            score = scrollAbility.Score;
                            savedScroll = scroll;
                        }
                        if (savedScroll != null) {
                            switch (savedScroll.scroll.Rarity) {
                                case Scroll.Rarity.Common:
                                    scrollSetTotal = scrollSetTotal + 1;
                                    break;
                                case Scroll.Rarity.Rare:
                                    scrollSetTotal = scrollSetTotal + 2;
                                    break;
                                case Scroll.Rarity.Epic:
                                    scrollSetTotal = scrollSetTotal + 5;
                                    break;
                                case Scroll.Rarity.Legendary:
                                    scrollSetTotal = scrollSetTotal + 10;
                                    break;
                            }
                        }
                    }
                }

                // The matches are copied into an exact-length array. A set row is added only when
                // the set has at least one enemy scroll, and it is keyed by the first matched
                // scroll.
                Scroll[] matchedScrolls = new Scroll[scrollSetIndex];
                for (int i = 0; i < scrollSetIndex; i++) {
                    matchedScrolls[i] = scrolls[i];
                }
                if (matchedScrolls.Length > 0) {
                    GameObject viewObj = scrollViewObjectPool.SpawnObject();
                    TeamBuffedScrollView scrollView = viewObj.GetComponent<TeamBuffedScrollView>();
                    scrollView.SetupForSet(requiredTotal, scrollSetTotal, matchedScrolls);
                    scrollViewPairs.Add(new KeyValuePair<Scroll, TeamBuffedScrollView>(matchedScrolls[0], scrollView));
                }
            }
        }

        // Larger Rarity values come first, and within the same rarity lower levels come first. For
        // example, two Epic scrolls at levels 3 and 7 are ordered 3 then 7.
        scrollViewPairs.Sort(
            delegate(KeyValuePair<Scroll, TeamBuffedScrollView> a, KeyValuePair<Scroll, TeamBuffedScrollView> b) {
                if (a.Key.scroll.Rarity == b.Key.scroll.Rarity) {
                    return a.Key.Level - b.Key.Level;
                }

                return a.Key.scroll.Rarity < b.Key.scroll.Rarity? 1 : -1;
            });

        foreach (KeyValuePair<Scroll, TeamBuffedScrollView> pair in scrollViewPairs) {
            Scroll scroll = pair.Key;
            TeamBuffedScrollView scrollView = pair.Value;
            scrollView.Setup(scroll, heroesOnTeam);
            // As with the relic rows, only the final pair in the sorted list hides its divider.
            scrollView.bottomDivider.SetActive(!pair.Equals(scrollViewPairs.Last()));

            scrollItems.Add(scroll);

            ILayoutElement layout = scrollView.GetComponent<ILayoutElement>();
            scrollItemSizes.Add(new Rect(0, 0, this.mainPanel.GetWidth(), layout.preferredHeight));
            scrollView.transform.localPosition = pooledObjectPosition;
        }

        int enemyHeroIndex = 0;
        foreach (Hero enemyHero in model.EnemyPlayer.Heroes) {
            HeroCard heroCard = enemySkillHeroCardPrefab.GetComponent<HeroCard>();
            GameObject obj = counterSkillItemPrefab.gameObject;
            counterSkillItemObjectPool = new ObjectPool(obj, 1, mainPanel.gameObject);
            counterSkillItemObjectPool.OptimizeForUi(false, false, 3, mainPanel);
            enemySkillHeroCardPool = new ObjectPool(heroCard.gameObject, 1, mainPanel.gameObject);
            enemySkillHeroCardPool.OptimizeForUi(false, false, 3, mainPanel);
            ++enemyHeroIndex;
        }

        enemyHeroIndex = 0;
        // Builds one enemy hero card per enemy hero, passing the killed flag at the same index.
        // Each card is measured into enemySkillSizes and then parked.
        foreach (Hero enemyHero in model.EnemyPlayer.Heroes) {
            GameObject cardObj = enemySkillHeroCardPool.SpawnObject();
            HeroCard card = cardObj.GetComponent<HeroCard>();
            card.Setup(enemyHero, card, model.EnemyPlayer.HeroesKilled[enemyHeroIndex]);
            ILayoutElement layout = cardObj.GetComponent<ILayoutElement>();
            enemySkillSizes[enemyHeroIndex] = new Rect(0, 0, this.mainPanel.GetWidth(), layout.preferredHeight);
            cardObj.transform.position = pooledObjectPosition;
            ++enemyHeroIndex;
        }

        enemyHeroIndex = 0;
        // Counter rows are evaluated against the team on the selected page. Each row receives a
        // newly spawned hero card before its setup and measurement.
        Team team = TeamUtil.instance.GetTeam(scrollableTeamView.PagingIndicator.selectedPage);
        foreach (Hero enemyHero in model.EnemyPlayer.Heroes) {
            GameObject counterSkillObj = counterSkillItemObjectPool.SpawnObject();
            GuildWarEnemyDetailsHeroRow row = counterSkillObj.GetComponent<GuildWarEnemyDetailsHeroRow>();
            GameObject heroCardObj = enemySkillHeroCardPool.SpawnObject();
            HeroCard heroCard = heroCardObj.GetComponent<HeroCard>();
            row.AddHeroCard(heroCard);
            row.Setup(enemyHero, team, model.EnemyPlayer.HeroesKilled[enemyHeroIndex]);
            ILayoutElement layout = counterSkillObj.GetComponent<ILayoutElement>();
            counterSkillSizes[enemyHeroIndex] = new Rect(0, 0, this.mainPanel.GetWidth(), layout.preferredHeight);
            counterSkillObj.transform.position = pooledObjectPosition;
            ++enemyHeroIndex;
        }
        // Marks the team-intel data as built. SetupSectionData still rebuilds whenever its page
        // check differs.
        teamIntelTabSectionsDataInitialized = true;
        yield break;
    }

    /// <summary>
    /// Relies on the Segment enum values matching the segmented bar's button indices.
    /// </summary>
    int SegmentToIndex(GuildWarEnemyDetailsModel.Segment segment) {
        return (int)segment;
    }

    /// <summary>
    /// Refreshes the target state (guild war only), then rebuilds `sections` for the selected tab
    /// and builds any row data that is missing.
    /// </summary>
    IEnumerator SetupSectionData() {
        if (!model.isPracticeMode) {
            model.RefreshTargetState();
        }
        sections.Clear();
        bool showTeamSelector = ShouldShowTeamSelection(model.targetState, model.enemyGamerId);

        // Team intel with team selection lists stats, leader skills, counter skills, relics and
        // scrolls. Your own team's intel omits counter skills. Any other target shows only the
        // enemy skills.
        if (model.SelectedSegment == GuildWarEnemyDetailsModel.Segment.TeamIntel) {
            if (showTeamSelector) {
                sections.Add(Section.TeamStats);
                sections.Add(Section.LeaderSkills);
                sections.Add(Section.CounterSkills);
                sections.Add(Section.Relics);
                sections.Add(Section.Scrolls);
            } else if (model.isYourTeamIntel) {
                sections.Add(Section.TeamStats);
                sections.Add(Section.LeaderSkills);
                sections.Add(Section.Relics);
                sections.Add(Section.Scrolls);
            } else {
                sections.Add(Section.EnemySkills);
            }
            // Rebuilds when the data has never been built or the page differs from
            // lastTeamIndexSetup. After a rebuild, the tab's saved scroll position is reset to 1.
            if (!teamIntelTabSectionsDataInitialized || lastTeamIndexSetup != scrollableTeamView.PagingIndicator.selectedPage) {
                yield return StartCoroutine(SetupTeamIntelSectionData());
                model.segmentVerticalNormalizedPositions[SEGMENT_TEAM_INTEL] = 1;             
            }
        } else {
            // With team selection, the match-up tab lists the enemy view followed by the team
            // selector. Your own team's intel shows the selector without the vs image. Any other
            // target shows only the enemy view.
            if (showTeamSelector) {
                sections.Add(Section.OtherTeamView);
                sections.Add(Section.TeamSelector);
            } else if (model.isYourTeamIntel) {
                sections.Add(Section.TeamSelectorNoVs);
            } else {
                sections.Add(Section.OtherTeamView);
            }

            if(!matchUpTabSectionsDataInitialized) {
                yield return StartCoroutine(SetupMatchUpSectionData());
            }
        }
    }

    #endregion

    #region Visibility Logic
    /// <summary>
    /// Sets the label and the visibility of the icon and count from the state. Defeated shows the
    /// killed label and UnderAttack shows the under-attack label, and both hide the icon and count.
    /// Whether the button is shown at all is decided separately by ShouldShowBattleButton.
    /// </summary>
    void RefreshBattleButtonForState(GuildWarEnemyDetailsModel.TargetState state, string targetGamerId) {
        bool buttonEnabled = true;
        LocalizedString battleButtonLabelText = GUILDWAR_ENEMYDETAILS_ATTACK;
        if (state == GuildWarEnemyDetailsModel.TargetState.Defeated) {
            battleButtonLabelText = GUILDWAR_ENEMYDETAILS_KILLED;
            buttonEnabled = false;
        } else if (state == GuildWarEnemyDetailsModel.TargetState.UnderAttack) {
            battleButtonLabelText = GUILDWAR_ENEMYDETAILS_UNDERATTACK;
            buttonEnabled = false;
        }
        battleButtonLabel.text = battleButtonLabelText;
        battleButtonImage.gameObject.SetActive(buttonEnabled);
        battleButtonAmount.gameObject.SetActive(buttonEnabled);

        if(ShouldShowBattleButton(state, targetGamerId))
            battleButton.gameObject.SetActive(true);
        else
            battleButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// Practice mode always shows team selection. In a guild war it is shown only when the target
    /// is on the opposing side and is in the Normal or UnderAttack state, so a Defeated target
    /// shows just the enemy view.
    /// </summary>
    bool ShouldShowTeamSelection(GuildWarEnemyDetailsModel.TargetState state, string targetGamerId) {
        if (model.isPracticeMode == false)
            return
                model.matchDetails.IsOnSameTeam(targetGamerId, DORTATIA.Profile.GuildWarMatch.Side.Theirs) &&
                (state == GuildWarEnemyDetailsModel.TargetState.Normal || state == GuildWarEnemyDetailsModel.TargetState.UnderAttack);
        else {
            return true;
        }
    }

    /// <summary>
    /// Practice mode always shows the button. In a guild war it is shown when the target is not
    /// your own team's intel, is on the opposing side and the war has not ended. Defeated and
    /// UnderAttack targets still show it, with the labels set above.
    /// </summary>
    bool ShouldShowBattleButton(GuildWarEnemyDetailsModel.TargetState state, string targetGamerId) {
        if (model.isPracticeMode == false) {
            return !model.isYourTeamIntel && (
                model.matchDetails.IsOnSameTeam(targetGamerId, DORTATIA.Profile.GuildWarMatch.Side.Theirs) &&
                state != GuildWarEnemyDetailsModel.TargetState.WarEnded);
        }
        return true;
    }
    #endregion
}
