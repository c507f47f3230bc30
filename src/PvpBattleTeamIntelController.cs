/*
 * Builds the PvP "team intel" screen as a sectioned TableRect list. It shows the player's team
 * stats, leader skills, one counter row per opponent hero, relics and scrolls. SetupLayout creates
 * the object pools and cached sizes, then awaits SetupSectionData before making this controller
 * the table's data source and reloading it. From then on the TableRect drives everything through
 * the ITableDataSource callbacks, which map a section index to a Section through the sections
 * list. The team stats view and the three empty-state labels are single scene objects: they are
 * parked at pooledObjectPosition when not in use rather than pooled or destroyed.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TMPro;


using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;

using SceneManager = DORTATIA.SceneManager;
using Hero = DORTATIA.Profile.Hero;
using Relic = DORTATIA.Profile.Relic;

public partial class PvpBattleTeamIntelController : SceneController<PvpBattleTeamIntelModel>, ITableDataSource
{
    /// <summary>
    /// Off-screen spot computed from mainPanel in SetupAssetDependencies. Views that are reused
    /// rather than pooled are moved here to hide them, so it must be set before SetupLayout moves
    /// anything.
    /// </summary>
    private Vector3 pooledObjectPosition;
    public TableRect tableRect;
    private InputBlocker inputBlocker;
    
    public GameObject sectionHeaderPrefab;
    private ObjectPool sectionHeaderObjectPool;
    /// <summary>
    /// Taken from the prefab's RectTransform, so every section header is given the same size.
    /// </summary>
    private Rect sectionHeaderSize;
    
    public TeamStats teamStatsView;
    private Rect teamStatsViewSize;
    
    public TeamBuffedLeaderSkillView skillViewPrefab;
    private ObjectPool skillViewObjectPool;
    public TeamHeroCounterView counterSkillPrefab;
    private ObjectPool counterSkillObjectPool;

    public TeamBuffedRelicView relicViewPrefab;
    private ObjectPool relicViewObjectPool;
    
    public TeamBuffedScrollView scrollViewPrefab;
    private ObjectPool scrollViewObjectPool;

    public HeroCard enemySkillHeroCardPrefab;
    private ObjectPool enemySkillHeroCardPool;

    /// <summary>
    /// The player's equipped heroes, resolved once in SetupLayout and passed to each leader, relic
    /// and scroll row's Setup call.
    /// </summary>
    private List<Hero> heroesOnTeam;

    public TextMeshProUGUI noLeaderEquipped;
    public TextMeshProUGUI noRelicEquipped;
    public TextMeshProUGUI noScrollEquipped;
    /// <summary>
    /// Width is the full mainPanel width and height is the label's preferred text height, both
    /// captured in SetupLayout.
    /// </summary>
    private Rect noLeaderEquippedSize;
    private Rect noRelicEquippedSize;
    private Rect noScrollEquippedSize;
    
    private static LocalizedString PVP_BATTLETEAMINTEL_TEAMINTEL = 
        LocalizedString.Create("PVP_BATTLETEAMINTEL_TEAMINTEL", "TEAM INTEL");

    public override SceneModel DebugSceneModel()
    {
        return PvpBattleTeamIntelModel.CreateDebugModel();
    }

    public override IEnumerator SetupAssetDependencies()
    {

        // Must run before SetupLayout, which moves the team stats view and the empty-state labels
        // to this position.
        pooledObjectPosition = ObjectPool.PooledObjectPositionFromRT(mainPanel);
        
        
        
        yield break;
    }

    public override IEnumerator SetupLayout()
    {
        Singleton<AudioManager>.instance.PlayNonBattleMusic(false);

        var player = ProfileManager.Player;

        // Equipped heroes are resolved against the player's full hero list, so the rows below see
        // the profile's current heroes.
        heroesOnTeam = model.profileTeam.GetEquippedHeroes(player.Heroes);
        
        NavigationBar navigationBar = Singleton<ChromeManager>.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
        // The back action pops this scene; see OnBackButtonPressed.
        navigationBar.SetupNavigationItems(OnBackButtonPressed, PVP_BATTLETEAMINTEL_TEAMINTEL, string.Empty, null, false);
        
        // Always sections
        sections.Clear();
        // The order added here is the on-screen order of the sections, because every data source
        // callback reads sections[section].
        sections.Add(Section.TeamStats);
        sections.Add(Section.LeaderSkills);
        sections.Add(Section.CounterSkills);
        sections.Add(Section.Relics);
        sections.Add(Section.Scrolls);
        
        
        
        
        // Team Stats
        sectionHeaderObjectPool = new ObjectPool(sectionHeaderPrefab, 3, mainPanel.gameObject);
        sectionHeaderObjectPool.OptimizeForUi(false, false, 3, mainPanel);
        
        sectionHeaderSize = sectionHeaderPrefab.GetComponent<RectTransform>().rect;
        
        teamStatsViewSize = teamStatsView.GetComponent<RectTransform>().rect;
        // The team stats view is one scene object returned by Item for the TeamStats row, so it
        // starts hidden off-screen until the table places it.
        teamStatsView.transform.position = pooledObjectPosition;
        teamStatsView.LoadWithTeam(model.profileTeam, ProfileManager.Player, null, null);
        
        
        
        
        // These are shared between the Leaders, Relics, Awakenings
        noLeaderEquipped.transform.position = pooledObjectPosition;
        noRelicEquipped.transform.position = pooledObjectPosition;
        noScrollEquipped.transform.position = pooledObjectPosition;
        
        // An empty-state footer spans the whole panel width, and its height follows the label's
        // preferred text height.
        noLeaderEquippedSize = new Rect(0.0f, 0.0f, mainPanel.GetWidth(), noLeaderEquipped.preferredHeight);
        
        noRelicEquippedSize = new Rect(0.0f, 0.0f, mainPanel.GetWidth(), noRelicEquipped.preferredHeight);
        
        noScrollEquippedSize = new Rect(0.0f, 0.0f, mainPanel.GetWidth(), noScrollEquipped.preferredHeight);
        
        
        
        // Leader Skills
        skillViewObjectPool = new ObjectPool(skillViewPrefab.gameObject, 2, mainPanel.gameObject);
        skillViewObjectPool.OptimizeForUi(false, false, 3, mainPanel);
        
        // Counter Skills
        counterSkillObjectPool = new ObjectPool(counterSkillPrefab.gameObject, 5, mainPanel.gameObject);
        counterSkillObjectPool.OptimizeForUi(false, false, 5, mainPanel);
        
        // Hero cards have their own pool because a counter view only receives one when it has none
        // yet; see Item.
        enemySkillHeroCardPool = new ObjectPool(enemySkillHeroCardPrefab.gameObject, 5, mainPanel.gameObject);
        enemySkillHeroCardPool.OptimizeForUi(false, false, 5, mainPanel);
        
        
        
        // Relics
        relicViewObjectPool = new ObjectPool(relicViewPrefab.gameObject, 2, mainPanel.gameObject);
        relicViewObjectPool.OptimizeForUi(false, false, 3, mainPanel);
        
        
        
        // Scrolls
        scrollViewObjectPool = new ObjectPool(scrollViewPrefab.gameObject, 2, mainPanel.gameObject);
        scrollViewObjectPool.OptimizeForUi(false, false, 3, mainPanel);
        
        
        
        
        // Waits one frame before building section data.
        yield return null;
        // Awaited before the data source is assigned and ReloadData runs, so the table never
        // queries an unset data source.
        yield return StartCoroutine(SetupSectionData());

        tableRect.dataSource = this;
        // With sticky headers, each section header stays pinned while its rows scroll beneath it.
        tableRect.stickyHeaders = true;
        
        tableRect.lineSpacing = 10.0f;
        tableRect.sectionSpacing = 0.0f;
        tableRect.bottomMargin = 50.0f;
        
        tableRect.ReloadData();
        // ReloadData queries counts and sizes; ReloadUI then requests the views through Item,
        // HeaderItem and FooterItem.
        tableRect.ReloadUI();
    }

    public override IEnumerator ControllerWillDisappear()
    {
        // Stops table updates while the scene transitions out, so rows are not rebuilt during the
        // exit.
        tableRect.skipUpdateTableRect = true;
        yield break;
    }
    
    public override void ControllerDidDisappear()
    {
        tableRect.skipUpdateTableRect = true;
        
        // Hands every visible child back through the Recycle callbacks, so pooled views return to
        // their pools and the shared views are parked.
        tableRect.RecycleChildren(true);
    }
    
    
    
    
    private enum Section
    {
        TeamStats,
        LeaderSkills,
        CounterSkills,
        Relics,
        Scrolls,
    }
    /// <summary>
    /// Maps the table's section index to a Section; it is cleared and refilled in SetupLayout.
    /// </summary>
    private List<Section> sections = new List<Section>();
    
    private List<Hero> leaderSkillItems = new List<Hero>();
    /// <summary>
    /// Must stay index-aligned with leaderSkillItems, because SizeForItem reads this list with the
    /// same index that NumberOfItems counts over; the same pairing holds for the relic and scroll
    /// lists.
    /// </summary>
    private List<Rect> leaderSkillItemSizes = new List<Rect>();
    
    /// <summary>
    /// Indexed by the same row index as model.opponentHeroes, so it needs at least as many entries
    /// as that list.
    /// </summary>
    private List<Rect> counterSkillSizes = new List<Rect>();
    
    private List<Relic> relicItems = new List<Relic>();
    private List<Rect> relicItemSizes = new List<Rect>();
    
    private List<Scroll> scrollItems = new List<Scroll>();
    private List<Rect> scrollItemSizes = new List<Rect>();
    
    private List<Rect> enemySkillSizes = new List<Rect>();
    
    
    private void OnBackButtonPressed(object param)
    {
        SceneManager.instance.PopScene();
    }
    
    
    
    
    #region ITableDataSource
    
    public int NumberOfSections(TableRect tableRect)
    {
        return sections.Count;
    }
    
    /// <summary>
    /// TeamStats always has one row. The other sections take their count from their item list, and
    /// CounterSkills uses the opponent hero count directly. An empty list yields a section with a
    /// header but no rows.
    /// </summary>
    public int NumberOfItems(TableRect tableRect, int section)
    {
        int itemCount = 0;
        
        Section sec = sections[section];
        switch (sec)
        {
            // The Team Stats
            case Section.TeamStats:
                itemCount = 1;
                break;
            
            case Section.LeaderSkills:
                itemCount = leaderSkillItems.Count;
                break;
            
            case Section.CounterSkills:
                itemCount = model.opponentHeroes.Count;
                break;
            
            case Section.Relics:
                itemCount = relicItems.Count;
                break;

            case Section.Scrolls:
                itemCount = scrollItems.Count;
                break;

            default:
                break;
        }
        
        return itemCount;
    }
    
    public Rect SizeForItem(TableRect tableRect, int section, int index)
    {
        // An unhandled section falls back to emptyRect.
        Rect size = emptyRect;
        
        Section sec = sections[section];
        switch (sec)
        {
            // The Team Stats
            case Section.TeamStats:
                size = teamStatsViewSize;
                break;
            
            case Section.LeaderSkills:
                size = leaderSkillItemSizes[index];
                break;
            
            case Section.CounterSkills:
                size = counterSkillSizes[index];
                break;
            
            case Section.Relics:
                size = relicItemSizes[index];
                break;

            case Section.Scrolls:
                size = scrollItemSizes[index];
                break;

            default:
                break;
        }
        
        return size;
    }
    
    public void RecycleItem(TableRect tableRect, int section, int index, GameObject obj)
    {
        Section sec = sections[section];
        switch (sec)
        {
            // The Team Stats
            case Section.TeamStats:
                // The team stats view is the same object each time, so it is only moved off-screen
                // and never destroyed.
                obj.transform.position = pooledObjectPosition;
                break;
            
            case Section.CounterSkills:
                // Counter views go back to their own pool and keep any hero card already attached,
                // so a respawn can skip adding a new one.
                counterSkillObjectPool.PoolObject(obj);
                break;
            
            // Leaders
            // Awakenings
            // Scrolls
            case Section.LeaderSkills:
            case Section.Relics:
            case Section.Scrolls:
                // Pooled objects are returned through their PoolableObject; an object without that
                // component is destroyed outright.
                PoolableObject po = obj.GetComponent<PoolableObject>();
                if (po != null)
                {
                    po.Destroy();
                }
                else
                {
                    Destroy(obj);
                }
                break;
            
            default:
                // Reparented under this controller before destruction, so it no longer sits inside
                // the table's hierarchy.
                obj.transform.SetParent(transform);
                GameObject.Destroy(obj);
                break;
        }
    }
    
    public GameObject Item(TableRect tableRect, int section, int index)
    {
        GameObject obj = null;
        
        Section sec = sections[section];
        switch (sec)
        {
            case Section.TeamStats:
                obj = teamStatsView.gameObject;
                break;
            
            case Section.LeaderSkills:
                GameObject skillsView = skillViewObjectPool.SpawnObject(false, true);
                Hero hero = leaderSkillItems[index];
                var skillsViewComp = skillsView.GetComponent<TeamBuffedLeaderSkillView>();
                skillsViewComp.Setup(hero, heroesOnTeam);
                // The divider shows under every row except the last; for example, with 3 leaders,
                // indices 0 and 1 get a divider and index 2 does not.
                skillsViewComp.bottomDivider.SetActive(index < leaderSkillItems.Count - 1);

                obj = skillsView;
                break;
            
            case Section.CounterSkills:
                Hero opponentHero = model.opponentHeroes[index];
                // A null opponent entry is passed to Setup as a locked row.
                bool locked = model.opponentHeroes[index] == null;
                Team profileTeam = model.profileTeam;
                
                GameObject counterSkillView = counterSkillObjectPool.SpawnObject(false, true);
                var counterSkillViewComp = counterSkillView.GetComponent<TeamHeroCounterView>();
                // A freshly spawned view has no card, so it takes one from enemySkillHeroCardPool.
                // A view recycled into counterSkillObjectPool keeps its card, so it takes none
                // here.
                if(counterSkillViewComp.heroCard == null)
                {
                    GameObject enemySkillCard = enemySkillHeroCardPool.SpawnObject(false, true);

                    counterSkillViewComp.AddHeroCard(enemySkillCard.GetComponent<HeroCard>());
                }
                counterSkillViewComp.Setup(opponentHero, profileTeam, locked);
                
                obj = counterSkillView;
                break;

            case Section.Relics:
                GameObject relicsView = relicViewObjectPool.SpawnObject(false, true);
                Relic relic = relicItems[index];
                var relicsViewComp = relicsView.GetComponent<TeamBuffedRelicView>();
                relicsViewComp.Setup(relic, heroesOnTeam);
                relicsViewComp.bottomDivider.SetActive(index < relicItems.Count - 1);
                
                obj = relicsView;
                break;

            case Section.Scrolls:
                GameObject scrollsView = scrollViewObjectPool.SpawnObject(false, true);
                Scroll scroll = scrollItems[index];
                var scrollViewComp = scrollsView.GetComponent<TeamBuffedScrollView>();
                scrollViewComp.Setup(scroll, heroesOnTeam);
                scrollViewComp.bottomDivider.SetActive(index < scrollItems.Count - 1);
                
                obj = scrollsView;
                break;
            
            default:
                break;
        }
        
        return obj;
    }
    
    
    /// <summary>
    /// Every section gets a header, all the same size taken from the prefab.
    /// </summary>
    public Rect SizeForHeader(TableRect tableRect, int section)
    {
        Rect size = emptyRect;
        
        Section sec = sections[section];
        switch(sec)
        {
            case Section.TeamStats:
            case Section.LeaderSkills:
            case Section.CounterSkills:
            case Section.Relics:
            case Section.Scrolls:
                size = sectionHeaderSize;
                break;
            
            default:
                break;
        }
        
        return size;
    }
    
    public void RecycleHeader(TableRect tableRect, int section, GameObject obj)
    {
        Section sec = sections[section];
        switch(sec)
        {
            case Section.TeamStats:
            case Section.LeaderSkills:
            case Section.CounterSkills:
            case Section.Relics:
            case Section.Scrolls:
                PoolableObject po = obj.GetComponent<PoolableObject>();
                // Uses Unity's object truthiness, so a destroyed component counts as missing.
                if(po)
                {
                    po.Destroy();
                }
                else
                {
                    Destroy(obj);
                }
                break;
            
            default:
                GameObject.Destroy(obj);
                break;
        }
    }
    
    /// <summary>
    /// Each header comes from the shared header pool. The localized section title is written into
    /// every TextMeshPro child, including inactive ones.
    /// </summary>
    public GameObject HeaderItem(TableRect tableRect, int section)
    {
        GameObject obj = null;
        
        string name = string.Empty;
        
        Section sec = sections[section];
        switch (sec)
        {
            // Stats
            case Section.TeamStats:
                name = LocalizedCardStrings.TEAM_STATS;
                break;
            
            // Leaders
            case Section.LeaderSkills:
                name = LocalizedCardStrings.LEADER_SKILLS;
                break;
            
            // Counter Skills
            case Section.CounterSkills:
                name = LocalizedCardStrings.ENEMY_SKILLS;
                break;
            
            // Relics
            case Section.Relics:
                name = LocalizedCardStrings.RELICS;
                break;
            
            // Awakenings
            case Section.Scrolls:
                name = LocalizedCardStrings.SCROLLS;
                break;
            
            default:
                break;
        }
        
        obj = sectionHeaderObjectPool.SpawnObject(false, true);
        foreach (TextMeshProUGUI textComponent in obj.GetComponentsInChildren<TextMeshProUGUI>(true))
        {
            textComponent.text = name;
        }
        
        return obj;
    }
    
    
    /// <summary>
    /// The footer appears only as an empty-state label. Relics need zero equipped relics, Scrolls
    /// need an empty scrollUtil.scrolls list, and LeaderSkills need no leader hero; otherwise the
    /// footer size is emptyRect. These conditions must match FooterItem exactly, or the table would
    /// reserve space with no view or place a view with no space.
    /// </summary>
    public Rect SizeForFooter(TableRect tableRect, int section)
    {
        Rect size = emptyRect;
        
        Team profileTeam = model.profileTeam;
        
        Section sec = sections[section];
        switch (sec)
        {
            // Awakenings/Scrolls
            case Section.Relics:
                // For example, with 0 equipped relics the footer takes noRelicEquippedSize; with 2
                // equipped relics it is emptyRect.
                size = profileTeam.GetEquippedRelicCount() == 0 ? noRelicEquippedSize : emptyRect;
                break;

            case Section.Scrolls:
                size = model.scrollUtil.scrolls.Count == 0 ? noScrollEquippedSize : emptyRect;
                break;

            // Leaders
            case Section.LeaderSkills:
                size = profileTeam.GetLeaderHero(ProfileManager.Player.Heroes) == null ? noLeaderEquippedSize : emptyRect;
                break;
            
            default:
                break;
        }
        
        return size;
    }
    
    /// <summary>
    /// Footers are the shared empty-state labels, so recycling only moves them off-screen, the same
    /// way SetupLayout hides them.
    /// </summary>
    public void RecycleFooter(TableRect tableRect, int section, GameObject obj)
    {
        obj.transform.position = pooledObjectPosition;
    }
    
    /// <summary>
    /// Returns a scene label only under the same condition SizeForFooter uses, and null otherwise;
    /// every other section never has a footer view.
    /// </summary>
    public GameObject FooterItem(TableRect tableRect, int section)
    {
        GameObject obj = null;
        
        Team profileTeam = model.profileTeam;
        
        Section sec = sections[section];
        switch (sec)
        {
            // Relics/Scrolls
            case Section.Relics:
                obj = profileTeam.GetEquippedRelicCount() == 0 ? noRelicEquipped.gameObject : null;
                break;

            case Section.Scrolls:
                obj = model.scrollUtil.scrolls.Count == 0 ? noScrollEquipped.gameObject : null;
                break;
            
            // Leaders
            case Section.LeaderSkills:
                obj = profileTeam.GetLeaderHero(ProfileManager.Player.Heroes) == null ? noLeaderEquipped.gameObject : null;
                break;
            
            default:
                break;
        }
        
        return obj;
    }
    #endregion
}
