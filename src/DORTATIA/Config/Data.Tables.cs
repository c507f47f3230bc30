/*
 * Holds one slice of the game configuration record as properties on a partial Thrift struct that
 * also implements TAbstractBase and TBase. Most members are plain auto-properties. A few wrap
 * private backing fields, and their setters flip a matching flag in the shared __isset struct, so
 * an assigned field can be told apart from one never touched. Each serialized property carries an
 * explicit DataMemberAttribute Index, and those numbers do not follow declaration order. Two
 * get-only dictionaries for relic and scroll sets have no such attribute and are read through
 * lookups that return null when an id is missing.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;
namespace DORTATIA.Config
{
  public partial class Data : TAbstractBase, TBase
  {
    /// <summary>
    /// Relic sets and scroll sets by id. No config data names a set, so both stay empty.
    /// </summary>
    public Dictionary<string, WM.MessageBus.ConfigRelicSet> ConfigRelicSets { get; } = new Dictionary<string, WM.MessageBus.ConfigRelicSet>();
    /// <summary>
    /// Get-only with an initializer, so the dictionary instance lasts as long as the Data object.
    /// Callers can add or remove entries but cannot replace the reference or set it to null, which
    /// is why the lookups below need no null check on the dictionary.
    /// </summary>
    public Dictionary<string, WM.MessageBus.ConfigScrollSet> ConfigScrollSets { get; } = new Dictionary<string, WM.MessageBus.ConfigScrollSet>();

    /// <summary>
    /// Returns the set stored under id, or null when the key is absent, rather than throwing as the
    /// indexer would. While ConfigRelicSets is empty, every call returns null. A null id still
    /// throws ArgumentNullException from TryGetValue.
    /// </summary>
    public WM.MessageBus.ConfigRelicSet GetConfigRelicSetById(string id) {
      WM.MessageBus.ConfigRelicSet set;
      return ConfigRelicSets.TryGetValue(id, out set) ? set : null;
    }

    /// <summary>
    /// Same pattern as GetConfigRelicSetById, but against ConfigScrollSets, so callers must also
    /// treat a null result as an unknown id.
    /// </summary>
    public WM.MessageBus.ConfigScrollSet GetConfigScrollSetById(string id) {
      WM.MessageBus.ConfigScrollSet set;
      return ConfigScrollSets.TryGetValue(id, out set) ? set : null;
    }

    /// <summary>
    /// Index values here are assigned by hand and jump around (63, 64, 65, then 70 and 73 before
    /// 66). Within this part every index is distinct, so a new property needs a number not already
    /// used.
    /// </summary>
    [DataMemberAttribute(Index = 63)]
    public Dictionary<string, List<StoreInventoryItemDeprecated>> StoreInventoriesDeprecated
    {
      get
      {
        return _storeInventoriesDeprecated;
      }
      // Any assignment sets __isset.storeInventoriesDeprecated to true, including an assignment of
      // null. Nothing here clears the flag, so a check on it reports the field as present even
      // after null is stored.
      set
      {
        __isset.storeInventoriesDeprecated = true;
        this._storeInventoriesDeprecated = value;
      }
    }

    /// <summary>
    /// Auto-property with no __isset flag, unlike its deprecated neighbours, so a null value is the
    /// only sign that it was never assigned.
    /// </summary>
    [DataMemberAttribute(Index = 64)]
    public Dictionary<string, CardOffer> CardOffers { get; set; }

    [DataMemberAttribute(Index = 65)]
    public Dictionary<string, SubscriptionOfferDeprecated> SubscriptionOffersDeprecated
    {
      get
      {
        return _subscriptionOffersDeprecated;
      }
      // Every assignment makes two writes, the flag first and then the backing field. The getter
      // reads only the field and never touches the flag.
      set
      {
        __isset.subscriptionOffersDeprecated = true;
        this._subscriptionOffersDeprecated = value;
      }
    }

    /// <summary>
    /// Same dictionary-of-lists shape as StoreInventoriesDeprecated, but with StoreInventoryItem
    /// elements under index 70 instead of 63, and without a set flag.
    /// </summary>
    [DataMemberAttribute(Index = 70)]
    public Dictionary<string, List<StoreInventoryItem>> StoreInventories { get; set; }

    [DataMemberAttribute(Index = 73)]
    public Dictionary<string, SubscriptionOffer> SubscriptionOffers { get; set; }

    [DataMemberAttribute(Index = 66)]
    public Dictionary<string, LegacyStoreProductOffer> LegacyStoreProductOffers { get; set; }

    [DataMemberAttribute(Index = 67)]
    public StoreSettingsDeprecated StoreSettingsDeprecated
    {
      get
      {
        return _storeSettingsDeprecated;
      }
      // Same flag-then-store setter as the other deprecated members, so a null assignment still
      // marks __isset.storeSettingsDeprecated.
      set
      {
        __isset.storeSettingsDeprecated = true;
        this._storeSettingsDeprecated = value;
      }
    }

    [DataMemberAttribute(Index = 71)]
    public StoreSettings StoreSettings { get; set; }

    [DataMemberAttribute(Index = 68)]
    public Dictionary<string, GemOffer> GemOffers { get; set; }

    [DataMemberAttribute(Index = 69)]
    public Dictionary<string, GemPassOffer> GemPassOffers { get; set; }

    /// <summary>
    /// A list rather than a keyed dictionary, so entries have no id here. Index 50 is the lowest in
    /// this part.
    /// </summary>
    [DataMemberAttribute(Index = 50)]
    public List<PlayerLevelCurve> PlayerLevelCurve { get; set; }

    [DataMemberAttribute(Index = 72)]
    public Dictionary<string, MainMenuBanner> MainMenuBanners { get; set; }

    [DataMemberAttribute(Index = 80)]
    public Dictionary<string, Catalyst> Catalysts { get; set; }

    [DataMemberAttribute(Index = 81)]
    public Dictionary<string, HeroEvolutionRecipe> HeroEvolutionRecipes { get; set; }

    [DataMemberAttribute(Index = 84)]
    public Dictionary<string, CatalystMissionsList> CatalystMissionIdsLookup { get; set; }

    [DataMemberAttribute(Index = 100)]
    public Dictionary<string, StoreProduct> StoreProducts { get; set; }

    [DataMemberAttribute(Index = 101)]
    public Dictionary<string, VendorProduct> VendorProducts { get; set; }

    [DataMemberAttribute(Index = 102)]
    public Dictionary<string, IAPProduct> IapProducts { get; set; }

    [DataMemberAttribute(Index = 110)]
    public Dictionary<string, QuestAsset> QuestAssets { get; set; }

    [DataMemberAttribute(Index = 111)]
    public Dictionary<string, QuestMissionsList> QuestMissionIdsLookup { get; set; }

    [DataMemberAttribute(Index = 112)]
    public Dictionary<string, WorldQuestsList> WorldQuestIdsLookup { get; set; }

    [DataMemberAttribute(Index = 113)]
    public Dictionary<string, DungeonQuestMissionsList> DungeonQuestMissionIdsLookup { get; set; }

    [DataMemberAttribute(Index = 140)]
    public Dictionary<string, SocialLink> SocialLinks { get; set; }

    [DataMemberAttribute(Index = 180)]
    public Dictionary<string, TutorialState> TutorialStates { get; set; }

    [DataMemberAttribute(Index = 181)]
    public List<TutorialStateTransition> TutorialTransitions { get; set; }

    [DataMemberAttribute(Index = 182)]
    public Dictionary<string, TutorialAnimatic> TutorialAnimatics { get; set; }

    [DataMemberAttribute(Index = 183)]
    public TutorialOverrides TutorialOverrides { get; set; }

    [DataMemberAttribute(Index = 184)]
    public Dictionary<string, UserPrompt> UserPrompts { get; set; }

    [DataMemberAttribute(Index = 185)]
    public Dictionary<string, Toast> Toasts { get; set; }

    [DataMemberAttribute(Index = 200)]
    public Dictionary<string, DisplayMessage> DisplayMessages { get; set; }

    [DataMemberAttribute(Index = 210)]
    public Dictionary<string, TestBucket> TestBuckets { get; set; }

    [DataMemberAttribute(Index = 220)]
    public List<HeroMaxUpgrade> HeroMaxUpgrades { get; set; }

    [DataMemberAttribute(Index = 280)]
    public Dictionary<string, AllyMission> AllyMissions { get; set; }

    [DataMemberAttribute(Index = 290)]
    public Dictionary<string, PopupMessage> PopupMessages { get; set; }

    [DataMemberAttribute(Index = 291)]
    public PopupMessageSettings PopupMessageSettings { get; set; }

    [DataMemberAttribute(Index = 292)]
    public Dictionary<string, DownloadableScene> DownloadableScenes { get; set; }

    [DataMemberAttribute(Index = 320)]
    public Dictionary<string, Leaderboard> Leaderboards { get; set; }

    [DataMemberAttribute(Index = 326)]
    public Dictionary<string, GuildLeaderboard> GuildLeaderboards { get; set; }

    [DataMemberAttribute(Index = 329)]
    public Dictionary<string, PlayerProfileLeaderboardShowcase> ProfileLeaderboards { get; set; }

    [DataMemberAttribute(Index = 330)]
    public Dictionary<string, List<TemplateReplacement>> Templates { get; set; }

    [DataMemberAttribute(Index = 340)]
    public Dictionary<string, RaidBoss> RaidBosses { get; set; }

    [DataMemberAttribute(Index = 341)]
    public Dictionary<string, RaidBossActivity> RaidBossActivities { get; set; }

    [DataMemberAttribute(Index = 342)]
    public Dictionary<string, RaidBossObjective> RaidBossObjectives { get; set; }

    [DataMemberAttribute(Index = 347)]
    public Dictionary<string, List<RaidBossCurve>> RaidBossCurves { get; set; }

    [DataMemberAttribute(Index = 348)]
    public Dictionary<string, List<RaidBossReward>> RaidBossRewards { get; set; }

    [DataMemberAttribute(Index = 349)]
    public Dictionary<string, RaidBossRarity> RaidBossRarities { get; set; }

    [DataMemberAttribute(Index = 370)]
    public Dictionary<string, Location> Locations { get; set; }

    [DataMemberAttribute(Index = 371)]
    public GuildSettings GuildSettings { get; set; }

    /// <summary>
    /// Keyed by the GuildMemberType enum instead of a string, so each enum value maps to at most
    /// one display entry. GuildJoinTypeDisplays below follows the same rule for GuildJoinType.
    /// </summary>
    [DataMemberAttribute(Index = 372)]
    public Dictionary<GuildMemberType, GuildMemberTypeDisplay> GuildMemberTypeDisplays { get; set; }

    [DataMemberAttribute(Index = 373)]
    public Dictionary<GuildJoinType, GuildJoinTypeDisplay> GuildJoinTypeDisplays { get; set; }

    [DataMemberAttribute(Index = 374)]
    public Dictionary<string, GuildWarActivity> GuildWarActivities { get; set; }

    [DataMemberAttribute(Index = 375)]
    public Dictionary<string, GuildEmblem> GuildEmblems { get; set; }

    [DataMemberAttribute(Index = 378)]
    public Dictionary<string, TemplatePrefab> TemplatePrefabs { get; set; }

    /// <summary>
    /// One of the few non-deprecated members in this part that keeps a set flag. Assigning any
    /// value, null included, marks __isset.localizationBundles.
    /// </summary>
    [DataMemberAttribute(Index = 380)]
    public Dictionary<string, Localization> LocalizationBundles
    {
      get
      {
        return _localizationBundles;
      }
      set
      {
        __isset.localizationBundles = true;
        this._localizationBundles = value;
      }
    }

    /// <summary>
    /// A plain string with its own flag. Assigning an empty string or null still sets
    /// __isset.localizationPath to true.
    /// </summary>
    [DataMemberAttribute(Index = 381)]
    public string LocalizationPath
    {
      get
      {
        return _localizationPath;
      }
      set
      {
        __isset.localizationPath = true;
        this._localizationPath = value;
      }
    }

    [DataMemberAttribute(Index = 400)]
    public Dictionary<string, Gift> Gifts { get; set; }

    [DataMemberAttribute(Index = 421)]
    public Dictionary<string, Crate> Crates { get; set; }

    [DataMemberAttribute(Index = 430)]
    public ShareSheetSettings ShareSheetSettings { get; set; }

    [DataMemberAttribute(Index = 431)]
    public Dictionary<string, ShareText> ShareTexts { get; set; }

    [DataMemberAttribute(Index = 440)]
    public List<AdProviderSettings> AdProviderSettings { get; set; }

    [DataMemberAttribute(Index = 441)]
    public AnalyticsSettings AnalyticsSettings { get; set; }

    /// <summary>
    /// The Android and iOS storage settings share the StorageSettings type and differ only in
    /// property name and index (442 and 443).
    /// </summary>
    [DataMemberAttribute(Index = 442)]
    public StorageSettings StorageSettingsAndroid { get; set; }

    [DataMemberAttribute(Index = 443)]
    public StorageSettings StorageSettingsiOS { get; set; }

    [DataMemberAttribute(Index = 444)]
    public PracticeBattleSettings PracticeBattleSettings { get; set; }

    [DataMemberAttribute(Index = 460)]
    public Dictionary<string, Relic> Relics { get; set; }

    [DataMemberAttribute(Index = 461)]
    public Dictionary<string, Scroll> Scrolls { get; set; }

    /// <summary>
    /// Stores the caller's list reference as given, so changes made later through that same
    /// reference appear here without the setter running again.
    /// </summary>
    [DataMemberAttribute(Index = 462)]
    public List<int> RelicUnlockRanks
    {
      get
      {
        return _relicUnlockRanks;
      }
      set
      {
        __isset.relicUnlockRanks = true;
        this._relicUnlockRanks = value;
      }
    }

    /// <summary>
    /// Mirrors RelicUnlockRanks field for field, with its own flag __isset.scrollUnlockRanks.
    /// </summary>
    [DataMemberAttribute(Index = 463)]
    public List<int> ScrollUnlockRanks
    {
      get
      {
        return _scrollUnlockRanks;
      }
      set
      {
        __isset.scrollUnlockRanks = true;
        this._scrollUnlockRanks = value;
      }
    }

    [DataMemberAttribute(Index = 464)]
    public Dictionary<string, GearSituation> GearSituations { get; set; }

    [DataMemberAttribute(Index = 465)]
    public Dictionary<string, GearTarget> GearTargets { get; set; }

    [DataMemberAttribute(Index = 466)]
    public Dictionary<string, Situation> Situations { get; set; }

    /// <summary>
    /// Uses index 512, above DebugTeams and DebugRaidBossOptions at 510 and 511, even though it is
    /// declared before them.
    /// </summary>
    [DataMemberAttribute(Index = 512)]
    public Dictionary<string, ExprVar> ExpressionVars { get; set; }

    [DataMemberAttribute(Index = 470)]
    public List<VipLevelCurve> VipLevelCurve { get; set; }

    [DataMemberAttribute(Index = 471)]
    public VipSettings VipSettings { get; set; }

    [DataMemberAttribute(Index = 472)]
    public Dictionary<string, VipPrefab> VipPrefabs { get; set; }

    [DataMemberAttribute(Index = 473)]
    public List<VipBenefitDisplay> VipBenefitDisplays { get; set; }

    [DataMemberAttribute(Index = 480)]
    public Dictionary<string, InboxCampaign> InboxCampaigns { get; set; }

    [DataMemberAttribute(Index = 483)]
    public Dictionary<string, InboxCampaignOffer> InboxCampaignOffers { get; set; }

    [DataMemberAttribute(Index = 492)]
    public Dictionary<string, CraftingRecipe> CraftingRecipes { get; set; }

    [DataMemberAttribute(Index = 493)]
    public Dictionary<string, List<CraftingRecipeAlternative>> CraftingRecipeAlternatives { get; set; }

    [DataMemberAttribute(Index = 500)]
    public Dictionary<string, PvpActivity> PvpActivities { get; set; }

    [DataMemberAttribute(Index = 501)]
    public Dictionary<string, PvpTower> PvpTowers { get; set; }

    [DataMemberAttribute(Index = 502)]
    public Dictionary<string, PvpFloor> PvpFloors { get; set; }

    [DataMemberAttribute(Index = 503)]
    public Dictionary<string, PvpGroup> PvpGroups { get; set; }

    [DataMemberAttribute(Index = 504)]
    public PvpSettings PvpSettings { get; set; }

    [DataMemberAttribute(Index = 510)]
    public Dictionary<string, DebugTeam> DebugTeams { get; set; }

    [DataMemberAttribute(Index = 511)]
    public Dictionary<string, DebugRaidBossOption> DebugRaidBossOptions { get; set; }

    /// <summary>
    /// Index 414 falls numerically between 400 and 421, yet this property is declared last, which
    /// is one more case where index order differs from source order.
    /// </summary>
    [DataMemberAttribute(Index = 414)]
    public HeroPvpPowerDeprecated HeroPvpPowerDeprecated
    {
      get
      {
        return _heroPvpPowerDeprecated;
      }
      set
      {
        // Like the other flagged setters, this marks __isset.heroPvpPowerDeprecated even when
        // value is null.
        __isset.heroPvpPowerDeprecated = true;
        this._heroPvpPowerDeprecated = value;
      }
    }
  }
}
