/*
 * Holds the game's configuration tables as one Thrift-serializable object, mostly dictionaries
 * keyed by id and a few ordered lists. An instance is filled through the long constructor or the
 * property setters, and then Setup must be called once. Setup builds the derived lookups
 * (SkillTypeSet, SkillsOnHeroes, SkillsOnEnemies, TutorialAnimaticGroups) and hands this instance
 * to the IConfigSetup.Setup of each entry in a fixed order. A few properties keep explicit backing
 * fields and mark __isset when assigned. The level helpers clamp a requested level into the bounds
 * of its curve.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  [Serializable]
  public partial class Data : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing fields for properties whose setters also raise the matching __isset flag;
    /// auto-properties in this class have no such flag.
    /// </summary>
    private BundlePaths _bundlePaths;
    private Dictionary<string, PlatformBundle> _iosBundles;
    private Dictionary<string, PlatformBundle> _androidBundles;
    private Dictionary<string, List<EnemyFormation>> _enemyFormations;
    private Dictionary<string, List<StoreInventoryItemDeprecated>> _storeInventoriesDeprecated;
    private Dictionary<string, SubscriptionOfferDeprecated> _subscriptionOffersDeprecated;
    private StoreSettingsDeprecated _storeSettingsDeprecated;
    private Dictionary<string, Localization> _localizationBundles;
    private string _localizationPath;
    private List<int> _relicUnlockRanks;
    private List<int> _scrollUnlockRanks;
    private HeroPvpPowerDeprecated _heroPvpPowerDeprecated;

    /// <summary>
    /// Presence flags, one per backing field. All start false, and a flag becomes true the first
    /// time its setter runs, even when the value given is null. Nothing in this class ever sets a
    /// flag back to false.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool androidBundles;
      public bool bundlePaths;
      public bool enemyFormations;
      public bool heroPvpPowerDeprecated;
      public bool iosBundles;
      public bool localizationBundles;
      public bool localizationPath;
      public bool relicUnlockRanks;
      public bool scrollUnlockRanks;
      public bool storeInventoriesDeprecated;
      public bool storeSettingsDeprecated;
      public bool subscriptionOffersDeprecated;
    }

    /// <summary>
    /// Leaves every reference null and every flag false. Calling Setup on an instance built this
    /// way throws NullReferenceException, because Setup dereferences Heroes, SkillTypes and the
    /// other tables without checks.
    /// </summary>
    public Data()
    {
    }

    /// <summary>
    /// Chains to the parameterless constructor and then assigns every argument through its
    /// property. None of these parameters maps to a flagged property (BundlePaths, IosBundles,
    /// AndroidBundles, EnemyFormations), so every __isset flag is still false afterwards. This
    /// constructor does not call Setup.
    /// </summary>
    public Data(Settings settings, Board board, Dictionary<string, Currency> currencies, List<ValidMove> validMoves,
      Dictionary<string, ExperiencePotion> experiencePotions, Dictionary<string, Event> events, PollSettings pollSettings,
      List<QualitySetting> qualitySettingsiOS, List<QualitySetting> qualitySettingsAndroid,
      Dictionary<string, Bundle> bundles, Dictionary<string, Asset> assets, Dictionary<string, HeroAsset> heroAssets,
      Dictionary<string, EnvironmentAsset> environmentAssets, Dictionary<string, MusicAsset> musicAssets,
      Dictionary<string, SoundAsset> soundAssets, Dictionary<AssetType, AssetTypeToCache> assetTypesToCache,
      Dictionary<string, AssetCache> assetCaches, Dictionary<AffinityID, Affinity> affinities,
      Dictionary<AffinityID, List<AffinityRelationship>> affinityRelationships, Dictionary<int, Rarity> rarities,
      Dictionary<string, Skill> skills, Dictionary<int, HeroType> heroTypes, Dictionary<string, Hero> heroes,
      Dictionary<string, List<HeroLevelCurve>> heroLevelCurves, Dictionary<string, HeroMissionsList> heroMissionIdsLookup,
      HeroSettings heroSettings, Dictionary<string, SkillType> skillTypes,
      Dictionary<string, List<AwakeningCurve>> awakeningCurves, Dictionary<string, HeroPvpType> heroPvpTypes,
      Dictionary<string, List<HeroEventSkills>> heroEventSkills, Dictionary<string, EventSkillType> eventSkillTypes,
      Dictionary<string, Enemy> enemies, Dictionary<string, World> worlds, Dictionary<string, Quest> quests,
      Dictionary<string, DungeonQuest> dungeonQuests, Dictionary<string, Mission> missions,
      Dictionary<string, EnemySkill> enemySkills, Dictionary<string, GachaOffer> gachaOffers,
      Dictionary<string, GachaPack> gachaPacks, Dictionary<string, LootBox> lootBoxes,
      Dictionary<string, LootBoxGroup> lootBoxGroups, Dictionary<string, List<Showcase>> showcases,
      Dictionary<string, MainMenuStoreLink> mainMenuStoreLinks, Dictionary<string, Store> stores,
      Dictionary<string, CardOffer> cardOffers, Dictionary<string, List<StoreInventoryItem>> storeInventories,
      Dictionary<string, SubscriptionOffer> subscriptionOffers,
      Dictionary<string, LegacyStoreProductOffer> legacyStoreProductOffers, StoreSettings storeSettings,
      Dictionary<string, GemOffer> gemOffers, Dictionary<string, GemPassOffer> gemPassOffers,
      List<PlayerLevelCurve> playerLevelCurve, Dictionary<string, MainMenuBanner> mainMenuBanners,
      Dictionary<string, Catalyst> catalysts, Dictionary<string, HeroEvolutionRecipe> heroEvolutionRecipes,
      Dictionary<string, CatalystMissionsList> catalystMissionIdsLookup, Dictionary<string, StoreProduct> storeProducts,
      Dictionary<string, VendorProduct> vendorProducts, Dictionary<string, IAPProduct> iapProducts,
      Dictionary<string, QuestAsset> questAssets, Dictionary<string, QuestMissionsList> questMissionIdsLookup,
      Dictionary<string, WorldQuestsList> worldQuestIdsLookup,
      Dictionary<string, DungeonQuestMissionsList> dungeonQuestMissionIdsLookup, Dictionary<string, SocialLink> socialLinks,
      Dictionary<string, TutorialState> tutorialStates, List<TutorialStateTransition> tutorialTransitions,
      Dictionary<string, TutorialAnimatic> tutorialAnimatics, TutorialOverrides tutorialOverrides,
      Dictionary<string, UserPrompt> userPrompts, Dictionary<string, Toast> toasts,
      Dictionary<string, DisplayMessage> displayMessages, Dictionary<string, TestBucket> testBuckets,
      List<HeroMaxUpgrade> heroMaxUpgrades, Dictionary<string, AllyMission> allyMissions,
      Dictionary<string, PopupMessage> popupMessages, PopupMessageSettings popupMessageSettings,
      Dictionary<string, DownloadableScene> downloadableScenes, Dictionary<string, Leaderboard> leaderboards,
      Dictionary<string, GuildLeaderboard> guildLeaderboards,
      Dictionary<string, PlayerProfileLeaderboardShowcase> profileLeaderboards,
      Dictionary<string, List<TemplateReplacement>> templates, Dictionary<string, RaidBoss> raidBosses,
      Dictionary<string, RaidBossActivity> raidBossActivities, Dictionary<string, RaidBossObjective> raidBossObjectives,
      Dictionary<string, List<RaidBossCurve>> raidBossCurves, Dictionary<string, List<RaidBossReward>> raidBossRewards,
      Dictionary<string, RaidBossRarity> raidBossRarities, Dictionary<string, Location> locations,
      GuildSettings guildSettings, Dictionary<GuildMemberType, GuildMemberTypeDisplay> guildMemberTypeDisplays,
      Dictionary<GuildJoinType, GuildJoinTypeDisplay> guildJoinTypeDisplays,
      Dictionary<string, GuildWarActivity> guildWarActivities, Dictionary<string, GuildEmblem> guildEmblems,
      Dictionary<string, TemplatePrefab> templatePrefabs, Dictionary<string, Gift> gifts, Dictionary<string, Crate> crates,
      ShareSheetSettings shareSheetSettings, Dictionary<string, ShareText> shareTexts,
      List<AdProviderSettings> adProviderSettings, AnalyticsSettings analyticsSettings,
      StorageSettings storageSettingsAndroid, StorageSettings storageSettingsiOS,
      PracticeBattleSettings practiceBattleSettings, Dictionary<string, Relic> relics, Dictionary<string, Scroll> scrolls,
      Dictionary<string, GearSituation> gearSituations, Dictionary<string, GearTarget> gearTargets,
      Dictionary<string, Situation> situations, Dictionary<string, ExprVar> expressionVars,
      List<VipLevelCurve> vipLevelCurve, VipSettings vipSettings, Dictionary<string, VipPrefab> vipPrefabs,
      List<VipBenefitDisplay> vipBenefitDisplays, Dictionary<string, InboxCampaign> inboxCampaigns,
      Dictionary<string, InboxCampaignOffer> inboxCampaignOffers, Dictionary<string, CraftingRecipe> craftingRecipes,
      Dictionary<string, List<CraftingRecipeAlternative>> craftingRecipeAlternatives,
      Dictionary<string, PvpActivity> pvpActivities, Dictionary<string, PvpTower> pvpTowers,
      Dictionary<string, PvpFloor> pvpFloors, Dictionary<string, PvpGroup> pvpGroups, PvpSettings pvpSettings,
      Dictionary<string, DebugTeam> debugTeams, Dictionary<string, DebugRaidBossOption> debugRaidBossOptions) : this()
    {
      // Each assignment stores the caller's reference, so the caller and this instance share the
      // same dictionaries and lists, and later changes on either side are visible to both.
      this.Settings = settings;
      this.Board = board;
      this.Currencies = currencies;
      this.ValidMoves = validMoves;
      this.ExperiencePotions = experiencePotions;
      this.Events = events;
      this.PollSettings = pollSettings;
      this.QualitySettingsiOS = qualitySettingsiOS;
      this.QualitySettingsAndroid = qualitySettingsAndroid;
      this.Bundles = bundles;
      this.Assets = assets;
      this.HeroAssets = heroAssets;
      this.EnvironmentAssets = environmentAssets;
      this.MusicAssets = musicAssets;
      this.SoundAssets = soundAssets;
      this.AssetTypesToCache = assetTypesToCache;
      this.AssetCaches = assetCaches;
      this.Affinities = affinities;
      this.AffinityRelationships = affinityRelationships;
      this.Rarities = rarities;
      this.Skills = skills;
      this.HeroTypes = heroTypes;
      this.Heroes = heroes;
      this.HeroLevelCurves = heroLevelCurves;
      this.HeroMissionIdsLookup = heroMissionIdsLookup;
      this.HeroSettings = heroSettings;
      this.SkillTypes = skillTypes;
      this.AwakeningCurves = awakeningCurves;
      this.HeroPvpTypes = heroPvpTypes;
      this.HeroEventSkills = heroEventSkills;
      this.EventSkillTypes = eventSkillTypes;
      this.Enemies = enemies;
      this.Worlds = worlds;
      this.Quests = quests;
      this.DungeonQuests = dungeonQuests;
      this.Missions = missions;
      this.EnemySkills = enemySkills;
      this.GachaOffers = gachaOffers;
      this.GachaPacks = gachaPacks;
      this.LootBoxes = lootBoxes;
      this.LootBoxGroups = lootBoxGroups;
      this.Showcases = showcases;
      this.MainMenuStoreLinks = mainMenuStoreLinks;
      this.Stores = stores;
      this.CardOffers = cardOffers;
      this.StoreInventories = storeInventories;
      this.SubscriptionOffers = subscriptionOffers;
      this.LegacyStoreProductOffers = legacyStoreProductOffers;
      this.StoreSettings = storeSettings;
      this.GemOffers = gemOffers;
      this.GemPassOffers = gemPassOffers;
      this.PlayerLevelCurve = playerLevelCurve;
      this.MainMenuBanners = mainMenuBanners;
      this.Catalysts = catalysts;
      this.HeroEvolutionRecipes = heroEvolutionRecipes;
      this.CatalystMissionIdsLookup = catalystMissionIdsLookup;
      this.StoreProducts = storeProducts;
      this.VendorProducts = vendorProducts;
      this.IapProducts = iapProducts;
      this.QuestAssets = questAssets;
      this.QuestMissionIdsLookup = questMissionIdsLookup;
      this.WorldQuestIdsLookup = worldQuestIdsLookup;
      this.DungeonQuestMissionIdsLookup = dungeonQuestMissionIdsLookup;
      this.SocialLinks = socialLinks;
      this.TutorialStates = tutorialStates;
      this.TutorialTransitions = tutorialTransitions;
      this.TutorialAnimatics = tutorialAnimatics;
      this.TutorialOverrides = tutorialOverrides;
      this.UserPrompts = userPrompts;
      this.Toasts = toasts;
      this.DisplayMessages = displayMessages;
      this.TestBuckets = testBuckets;
      this.HeroMaxUpgrades = heroMaxUpgrades;
      this.AllyMissions = allyMissions;
      this.PopupMessages = popupMessages;
      this.PopupMessageSettings = popupMessageSettings;
      this.DownloadableScenes = downloadableScenes;
      this.Leaderboards = leaderboards;
      this.GuildLeaderboards = guildLeaderboards;
      this.ProfileLeaderboards = profileLeaderboards;
      this.Templates = templates;
      this.RaidBosses = raidBosses;
      this.RaidBossActivities = raidBossActivities;
      this.RaidBossObjectives = raidBossObjectives;
      this.RaidBossCurves = raidBossCurves;
      this.RaidBossRewards = raidBossRewards;
      this.RaidBossRarities = raidBossRarities;
      this.Locations = locations;
      this.GuildSettings = guildSettings;
      this.GuildMemberTypeDisplays = guildMemberTypeDisplays;
      this.GuildJoinTypeDisplays = guildJoinTypeDisplays;
      this.GuildWarActivities = guildWarActivities;
      this.GuildEmblems = guildEmblems;
      this.TemplatePrefabs = templatePrefabs;
      this.Gifts = gifts;
      this.Crates = crates;
      this.ShareSheetSettings = shareSheetSettings;
      this.ShareTexts = shareTexts;
      this.AdProviderSettings = adProviderSettings;
      this.AnalyticsSettings = analyticsSettings;
      this.StorageSettingsAndroid = storageSettingsAndroid;
      this.StorageSettingsiOS = storageSettingsiOS;
      this.PracticeBattleSettings = practiceBattleSettings;
      this.Relics = relics;
      this.Scrolls = scrolls;
      this.GearSituations = gearSituations;
      this.GearTargets = gearTargets;
      this.Situations = situations;
      this.ExpressionVars = expressionVars;
      this.VipLevelCurve = vipLevelCurve;
      this.VipSettings = vipSettings;
      this.VipPrefabs = vipPrefabs;
      this.VipBenefitDisplays = vipBenefitDisplays;
      this.InboxCampaigns = inboxCampaigns;
      this.InboxCampaignOffers = inboxCampaignOffers;
      this.CraftingRecipes = craftingRecipes;
      this.CraftingRecipeAlternatives = craftingRecipeAlternatives;
      this.PvpActivities = pvpActivities;
      this.PvpTowers = pvpTowers;
      this.PvpFloors = pvpFloors;
      this.PvpGroups = pvpGroups;
      this.PvpSettings = pvpSettings;
      this.DebugTeams = debugTeams;
      this.DebugRaidBossOptions = debugRaidBossOptions;
    }

    /// <summary>
    /// Null until Setup runs. Setup then creates it as an empty set and adds nothing to it itself.
    /// The private setter keeps reassignment inside this class.
    /// </summary>
    public HashSet<Skill> SkillsOnHeroes { get; private set; }
    public HashSet<EnemySkill> SkillsOnEnemies { get; private set; }
    /// <summary>
    /// Built from SkillTypes.Keys in Setup before any entry's setup runs, so the bit layout is
    /// fixed by the key set present at that moment.
    /// </summary>
    public BitSet<string> SkillTypeSet { get; private set; }
    public BitSet<string> EnemySkillTypeSet { get; private set; }
    /// <summary>
    /// Recomputed on every get, so callers that read it in a loop rebuild the set each time. Throws
    /// if TutorialStates is null.
    /// </summary>
    public HashSet<TutorialState> Tutorials
    {
      get
      {
        var output = new HashSet<TutorialState>();

        foreach (var state in this.TutorialStates.Values)
        {
          // The set removes duplicates. For example, three states that share one root give a
          // single element, and roots that are null collapse to a single null entry.
          output.Add(state.root);
        }

        return output;
      }
    }

    /// <summary>
    /// Null until Setup replaces it with an empty dictionary, which happens before the
    /// TutorialAnimatics entries are set up.
    /// </summary>
    public Dictionary<string, List<TutorialAnimatic>> TutorialAnimaticGroups { get; private set; }

    /// <summary>
    /// Returns the curve entry for a level, clamped into range. With 50 entries, level 75 becomes
    /// index 49 and level -3 becomes index 0. An empty PlayerLevelCurve still throws
    /// ArgumentOutOfRangeException, because the clamp then yields -1 or 0 and neither is a valid
    /// index.
    /// </summary>
    public PlayerLevelCurve PlayerLevelCurveAt(int level)
    {
      level = UnityEngine.Mathf.Clamp(level, 0, PlayerLevelCurve.Count - 1);
      return PlayerLevelCurve[level];
    }

    /// <summary>
    /// Returns the entry count, which is one more than the highest index HeroLevelCurveAt can
    /// reach. An unknown curveId throws KeyNotFoundException.
    /// </summary>
    public int HeroLevelCurveMax(string curveId){
      return HeroLevelCurves[curveId].Count;
    }

    /// <summary>
    /// Looks up the curve by id and clamps the level into its bounds. An unknown curveId throws
    /// KeyNotFoundException.
    /// </summary>
    public HeroLevelCurve HeroLevelCurveAt(string curveId, int level)
    {
      var curve = HeroLevelCurves[curveId];
      // Min runs first and Max last, so the result is never negative. With 10 entries, level 12
      // becomes 9 and level -4 becomes 0. An empty curve clamps to 0 and then throws on the index.
      level = UnityEngine.Mathf.Max(0, UnityEngine.Mathf.Min(curve.Count - 1, level));
      return curve[level];
    }

    /// <summary>
    /// Passes this instance to one setup object. A null argument throws NullReferenceException.
    /// </summary>
    public void SetupData(IConfigSetup somedata)
    {
      somedata.Setup(this);
    }

    /// <summary>
    /// Runs Setup on every entry in enumeration order. Sequences built with SelectMany are
    /// enumerated lazily here, so a null inner list fails in the middle of the loop, after earlier
    /// entries have already been set up.
    /// </summary>
    public void SetupData<T>(IEnumerable<T> moredata) where T : IConfigSetup
    {
      foreach(var entry in moredata)
      {
        entry.Setup(this);
      }
    }

    /// <summary>
    /// Must run once after loading and before the derived lookups are read. The order of the steps
    /// is deliberate: shared helpers are created first, so that any entry's Setup can reach them
    /// through this instance. Calling Setup again replaces the derived collections with fresh empty
    /// ones and runs every entry's Setup again.
    /// </summary>
    public void Setup()
    {
      // Runs before any entry's setup, so whatever it changes on this instance is already in place
      // when Affinities.Values is enumerated below.
      Affinity.AddClearAffinity(this);
      // Writes a static member, so the value is shared by every Data instance and the most recent
      // Setup call sets it. The key is taken from the first pair the dictionary enumerates. An
      // empty Heroes throws ArgumentOutOfRangeException.
      Hero.SystemHeroId = Heroes.ToList()[0].Key;

      // These four are created before the first SetupData call, so every entry's Setup finds them
      // non-null.
      TutorialAnimaticGroups = new Dictionary<string, List<TutorialAnimatic>>();
      SkillsOnHeroes = new HashSet<Skill>();
      SkillsOnEnemies = new HashSet<EnemySkill>();
      SkillTypeSet = BitSet<string>.Create(SkillTypes.Keys);

      // Board is a single object rather than a table. If it is null, the Setup call inside
      // SetupData throws NullReferenceException.
      SetupData(Board);
      // The table passes below follow a fixed order. An entry whose Setup reads results produced
      // by another table's setup must come after that table in this list.
      SetupData(Affinities.Values);
      SetupData(Currencies.Values);
      SetupData(Heroes.Values);
      SetupData(HeroAssets.Values);
      SetupData(HeroTypes.Values);
      SetupData(Enemies.Values);
      SetupData(Quests.Values);
      SetupData(Missions.Values);
      SetupData(Skills.Values);
      SetupData(EnemySkills.Values);
      SetupData(EventSkillTypes.Values);
      SetupData(GachaOffers.Values);
      SetupData(CardOffers.Values);
      SetupData(TutorialStates.Values);
      SetupData(TutorialAnimatics.Values);
      SetupData(Catalysts.Values);
      SetupData(Gifts.Values);
      SetupData(GearSituations.Values);
      SetupData(GearTargets.Values);
      SetupData(Relics.Values);
      SetupData(Scrolls.Values);
      SetupData(WorldQuestIdsLookup.Values);
      SetupData(Leaderboards.Values);
      SetupData(GuildLeaderboards.Values);
      SetupData(MainMenuBanners.Values);
      // Flattens each store's inventory list, so every item is set up once per list it appears in.
      SetupData(StoreInventories.Values.SelectMany(i => i));
      SetupData(Stores.Values);
      SetupData(GuildWarActivities.Values);
      SetupData(RaidBosses.Values);
      SetupData(Crates.Values);
      SetupData(PvpActivities.Values);
      SetupData(PvpGroups.Values);
      SetupData(PvpTowers.Values);
      SetupData(PvpFloors.Values);
      // Flattened like the inventories above, so any hero whose list is null makes this call
      // throw.
      SetupData(HeroEventSkills.Values.SelectMany(i => i));
      // Skill types are set up last, after heroes, skills and enemy skills have all been
      // processed.
      SetupData(SkillTypes.Values);
    }

    /// <summary>
    /// The Index values, not the declaration order, tell the members apart. They are sparse and out
    /// of order; for example, AssetCaches uses 49 and QualitySettingsiOS uses 450.
    /// </summary>
    [DataMember(Index = 1)]
    public Settings Settings { get; set; }

    [DataMember(Index = 2)]
    public Board Board { get; set; }

    [DataMember(Index = 4)]
    public Dictionary<string, Currency> Currencies { get; set; }

    [DataMember(Index = 6)]
    public List<ValidMove> ValidMoves { get; set; }

    [DataMember(Index = 7)]
    public Dictionary<string, ExperiencePotion> ExperiencePotions { get; set; }

    [DataMember(Index = 8)]
    public Dictionary<string, Event> Events { get; set; }

    [DataMember(Index = 9)]
    public PollSettings PollSettings { get; set; }

    [DataMember(Index = 450)]
    public List<QualitySetting> QualitySettingsiOS { get; set; }

    [DataMember(Index = 451)]
    public List<QualitySetting> QualitySettingsAndroid { get; set; }

    /// <summary>
    /// The bundle paths
    /// </summary>
    [DataMember(Index = 10)]
    public BundlePaths BundlePaths
    {
      // Returns the stored reference, which is null if the property was never set. To tell whether
      // it was assigned at all, check __isset.bundlePaths.
      get
      {
        return _bundlePaths;
      }
      set
      {
        // The flag is raised before the store and stays true even when value is null, so "set to
        // null" and "never set" can be told apart.
        __isset.bundlePaths = true;
        this._bundlePaths = value;
      }
    }

    /// <summary>
    /// The platform bundles for iOS
    /// </summary>
    [DataMember(Index = 11)]
    public Dictionary<string,PlatformBundle> IosBundles
    {
      get
      {
        return _iosBundles;
      }
      set
      {
        // Same flag pattern as BundlePaths: assigning null still counts as set.
        __isset.iosBundles = true;
        this._iosBundles = value;
      }
    }

    /// <summary>
    /// The platform bundles for Android
    /// </summary>
    [DataMember(Index = 12)]
    public Dictionary<string,PlatformBundle> AndroidBundles
    {
      get
      {
        return _androidBundles;
      }
      set
      {
        // Same flag pattern as BundlePaths, kept in its own flag separate from the iOS bundles.
        __isset.androidBundles = true;
        this._androidBundles = value;
      }
    }

    /// <summary>
    /// Bundle data
    /// </summary>
    [DataMember(Index = 13)]
    public Dictionary<string, Bundle> Bundles { get; set; }

    /// <summary>
    /// Asset data
    /// </summary>
    [DataMember(Index = 14)]
    public Dictionary<string, Asset> Assets { get; set; }

    /// <summary>
    /// Asset data for heroes
    /// </summary>
    [DataMember(Index = 15)]
    public Dictionary<string, HeroAsset> HeroAssets { get; set; }

    /// <summary>
    /// Asset data for environments
    /// </summary>
    [DataMember(Index = 16)]
    public Dictionary<string, EnvironmentAsset> EnvironmentAssets { get; set; }

    /// <summary>
    /// Asset data for music assets
    /// </summary>
    [DataMember(Index = 17)]
    public Dictionary<string, MusicAsset> MusicAssets { get; set; }

    /// <summary>
    /// Asset data for sound assets
    /// </summary>
    [DataMember(Index = 18)]
    public Dictionary<string, SoundAsset> SoundAssets { get; set; }

    /// <summary>
    /// Asset data for assets to cache
    /// </summary>
    [DataMember(Index = 19)]
    public Dictionary<AssetType, AssetTypeToCache> AssetTypesToCache { get; set; }

    /// <summary>
    /// Asset data for asset caches
    /// </summary>
    [DataMember(Index = 49)]
    public Dictionary<string, AssetCache> AssetCaches { get; set; }

    /// <summary>
    /// Personality affinities for heroes and enemies
    /// </summary>
    [DataMember(Index = 20)]
    public Dictionary<AffinityID, Affinity> Affinities { get; set; }

    /// <summary>
    /// Personality affinities x personality affinities matrix
    /// </summary>
    [DataMember(Index = 21)]
    public Dictionary<AffinityID, List<AffinityRelationship>> AffinityRelationships { get; set; }

    /// <summary>
    /// Rarities of heroes and enemies
    /// </summary>
    [DataMember(Index = 22)]
    public Dictionary<int, Rarity> Rarities { get; set; }

    /// <summary>
    /// Information about skills
    /// </summary>
    [DataMember(Index = 23)]
    public Dictionary<string, Skill> Skills { get; set; }

    /// <summary>
    /// Combat characteristics of hero
    /// </summary>
    [DataMember(Index = 24)]
    public Dictionary<int, HeroType> HeroTypes { get; set; }

    /// <summary>
    /// Information about heroes
    /// </summary>
    [DataMember(Index = 25)]
    public Dictionary<string, Hero> Heroes { get; set; }

    /// <summary>
    /// Chart data needed for stats per hero
    /// </summary>
    [DataMember(Index = 26)]
    public Dictionary<string, List<HeroLevelCurve>> HeroLevelCurves { get; set; }

    /// <summary>
    /// All the different missions related to heroes
    /// </summary>
    [DataMember(Index = 28)]
    public Dictionary<string, HeroMissionsList> HeroMissionIdsLookup { get; set; }

    /// <summary>
    /// Hero Settings
    /// </summary>
    [DataMember(Index = 452)]
    public HeroSettings HeroSettings { get; set; }

    /// <summary>
    /// Descriptors that define Active skills
    /// </summary>
    [DataMember(Index = 411)]
    public Dictionary<string, SkillType> SkillTypes { get; set; }

    /// <summary>
    /// Chart data for awakening
    /// </summary>
    [DataMember(Index = 311)]
    public Dictionary<string, List<AwakeningCurve>> AwakeningCurves { get; set; }

    /// <summary>
    /// Hero PVP types
    /// </summary>
    [DataMember(Index = 413)]
    public Dictionary<string, HeroPvpType> HeroPvpTypes { get; set; }

    /// <summary>
    /// Event skills per hero
    /// </summary>
    [DataMember(Index = 415)]
    public Dictionary<string, List<HeroEventSkills>> HeroEventSkills { get; set; }

    /// <summary>
    /// Event skill types
    /// </summary>
    [DataMember(Index = 416)]
    public Dictionary<string, EventSkillType> EventSkillTypes { get; set; }

    /// <summary>
    /// Enemy templates
    /// </summary>
    [DataMember(Index = 30)]
    public Dictionary<string, Enemy> Enemies { get; set; }

    /// <summary>
    /// The main body of gameplay. A series of levels
    /// </summary>
    [DataMember(Index = 31)]
    public Dictionary<string, World> Worlds { get; set; }

    /// <summary>
    /// Data about a level
    /// </summary>
    [DataMember(Index = 32)]
    public Dictionary<string, Quest> Quests { get; set; }

    /// <summary>
    /// Dungeon quests
    /// </summary>
    [DataMember(Index = 33)]
    public Dictionary<string, DungeonQuest> DungeonQuests { get; set; }

    /// <summary>
    /// Task related data to a quest
    /// </summary>
    [DataMember(Index = 34)]
    public Dictionary<string, Mission> Missions { get; set; }

    /// <summary>
    /// Enemy formations
    /// </summary>
    [DataMember(Index = 36)]
    public Dictionary<string, List<EnemyFormation>> EnemyFormations
    {
      // Returns null if the property was never assigned. EnemyFormations is not filled by the long
      // constructor, so it can only be assigned through this setter.
      get
      {
        return _enemyFormations;
      }
      set
      {
        // Raised before the store, so even a null assignment marks enemy formations as present.
        __isset.enemyFormations = true;
        this._enemyFormations = value;
      }
    }

    /// <summary>
    /// Skills used by enemies
    /// </summary>
    [DataMember(Index = 39)]
    public Dictionary<string, EnemySkill> EnemySkills { get; set; }

    /// <summary>
    /// Gacha offers
    /// </summary>
    [DataMember(Index = 40)]
    public Dictionary<string, GachaOffer> GachaOffers { get; set; }

    /// <summary>
    /// Gacha packs
    /// </summary>
    [DataMember(Index = 43)]
    public Dictionary<string, GachaPack> GachaPacks { get; set; }

    /// <summary>
    /// Loot boxes
    /// </summary>
    [DataMember(Index = 48)]
    public Dictionary<string, LootBox> LootBoxes { get; set; }

    /// <summary>
    /// Loot box groups
    /// </summary>
    [DataMember(Index = 51)]
    public Dictionary<string, LootBoxGroup> LootBoxGroups { get; set; }

    /// <summary>
    /// Hero Showcases
    /// </summary>
    [DataMember(Index = 46)]
    public Dictionary<string, List<Showcase>> Showcases { get; set; }

    /// <summary>
    /// Links on buttons for the top of the menu screen
    /// </summary>
    [DataMember(Index = 60)]
    public Dictionary<string, MainMenuStoreLink> MainMenuStoreLinks { get; set; }

    /// <summary>
    /// Stores
    /// </summary>
    [DataMember(Index = 62)]
    public Dictionary<string, Store> Stores { get; set; }
  }
}
