/*
 * Shows, for one guild leaderboard, the rewards each league's top ribbon pays out, as a scrolling
 * table of reward cards fed by the ITableDataSource methods below. SetupAssetDependencies loads
 * the leaderboard and its banner asset. SetupLayout then builds the object pools, sorts every
 * league's rewards into the per-section dictionaries through ProcessRewards, and measures the
 * explanation text. Only after that is the table given this controller as its data source. Section
 * 0 is a header-only explanation of the player's league standing, and each later section is one
 * league. Repeated hero rewards are merged into one card that shows a copy count.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;

public class GuildLeaderboardLeagueRewardsSceneController : SceneController<GuildLeaderboardLeagueRewardsSceneModel>, ITableDataSource
{
    /// <summary>
    /// Gap the table puts between league sections.
    /// </summary>
    private const float SECTION_SPACING = 10f;
    /// <summary>
    /// Negative spacing between reward items, so neighbouring cells overlap slightly; SetupLayout
    /// also uses it when working out the card width.
    /// </summary>
    private const float REWARDS_ITEM_SPACING = -10f;
    /// <summary>
    /// Extra space the table leaves below its last section.
    /// </summary>
    private const float BOTTOM_MARGIN = 18f;

    /// <summary>
    /// The {0} is filled in Item with the display name of the guild's leader member type.
    /// </summary>
    private static LocalizedString GUILDLEADERBOARD_LEADERONLY = LocalizedString.Create("GUILDLEADERBOARD_LEADERONLY", "Awarded to {0} Only");
    private static LocalizedString GUILDLEADERBOARD_EVERYONE = LocalizedString.Create("GUILDLEADERBOARD_EVERYONE", "Awarded to all Guild Members");
    /// <summary>
    /// The {0} is filled in SetupLayout with the leaderboard's display name to make the navigation
    /// bar title.
    /// </summary>
    private static LocalizedString GUILDLEADERBOARD_LEAGUE_REWARDS_FORMAT = LocalizedString.Create("GUILDLEADERBOARD_LEAGUE_REWARDS_FORMAT", "{0} GUILD LEAGUE REWARDS");

    public RectTransform emptyPanel;
    public TableRect tableRect;
    public LeaderboardRewardView rewardViewPrefab;

    /// <summary>
    /// Maps a ribbon's banner asset id and sub-child id, joined by KeyForRibbon, to the header size
    /// and the pool that spawns that ribbon's banner; built by SetupRibbonHeaderLookup, and its
    /// pools are destroyed in OnDestroy.
    /// </summary>
    private Dictionary<string, KeyValuePair<Rect, ObjectPool>> ribbonHeaderLookup;
    /// <summary>
    /// Size of one reward card cell: a third of the table width, with a height set by the card
    /// aspect ratio; computed in SetupLayout.
    /// </summary>
    private Rect rewardCellSize;
    private ObjectPool cellPool;
    private ObjectPool dividerPool;

    public GameObject prefabContainer;
    /// <summary>
    /// Member rewards per table section (key 1 is the first league), with repeated hero cards
    /// already collapsed to one entry; filled by ProcessRewards.
    /// </summary>
    private Dictionary<int, List<GuildLeaderboardReward>> memberRewardsForSection;
    /// <summary>
    /// Leader-only rewards per table section, keyed and collapsed the same way as
    /// memberRewardsForSection.
    /// </summary>
    private Dictionary<int, List<GuildLeaderboardReward>> leaderRewardsForSection;
    /// <summary>
    /// Number of identical hero rewards merged into one cell, keyed by the strings from
    /// KeyForMemberRewardCountBySection or KeyForLeaderRewardCountBySection using the zero-based
    /// league index.
    /// </summary>
    private Dictionary<string, int> rewardCountBySectionId;

    public TextMeshProUGUI rewardExplanationText;
    /// <summary>
    /// Header size of section 0, with its height measured from the laid-out explanation text in
    /// SetupRewardExplanation.
    /// </summary>
    private Rect rewardExplanationSize;

    // Text
    private Rect rewardLeagueHeaderSize;
    private ObjectPool rewardLeagueHeaderObjectPool;
    public GameObject textPrefab;
    private ObjectPool textObjectPool;
    private Rect textRect;

    public GameObject dividerPrefab;

    #region ITableDataSource

    /// <summary>
    /// One section per league in GuildLeaderboardLeagueIds, plus the explanation section, so league
    /// i is in section i + 1.
    /// </summary>
    int ITableDataSource.NumberOfSections(TableRect tableRect)
    {
        // section 0 is the reward explanation section
        return model.leaderboard.GuildLeaderboardLeagueIds.Length + 1;
    }

    /// <summary>
    /// Layout of a league section with M member rewards and L leader rewards: index 0 is the
    /// everyone text, 1..M are member cards, M+1 is the divider, M+2 is the leader-only text, and
    /// M+3..M+L+2 are leader cards. For example, M = 2 and L = 1 gives 6 items. This needs
    /// ProcessRewards to have filled both dictionaries for the section.
    /// </summary>
    int ITableDataSource.NumberOfItems(TableRect tableRect, int section)
    {
        // section 0 is the reward explanation section, and doesn't have any items
        if (section == 0)
        {
            return 0;
        }

        // One item for each entry in the rewards list + "Awarded to all guild members" text + "Awarded to leader only" text + divider between sections of rewards
        return memberRewardsForSection[section].Count + leaderRewardsForSection[section].Count + 3;
    }

    /// <summary>
    /// Picks the size from the section layout in NumberOfItems. With M = 2, indices 0 and 4 get
    /// textRect, 3 gets the divider prefab's rect, and 1, 2 and 5 get rewardCellSize.
    /// </summary>
    Rect ITableDataSource.SizeForItem(TableRect tableRect, int section, int index)
    {
        // where index == 0 is the "Awarded to all guild members" section header text
        var size = emptyRect;

        if (index == 0)
        {
            size = textRect;
        }
        else if (index == (memberRewardsForSection[section].Count + 2))
        {
            size = textRect;
        }
        // where index == rewards.Count + 1 is the divider in between sections
        else if (index == memberRewardsForSection[section].Count + 1)
        {
            // simply fetch size of the prefab
            RectTransform rect = dividerPrefab.GetComponent<RectTransform>();
            size = rect.rect;
        }
        // else is for the reward cells
        else
        {
            size = rewardCellSize;
        }

        return size;
    }

    /// <summary>
    /// Each kind of object goes back to the pool it came from in Item, using the same index layout.
    /// Reward cells are handled by their LeaderboardRewardView's own Recycle and Destroy instead of
    /// cellPool.
    /// </summary>
    void ITableDataSource.RecycleItem(TableRect tableRect, int section, int index, GameObject obj)
    {
        // index == 0 is awarded everyone text
        // LastIndex is awarded to leader only text
        if (index == 0 || index == memberRewardsForSection[section].Count+2)
        {
            obj.transform.position = textObjectPool.pooledObjectPosition;
            textObjectPool.PoolObject(obj, false, false);
        }
        else if (index == memberRewardsForSection[section].Count + 1)
        {
            // reposition for when we recycle before table rect is recycled
            obj.transform.position = dividerPool.pooledObjectPosition;
            dividerPool.PoolObject(obj, false, false);
        }
        else
        {
            // Fetch the LeaderboardRewardView to recycle it
            LeaderboardRewardView rewardView = obj.GetComponent<LeaderboardRewardView>();

            // Objects without a LeaderboardRewardView are passed over and left as they are.
            if (rewardView != null)
            {
                rewardView.Recycle(transform);
                rewardView.Destroy();
            }
        }
    }

    /// <summary>
    /// Builds the object for one row using the index layout from NumberOfItems. Text rows and the
    /// divider come from their pools. Reward cells get a card from LootUtils, an optional copy
    /// count, and a tap handler that depends on the reward type.
    /// </summary>
    GameObject ITableDataSource.Item(TableRect tableRect, int section, int index)
    {
        string text = string.Empty;
        GameObject obj = null;
        // Awarded to all guild members text
        if (index == 0)
        {
            obj = textObjectPool.SpawnObject(false, true);
            text = GUILDLEADERBOARD_EVERYONE;
        }
        // Awarded to leader only text
        else if (index == (memberRewardsForSection[section].Count + 2))
        {
            obj = textObjectPool.SpawnObject(false, true);
            // The leader's title comes from config, from the display entry for the guild leader
            // member type, so the text follows whatever that type is called.
            LocalizedString text0 = ConfigManager.Data.GuildMemberTypeDisplays[ConfigManager.Data.GuildSettings.GuildLeaderType].Display;
            text = Util.Format(GUILDLEADERBOARD_LEADERONLY, text0);
        }
        // divider in between sections
        else if (index == memberRewardsForSection[section].Count + 1)
        {
            obj = dividerPool.SpawnObject(false, true);
        }
        else
        {
            obj = cellPool.SpawnObject(false, true);

            LeaderboardRewardView rewardView = obj.GetComponent<LeaderboardRewardView>();
            GuildLeaderboardReward reward = null;
            // create a unique lookup key for the reward count
            string rewardCountKey = string.Empty;
            
            // Indices 1..M map to member rewards at index - 1. Larger indices are leader rewards,
            // offset by the M + 3 rows before them: with M = 2, index 5 reads leader reward 0.
            if (index <= memberRewardsForSection[section].Count)
            {
                reward = memberRewardsForSection[section][index - 1];
                // section - 1 turns the table section back into the zero-based league index that
                // ProcessRewards used when it stored the count, so the keys match.
                rewardCountKey = KeyForMemberRewardCountBySection(section - 1, reward.RewardId + "_" + reward.RewardAmount);
            }
            else
            {
                reward = leaderRewardsForSection[section][index - (memberRewardsForSection[section].Count + 3)];
                rewardCountKey = KeyForLeaderRewardCountBySection(section - 1, reward.RewardId + "_" + reward.RewardAmount);
            }

            GameObject cardObject = LootUtils.CardForLootItem(reward.RewardType, reward.RewardId, reward.RewardAmount);
            string countText = string.Empty;
            // Only hero rewards show a count. It is the number of identical hero rewards that
            // CountSameHeroCard folded into this one cell.
            if (reward.RewardType == LootItemType.Hero && rewardCountKey != string.Empty && rewardCountBySectionId.ContainsKey(rewardCountKey))
            {
                countText = rewardView.StringForAwakenCopyText(rewardCountBySectionId[rewardCountKey]);
            }

            rewardView.SetupCard(cardObject);
            rewardView.countText.text = countText;

            // disable the darken button for all types of cards except for heroes, relics & scrolls
            switch (reward.RewardType)
            {
                case LootItemType.Catalyst:
                    CatalystCard catalystCard = cardObject.GetComponent<CatalystCard>();
                    catalystCard.Button.enabled = false;
                    break;

                case LootItemType.Crate:
                    CrateCard crateCard = cardObject.GetComponent<CrateCard>();
                    crateCard.Button.enabled = false;
                    break;

                case LootItemType.Currency:
                    CurrencyCard currencyCard = cardObject.GetComponent<CurrencyCard>();
                    currencyCard.Button.enabled = false;
                    break;

                case LootItemType.Gift:
                    GiftCard giftCard = cardObject.GetComponent<GiftCard>();
                    giftCard.Button.enabled = false;
                    break;

                case LootItemType.Hero:
                    HeroCard heroCard = cardObject.GetComponent<HeroCard>();
                    DarkenButton darkenButton = heroCard.Button;
                    darkenButton.enabled = true;
                    // The hero the card was last set up with becomes the handler's argument, which
                    // OnRewardHeroPressed reads back as a profile hero.
                    darkenButton.Setup(OnRewardHeroPressed, heroCard.LastConfiguredHero);
                    break;

                case LootItemType.Relic:
                    RelicCard relicCard = cardObject.GetComponent<RelicCard>();
                    DarkenButton relicButton = relicCard.Button;
                    relicButton.enabled = true;
                    relicButton.Setup(OnRewardRelicPressed, relicCard.LastConfiguredRelic);
                    break;

                case LootItemType.Scroll:
                    ScrollCard scrollCard = cardObject.GetComponent<ScrollCard>();
                    DarkenButton scrollButton = scrollCard.Button;
                    scrollButton.enabled = true;
                    // The scroll card itself is passed, because OnRewardScrollPressed needs both
                    // its configured scroll and its amount.
                    scrollButton.Setup(OnRewardScrollPressed, scrollCard);
                    break;
            }
        }

        // Only the two text rows set text. Every TextMeshProUGUI under the object, inactive ones
        // included, gets the same string.
        if (text != string.Empty)
        {
            TextMeshProUGUI[] tmps = obj.GetComponentsInChildren<TextMeshProUGUI>(true);
            foreach (var temp in tmps)
            {
                temp.text = text;
            }
        }

        return obj;
    }

    /// <summary>
    /// The section 0 header is the scene's own explanation text object, not a pooled one, so it is
    /// only deactivated; league banners go back to their pool.
    /// </summary>
    void ITableDataSource.RecycleHeader(TableRect tableRect, int section, GameObject obj)
    {
        if (section == 0)
        {
            obj.SetActive(false);
        }
        else
        {
            rewardLeagueHeaderObjectPool.PoolObject(obj, false, false);
        }
    }

    /// <summary>
    /// Section 0 uses the height measured in SetupRewardExplanation. Every league banner shares the
    /// banner prefab's rect.
    /// </summary>
    Rect ITableDataSource.SizeForHeader(TableRect tableRect, int section)
    {
        var size = emptyRect;
        if (section == 0)
        {
            size = rewardExplanationSize;
        }
        else
        {
            size = rewardLeagueHeaderSize;
        }

        return size;
    }

    /// <summary>
    /// League sections get a pooled banner set up for league GuildLeaderboardLeagueIds[section -
    /// 1]. Its assets are fetched through the scene's assetLoader before Setup runs.
    /// </summary>
    GameObject ITableDataSource.HeaderItem(TableRect tableRect, int section)
    {
        GameObject obj = null;
        if (section == 0)
        {
            obj = rewardExplanationText.gameObject;
        }
        else
        {
            obj = rewardLeagueHeaderObjectPool.SpawnObject(false, true);
            string leagueId = model.leaderboard.GuildLeaderboardLeagueIds[section - 1];
            GuildLeaderboardLeague league = model.leaderboard.Leagues[leagueId];

            GuildLeaderboardLeagueBanner banner = obj.GetComponent<GuildLeaderboardLeagueBanner>();
            banner.AssetsForLeaderboardLeague(league, assetLoader);
            banner.Setup(league, assetLoader);
        }

        return obj;
    }

    void ITableDataSource.RecycleFooter(TableRect tableRect, int section, GameObject obj)
    {
        // Do nothing since we have no footer
    }

    Rect ITableDataSource.SizeForFooter(TableRect tableRect, int section)
    {
        return emptyRect;
    }

    GameObject ITableDataSource.FooterItem(TableRect tableRect, int section)
    {
        return null;
    }

    #endregion

    #region Override

    /// <summary>
    /// Destroys every pool this controller created, including one pool per ribbonHeaderLookup
    /// entry, and nulls the fields before the base teardown. The shared ChromeManager card pools
    /// are not destroyed here; ControllerDidDisappear resets them instead.
    /// </summary>
    public override void OnDestroy()
    {
        if (cellPool != null)
        {
            cellPool.Destroy();
            cellPool = null;
        }

        if (dividerPool != null)
        {
            dividerPool.Destroy();
            dividerPool = null;
        }

        if (textObjectPool != null)
        {
            textObjectPool.Destroy();
            textObjectPool = null;
        }

        if (rewardLeagueHeaderObjectPool != null)
        {
            rewardLeagueHeaderObjectPool.Destroy();
            rewardLeagueHeaderObjectPool = null;
        }

        if (ribbonHeaderLookup != null)
        {
            foreach (var lookup in ribbonHeaderLookup.Values)
            {
                lookup.Value.Destroy();
            }
            ribbonHeaderLookup.Clear();
            ribbonHeaderLookup = null;
        }

        base.OnDestroy();
    }

    /// <summary>
    /// Builds a model for a randomly chosen guild leaderboard from config, so the scene can be
    /// opened on its own.
    /// </summary>
    public override SceneModel DebugSceneModel()
    {
        var leaderboard = ConfigManager.Data.GuildLeaderboards.RandomValue();
        return new GuildLeaderboardLeagueRewardsSceneModel
        {
            leaderboardId = leaderboard.LeaderboardId
        };
    }

    /// <summary>
    /// SetupData must run first, because it fills model.leaderboard, which every later step reads.
    /// The banner asset loaded here is read back with GetSync in SetupLayout.
    /// </summary>
    public override System.Collections.IEnumerator SetupAssetDependencies()
    {
        model.SetupData();
        Asset topRewardBannerAsset = ConfigManager.Data.Assets[model.leaderboard.LeagueTopRewardBannerAssetId];
        assetLoader.AddSync<GuildLeaderboardLeagueBanner>(topRewardBannerAsset);
        yield break;
    }

    /// <summary>
    /// Order matters here. Pools and sizes are created first, then ProcessRewards fills the
    /// dictionaries that NumberOfItems reads. The explanation is measured next, and only then is
    /// the table given this controller and reloaded. Doing it in a different order would let the
    /// table ask for data before it exists.
    /// </summary>
    public override System.Collections.IEnumerator SetupLayout()
    {
        var cards = ChromeManager.instance.cards;
        // optimize card pools
        cards.catalystCardObjectPool.OptimizeForUi(false, false, 3, mainPanel);
        cards.crateCardObjectPool.OptimizeForUi(false, false, 3, mainPanel);
        cards.currencyCardObjectPool.OptimizeForUi(false, false, 3, mainPanel);
        cards.giftCardObjectPool.OptimizeForUi(false, false, 3, mainPanel);
        cards.heroCardObjectPool.OptimizeForUi(false, false, 3, mainPanel);
        cards.relicCardObjectPool.OptimizeForUi(false, false, 3, mainPanel);
        cards.scrollCardObjectPool.OptimizeForUi(false, false, 3, mainPanel);

        cellPool = new ObjectPool(rewardViewPrefab.gameObject, 1, emptyPanel.gameObject);
        dividerPool = new ObjectPool(dividerPrefab.gameObject, 1, prefabContainer);
        dividerPool.OptimizeForUi(false, false, 3, mainPanel);

        string title = Util.Format(GUILDLEADERBOARD_LEAGUE_REWARDS_FORMAT, model.leaderboard.Display);
        var navigationBar = ChromeManager.instance.NavigationBarForLayout(model.NavigationBarLayout, model.NavigationBarContext);
        navigationBar.SetupNavigationItems(OnBackButtonPressed, title, string.Empty, null, false);

        // hide the reward explanation until it has been measured
        rewardExplanationText.gameObject.SetActive(false);

        // Determine the size of the cell.  This is the width of the table divided by the
        // number of columns, adjusted by half the item spacing.  The height of the cell
        // follows the card aspect ratio, based on the width
        const int numColumns = 3;
        float tableWidth = tableRect.GetComponent<RectTransform>().GetWidth();
        // With a table 600 wide: 600 / 3 = 200, and subtracting half of the -10 spacing adds 5,
        // giving 205. The height is then 205 / 0.65 ≈ 315.4.
        float cardWidth = (tableWidth / numColumns) - (REWARDS_ITEM_SPACING / 2f);
        float cardHeight = cardWidth / 0.65f;
        rewardCellSize = new Rect(0f, 0f, cardWidth, cardHeight);

        Asset topRewardBannerAsset = ConfigManager.Data.Assets[model.leaderboard.LeagueTopRewardBannerAssetId];
        GuildLeaderboardLeagueBanner rewardLeagueHeaderPrefab = assetLoader.GetSync<GuildLeaderboardLeagueBanner>(topRewardBannerAsset);
       
        // The banner pool is parented to emptyPanel and starts with 3 objects.
        rewardLeagueHeaderObjectPool = new ObjectPool(rewardLeagueHeaderPrefab.gameObject, 3, emptyPanel.gameObject);
        rewardLeagueHeaderObjectPool.OptimizeForUi(false, false, 3, mainPanel);
        rewardLeagueHeaderSize = rewardLeagueHeaderPrefab.GetComponent<RectTransform>().rect;

        // The text pool starts with numColumns - 1 = 2 objects, one for each text row in a league
        // section.
        textObjectPool = new ObjectPool(textPrefab.gameObject, numColumns - 1, prefabContainer);
        textObjectPool.OptimizeForUi(false, false, 3, mainPanel);

        textRect = textPrefab.GetComponent<RectTransform>().rect;

        ProcessRewards();

        yield return StartCoroutine(SetupRewardExplanation());

        tableRect.dataSource = this;
        tableRect.sectionSpacing = SECTION_SPACING;
        tableRect.itemSpacing = REWARDS_ITEM_SPACING;
        tableRect.bottomMargin = BOTTOM_MARGIN;
        tableRect.stickyHeaders = false;
        tableRect.ReloadData();
        tableRect.ReloadUI();
        // Restores the scroll position that AnimateControllerDisappear saved into the model, so
        // returning to this scene keeps its place.
        tableRect.verticalNormalizedPosition = model.verticalNormalizedPosition;
        yield return null;
    }

    public override System.Collections.IEnumerator AnimateControllerDisappear(Transition transition)
    {
        // Saves the scroll position in the model so that SetupLayout can restore it.
        model.verticalNormalizedPosition = tableRect.verticalNormalizedPosition;

        yield break;
    }

    public override void ControllerDidDisappear()
    {
        // The table's updates are turned off before RecycleChildren hands every row back through
        // RecycleItem and RecycleHeader. The shared card pools that SetupLayout optimized are then
        // reset.
        tableRect.skipUpdateTableRect = true;
        tableRect.RecycleChildren(true);

        // reset card pools
        var cards = ChromeManager.instance.cards;
        cards.catalystCardObjectPool.Reset();
        cards.crateCardObjectPool.Reset();
        cards.currencyCardObjectPool.Reset();
        cards.giftCardObjectPool.Reset();
        cards.heroCardObjectPool.Reset();
        cards.relicCardObjectPool.Reset();
        cards.scrollCardObjectPool.Reset();
    }

    #endregion

    /// <summary>
    /// Chooses and fills the explanation text from the player's guild standing on this leaderboard.
    /// It then lays the text out for one frame to measure it, and hides it again. The format
    /// arguments are: {0} the player's league, {1} the division id, {2} the league above, {3} the
    /// league below.
    /// </summary>
    private System.Collections.IEnumerator SetupRewardExplanation()
    {
        rewardExplanationText.gameObject.SetActive(true);

        DORTATIA.Profile.GuildLeaderboard profileLeaderboard = null;
        if (ProfileManager.Player.InGuild && ProfileManager.Player.GuildInfo.GuildLeaderboards.TryGetValue(model.leaderboardId, out profileLeaderboard))
        {
            // Get the leagues the player is in and 1 before and 1 after for reward info text
            GuildLeaderboardLeague playerLeague = model.leaderboard.Leagues[profileLeaderboard.GuildLeaderboardLeagueId];
            int playerLeagueIndex = model.leaderboard.GuildLeaderboardLeagueIds.IndexOf(playerLeague.LeaderboardLeagueId);
            // At the ends of the league list, the neighbour falls back to the player's own league.
            // That equality is what the branches below use to tell top from bottom.
            string aboveLeagueId = playerLeagueIndex > 0 ? model.leaderboard.GuildLeaderboardLeagueIds[playerLeagueIndex - 1] : playerLeague.LeaderboardLeagueId;
            GuildLeaderboardLeague aboveLeague = model.leaderboard.Leagues[aboveLeagueId];
            string belowLeagueId = playerLeagueIndex < model.leaderboard.GuildLeaderboardLeagueIds.Length - 1 ? model.leaderboard.GuildLeaderboardLeagueIds[playerLeagueIndex + 1] : playerLeague.LeaderboardLeagueId;
            GuildLeaderboardLeague belowLeague = model.leaderboard.Leagues[belowLeagueId];

            // With only one league, the player's league equals both neighbours, so the top-league
            // text is used. In every case, a non-empty plain text on the leaderboard takes
            // priority over its localized one.
            if (playerLeague == aboveLeague)
            {
                //That is, player is in top league - case A
                var txt = !string.IsNullOrEmpty(model.leaderboard.TopLeagueText)
                        ? model.leaderboard.TopLeagueText
                        : (string)model.leaderboard.LocalizedTopLeagueText;
                rewardExplanationText.text = Util.Format(txt,
                                                            playerLeague.Display,
                                                            profileLeaderboard.DivisionId,
                                                            aboveLeague.Display,
                                                            belowLeague.Display);
            }
            else if (playerLeague == belowLeague)
            {
                //That is, player is in bottom league - case B
                var txt = !string.IsNullOrEmpty(model.leaderboard.BottomLeagueText)
                        ? model.leaderboard.BottomLeagueText
                        : (string)model.leaderboard.LocalizedBottomLeagueText;
                rewardExplanationText.text = Util.Format(txt,
                                                            playerLeague.Display,
                                                            profileLeaderboard.DivisionId,
                                                            aboveLeague.Display,
                                                            belowLeague.Display);
            }
            else
            {
                //Player is somewhere in the middle - case C
                var txt = !string.IsNullOrEmpty(model.leaderboard.MiddleLeagueText)
                        ? model.leaderboard.MiddleLeagueText
                        : (string)model.leaderboard.LocalizedMiddleLeagueText;
                rewardExplanationText.text = Util.Format(txt,
                                                            playerLeague.Display,
                                                            profileLeaderboard.DivisionId,
                                                            aboveLeague.Display,
                                                            belowLeague.Display);
            }
        }
        else
        {
            //player is not in a guild or has no standing on this leaderboard - case D
            var txt = !string.IsNullOrEmpty(model.leaderboard.NoLeagueText)
                        ? model.leaderboard.NoLeagueText
                        : (string)model.leaderboard.LocalizedNoLeagueText;
            rewardExplanationText.text = txt;
        }
       
        RectTransform rt = rewardExplanationText.rectTransform;
        // The text fills its parent, its layout is marked dirty, and one frame is waited, so
        // TextMeshPro has computed preferredHeight before it is read.
        rt.SetParentAndFill(rt.parent as RectTransform);
        rewardExplanationText.SetLayoutDirty();
        yield return null;

        float width = tableRect.GetComponent<RectTransform>().GetWidth();
        float height =  rewardExplanationText.GetComponent<UnityEngine.UI.ILayoutElement>().preferredHeight;
        // The height is rounded up to a whole unit, so 52.3 becomes 53.
        rewardExplanationSize = new Rect(0f, 0f, width, Mathf.Ceil(height));

        rewardExplanationText.gameObject.SetActive(false);
    }

    /// <summary>
    /// Rebuilds the three reward lookups for every league section. Lists and keys use section i and
    /// league i - 1, matching how Item reads them back. Cells that CountSameHeroCard reports as
    /// repeats (-1) are left out, so each distinct hero and amount pair appears once.
    /// </summary>
    private void ProcessRewards()
    {
        if (memberRewardsForSection == null)
        {
            memberRewardsForSection = new Dictionary<int, List<GuildLeaderboardReward>>();
        }
        else
        {
            memberRewardsForSection.Clear();
        }

        if (leaderRewardsForSection == null)
        {
            leaderRewardsForSection = new Dictionary<int, List<GuildLeaderboardReward>>();
        }
        else
        {
            leaderRewardsForSection.Clear();
        }

        if (rewardCountBySectionId == null)
        {
            rewardCountBySectionId = new Dictionary<string, int>();
        }
        else
        {
            rewardCountBySectionId.Clear();
        }

        for (int i = 1; i < model.leaderboard.GuildLeaderboardLeagueIds.Length + 1; i++)
        {
            List<GuildLeaderboardReward> memberRewards = new List<GuildLeaderboardReward>();
            List<GuildLeaderboardReward> leaderRewards = new List<GuildLeaderboardReward>();

            string leagueId = model.leaderboard.GuildLeaderboardLeagueIds[i - 1];
            GuildLeaderboardLeague league = model.leaderboard.Leagues[leagueId];
            GuildLeaderboardRibbon ribbon = league.TopRibbon;

            for (int j = 0; j < ribbon.MemberRewards.Count; j++)
            {
                int numberCellsCombined = CountSameHeroCard(ribbon.MemberRewards, j);
                if (numberCellsCombined != -1)
                {
                    // A count is stored for every kept reward. Non-hero rewards store 0, and Item
                    // never shows their count.
                    rewardCountBySectionId[KeyForMemberRewardCountBySection(i - 1, ribbon.MemberRewards[j].RewardId + "_" + ribbon.MemberRewards[j].RewardAmount)] = numberCellsCombined;
                    memberRewards.Add(ribbon.MemberRewards[j]);
                }
            }

            for (int j = 0; j < ribbon.LeaderRewards.Count; j++)
            {
                int numberCellsCombined = CountSameHeroCard(ribbon.LeaderRewards, j);
                if (numberCellsCombined != -1)
                {
                    rewardCountBySectionId[KeyForLeaderRewardCountBySection(i - 1, ribbon.LeaderRewards[j].RewardId + "_" + ribbon.LeaderRewards[j].RewardAmount)] = numberCellsCombined;
                    leaderRewards.Add(ribbon.LeaderRewards[j]);
                }
            }

            memberRewardsForSection.Add(i, memberRewards);
            leaderRewardsForSection.Add(i, leaderRewards);
        }
    }

    /// <summary>
    /// Returns -1 if an earlier entry is the same hero with the same amount, so only the first
    /// entry keeps a cell. Otherwise returns how many entries match it, and 0 for non-hero rewards.
    /// For example, [hero A x1, gold, hero A x1] gives 2, 0 and -1. Heroes are compared by the
    /// HeroId from config, not by the reward id string.
    /// </summary>
    private int CountSameHeroCard(List<LeaderboardReward> rewards, int index)
    {
        int count = 0;

        LeaderboardReward leaderboardReward = rewards[index];
        if (leaderboardReward.RewardType == DORTATIA.Config.LootItemType.Hero)
        {
            DORTATIA.Config.Hero hero = ConfigManager.Data.Heroes[leaderboardReward.RewardId];

            for (int i = 0; i < rewards.Count; i++)
            {
                LeaderboardReward currentReward = rewards[i];
                if (currentReward.RewardType == DORTATIA.Config.LootItemType.Hero)
                {
                    DORTATIA.Config.Hero currentHero = ConfigManager.Data.Heroes[currentReward.RewardId];

                    if (currentHero.HeroId == hero.HeroId && currentReward.RewardAmount == leaderboardReward.RewardAmount)
                    {
                        // if any before me are equal, then I am not the master cell
                        if (i < index)
                        {
                            return -1;
                        }
                        count++;
                    }
                }
            }
        }

        return count;
    }

    /// <summary>
    /// Same rule as the LeaderboardReward overload, applied to GuildLeaderboardReward lists: -1 for
    /// later repeats, the match count for the first entry, and 0 for non-hero rewards.
    /// </summary>
    private int CountSameHeroCard(List<GuildLeaderboardReward> rewards, int index)
    {
        int count = 0;

        GuildLeaderboardReward leaderboardReward = rewards[index];
        if (leaderboardReward.RewardType == DORTATIA.Config.LootItemType.Hero)
        {
            DORTATIA.Config.Hero hero = ConfigManager.Data.Heroes[leaderboardReward.RewardId];

            for (int i = 0; i < rewards.Count; i++)
            {
                GuildLeaderboardReward currentReward = rewards[i];
                if (currentReward.RewardType == DORTATIA.Config.LootItemType.Hero)
                {
                    DORTATIA.Config.Hero currentHero = ConfigManager.Data.Heroes[currentReward.RewardId];

                    if (currentHero.HeroId == hero.HeroId && currentReward.RewardAmount == leaderboardReward.RewardAmount)
                    {
                        // if any before me are equal, then I am not the master cell
                        if (i < index)
                        {
                            return -1;
                        }
                        count++;
                    }
                }
            }
        }

        return count;
    }

    /// <summary>
    /// Resolves league.RibbonIds[section] to its ribbon and returns obj to that ribbon's pool in
    /// ribbonHeaderLookup. The lookup must already contain the ribbon's key.
    /// </summary>
    private void RecycleRibbonHeader(GuildLeaderboardLeague league, int section, GameObject obj)
    {
        string ribbonId = league.RibbonIds[section];
        var ribbon = league.Ribbons[ribbonId];
        string key = KeyForRibbon(ribbon);
        ribbonHeaderLookup[key].Value.PoolObject(obj, false, false);
    }

    /// <summary>
    /// Returns the size stored for this section's ribbon in ribbonHeaderLookup.
    /// </summary>
    private Rect SizeForRibbonHeader(GuildLeaderboardLeague league, int section)
    {
        string ribbonId = league.RibbonIds[section];
        var ribbon = league.Ribbons[ribbonId];
        string key = KeyForRibbon(ribbon);
        return ribbonHeaderLookup[key].Key;
    }

    /// <summary>
    /// Spawns a header from the pool registered for this section's ribbon.
    /// </summary>
    private GameObject RibbonHeaderObject(GuildLeaderboardLeague league, int section)
    {
        string ribbonId = league.RibbonIds[section];
        var ribbon = league.Ribbons[ribbonId];
        string key = KeyForRibbon(ribbon);
        return ribbonHeaderLookup[key].Value.SpawnObject(false, true);
    }


    /// <summary>
    /// Adds one size and pool entry per distinct ribbon key, skipping keys already present. Each
    /// pool clones the sub-child named by SubchildBannerAssetId inside the loaded banner asset.
    /// </summary>
    private void SetupRibbonHeaderLookup(GuildLeaderboardRibbon[] ribbons)
    {
        if (ribbonHeaderLookup == null)
        {
            ribbonHeaderLookup = new Dictionary<string, KeyValuePair<Rect, ObjectPool>>();
        }

        foreach (var ribbon in ribbons)
        {
            string key = KeyForRibbon(ribbon);
            if (ribbonHeaderLookup.ContainsKey(key))
            {
                continue;
            }

            Asset ribbonAsset = ConfigManager.Data.Assets[ribbon.BannerAssetId];
            var containerObject = assetLoader.GetSync<GameObject>(ribbonAsset);
            var computedObject = containerObject.transform.FindChild(ribbon.SubchildBannerAssetId);
            Rect ribbonRect = computedObject.GetComponent<RectTransform>().rect;
            float ribbonRatio = ribbonRect.height <= 0f ? 0f : ribbonRect.width / ribbonRect.height;
            float tableWidth = tableRect.content.GetWidth();
            // Width divided by the width-to-height ratio returns the child's own height: 300 by
            // 100 gives a ratio of 3 and a height of 100. A height of zero or less gives 0. The
            // cell spans the full table width.
            float ribbonHeight = ribbonRatio <= 0f ? 0f : ribbonRect.width / ribbonRatio;
            Rect cellSize = new Rect(0f, 0f, tableWidth, ribbonHeight);

            ObjectPool pool = new ObjectPool(computedObject.gameObject, 1, emptyPanel.gameObject);
            pool.OptimizeForUi(false, false, 2, mainPanel);

            var kvp = new KeyValuePair<Rect, ObjectPool>(cellSize, pool);
            ribbonHeaderLookup.Add(key, kvp);
        }
    }

    private string KeyForRibbon(GuildLeaderboardRibbon ribbon)
    {
        // Ribbons that share a banner asset and sub-child get the same key, and so share one pool.
        return string.Format("{0}-{1}", ribbon.BannerAssetId, ribbon.SubchildBannerAssetId);
    }

    private string KeyForMemberRewardCountBySection(int section, string rewardId)
    {
        // member_ and reward_ prefixes keep member and leader counts apart, even for the same
        // league and reward.
        return string.Format("member_{0}_{1}", section, rewardId);
    }

    private string KeyForLeaderRewardCountBySection(int section, string rewardId)
    {
        return string.Format("reward_{0}_{1}", section, rewardId);
    }

    #region Event Handlers

    private void OnBackButtonPressed(object param)
    {
        DORTATIA.SceneManager.instance.PopScene();
    }

    private void OnRewardHeroPressed(object param)
    {
        // The argument is whatever the card's button was set up with in Item. The hero details are
        // shown as not owned, without buttons.
        var profileHero = param as DORTATIA.Profile.Hero;

        DORTATIA.Profile.Hero[] heroes = new DORTATIA.Profile.Hero[] { profileHero };
        HeroDetailsSceneModel model = new HeroDetailsSceneModel
        {
            ownedHeroes = false,
            buttonLayout = HeroDetailsButtonLayout.None,
            heroes = heroes,
            showFullDetails = true
        };
        DORTATIA.SceneManager.instance.PushScene(model);
    }

    private void OnRewardRelicPressed(object param)
    {
        var profileRelic = param as DORTATIA.Profile.Relic;

        RelicDetailsSceneModel model = new RelicDetailsSceneModel
        {
            isOwned = false,
            relics = new DORTATIA.Profile.Relic[] { profileRelic },
            relicIndex = 0,
            disablePagingIndicator = false,
            activity = null
        };
        DORTATIA.SceneManager.instance.PushScene(model);
    }

    private void OnRewardScrollPressed(object param)
    {
        // The scroll and its amount are read back from the card as they were last configured.
        ScrollCard scrollCard = param as ScrollCard;

        ScrollDetailsSceneModel model = new ScrollDetailsSceneModel
        {
            isOwned = false,
            scrolls = new Scroll[] { scrollCard.LastConfiguredScroll },
            nonOwnedAmounts = new int[] { scrollCard.LastConfiguredAmount },
            scrollIndex = 0,
            disablePagingIndicator = false
        };
        DORTATIA.SceneManager.instance.PushScene(model);
    }

    #endregion
}
