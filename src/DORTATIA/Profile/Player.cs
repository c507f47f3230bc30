using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using DORTATIA.Config;
using DORTATIA.Protocol.Pvp;

namespace DORTATIA.Profile
{
  /// <summary>
  /// The player's profile, as the server sends it. An update carries only the fields that changed:
  /// a field left unset (null) means "unchanged" (see ProfileManager.ApplyUpdate).
  /// </summary>
  [Serializable]
  public partial class Player : TAbstractBase, TBase
  {
    /// <summary>
    /// Every field starts null, with its __isset flag false. Read assigns only the fields present
    /// on the wire and leaves the others as they were.
    /// </summary>
    private BasicInfo _basicInfo;
    private Dictionary<string, int> _catalysts;
    private Dictionary<string, int> _crates;
    private Dictionary<string, Currency> _currencies;
    private Dictionary<string, HeroHistory> _heroHistories;
    private Dictionary<string, int> _completedMissionMoves;
    private Dictionary<string, string> _highestCompletedMissionIds;
    private Dictionary<string, SocialBasicInfo> _friends;
    private Dictionary<string, SocialBasicInfo> _friendRequests;
    private Dictionary<string, Hero> _heroes;
    private Dictionary<string, Relic> _relics;
    private Dictionary<string, int> _scrolls;
    private THashSet<string> _completedCraftingRecipeIds;
    private Dictionary<string, Leaderboard> _leaderboards;
    private Dictionary<string, int> _provisionalLeaderboardPlacements;
    private Stats _stats;
    private VipInfo _vipInfo;
    private Currency _heroMaxUpgrade;
    private SocialStats _socialStats;
    private List<Team> _teams;
    private Dictionary<string, DisplayMessage> _inboxMessages;
    private Dictionary<string, GuildBasicInfo> _inboxGuildInvites;
    private List<string> _claimedSocialLinks;
    private Dictionary<string, DateTimeUTC> _friendLastTakenTimes;
    private Dictionary<string, DateTimeUTC> _friendLastRBShareTimes;
    private List<string> _tutorialStates;
    private DateTimeUTC _missionStartTime;
    private Dictionary<string, LootBoxInfo> _lootBoxes;
    private Dictionary<string, int> _cardOffersPurchased;
    private Dictionary<string, int> _gachaOffersPurchased;
    private THashSet<string> _testBuckets;
    private Dictionary<string, ProfileAllyMission> _allyMissions;
    private Preferences _preferences;
    private List<string> _popupMessagesBlacklist;
    private List<string> _mainMenuBannersBlacklist;
    private Bio _bio;
    private Dictionary<string, RecurringProduct> _recurringProducts;
    private Dictionary<string, int> _gifts;
    private List<RaidBoss> _raidBosses;
    private GuildBasicInfo _guildBasicInfo;
    private GuildInfo _guildInfo;
    private Dictionary<string, SocialBasicInfo> _inboxGuildApplications;
    private List<SocialBasicInfo> _guildMembers;
    private GuildBadging _guildBadgingWhileOffline;
    private Dictionary<string, GuildWarInfo> _guildWars;
    private DefenderTeamInfo _guildWarDefenderTeamInfo;
    private DefenderTeamInfo _pvpDefenderTeamInfo;
    private List<string> _socialPollTags;
    private Dictionary<string, int> _inboxCampaignClaims;
    private Dictionary<string, PvpActivityInfo> _pvpActivityInfos;
    private Dictionary<string, PvpRevengeInfo> _pvpRevengeInfos;
    private List<GuildChatMessage> _guildChatMessages;

    /// <summary>
    /// There is one flag per field. The property setter sets it, and nothing here clears it. Write
    /// and ToString need both the flag and a non-null value, so a field set to null is still left
    /// out.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// This struct must stay serializable, so the flags travel with the Player when the runtime
    /// serializes it.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool basicInfo;
      public bool catalysts;
      public bool crates;
      public bool currencies;
      public bool heroHistories;
      public bool completedMissionMoves;
      public bool highestCompletedMissionIds;
      public bool friends;
      public bool friendRequests;
      public bool heroes;
      public bool relics;
      public bool scrolls;
      public bool completedCraftingRecipeIds;
      public bool leaderboards;
      public bool provisionalLeaderboardPlacements;
      public bool stats;
      public bool vipInfo;
      public bool heroMaxUpgrade;
      public bool socialStats;
      public bool teams;
      public bool inboxMessages;
      public bool inboxGuildInvites;
      public bool claimedSocialLinks;
      public bool friendLastTakenTimes;
      public bool friendLastRBShareTimes;
      public bool tutorialStates;
      public bool missionStartTime;
      public bool lootBoxes;
      public bool cardOffersPurchased;
      public bool gachaOffersPurchased;
      public bool testBuckets;
      public bool allyMissions;
      public bool preferences;
      public bool popupMessagesBlacklist;
      public bool mainMenuBannersBlacklist;
      public bool bio;
      public bool recurringProducts;
      public bool gifts;
      public bool raidBosses;
      public bool guildBasicInfo;
      public bool guildInfo;
      public bool inboxGuildApplications;
      public bool guildMembers;
      public bool guildBadgingWhileOffline;
      public bool guildWars;
      public bool guildWarDefenderTeamInfo;
      public bool pvpDefenderTeamInfo;
      public bool socialPollTags;
      public bool inboxCampaignClaims;
      public bool pvpActivityInfos;
      public bool pvpRevengeInfos;
      public bool guildChatMessages;
    }

    /// <summary>
    /// A new Player has no field set, so Write emits only the stop marker.
    /// </summary>
    public Player() {
    }

    /// <summary>
    /// Index equals the Thrift field ID that Read and Write use for this property. Keep the two in
    /// step when adding or renumbering fields.
    /// </summary>
    [DataMember(Index = 1)]
    public BasicInfo BasicInfo {
      get {
        return _basicInfo;
      }
      // Every setter marks its field as set, even for a null value. Read assigns through these
      // setters, so any field read from the wire counts as set.
      set {
        __isset.basicInfo = true;
        this._basicInfo = value;
      }
    }

    [DataMember(Index = 2)]
    public Dictionary<string, int> Catalysts {
      get {
        return _catalysts;
      }
      set {
        __isset.catalysts = true;
        this._catalysts = value;
      }
    }

    [DataMember(Index = 3)]
    public Dictionary<string, int> Crates {
      get {
        return _crates;
      }
      set {
        __isset.crates = true;
        this._crates = value;
      }
    }

    [DataMember(Index = 4)]
    public Dictionary<string, Currency> Currencies {
      get {
        return _currencies;
      }
      set {
        __isset.currencies = true;
        this._currencies = value;
      }
    }

    /// <summary>
    /// The values are an enum carried on the wire as a 32-bit integer.
    /// </summary>
    [DataMember(Index = 5)]
    public Dictionary<string, HeroHistory> HeroHistories {
      get {
        return _heroHistories;
      }
      set {
        __isset.heroHistories = true;
        this._heroHistories = value;
      }
    }

    [DataMember(Index = 6)]
    public Dictionary<string, int> CompletedMissionMoves {
      get {
        return _completedMissionMoves;
      }
      set {
        __isset.completedMissionMoves = true;
        this._completedMissionMoves = value;
      }
    }

    [DataMember(Index = 7)]
    public Dictionary<string, string> HighestCompletedMissionIds {
      get {
        return _highestCompletedMissionIds;
      }
      set {
        __isset.highestCompletedMissionIds = true;
        this._highestCompletedMissionIds = value;
      }
    }

    [DataMember(Index = 8)]
    public Dictionary<string, SocialBasicInfo> Friends {
      get {
        return _friends;
      }
      set {
        __isset.friends = true;
        this._friends = value;
      }
    }

    [DataMember(Index = 9)]
    public Dictionary<string, SocialBasicInfo> FriendRequests {
      get {
        return _friendRequests;
      }
      set {
        __isset.friendRequests = true;
        this._friendRequests = value;
      }
    }

    /// <summary>
    /// Read replaces this map without rebuilding HeroesList or NewHeroesCount. SetupHeroes and
    /// UpdateNewHeroesCount bring those back in line.
    /// </summary>
    [DataMember(Index = 10)]
    public Dictionary<string, Hero> Heroes {
      get {
        return _heroes;
      }
      set {
        __isset.heroes = true;
        this._heroes = value;
      }
    }

    /// <summary>
    /// Read replaces this map without rebuilding RelicsList. SetupRelics keeps the two together.
    /// </summary>
    [DataMember(Index = 11)]
    public Dictionary<string, Relic> Relics {
      get {
        return _relics;
      }
      set {
        __isset.relics = true;
        this._relics = value;
      }
    }

    [DataMember(Index = 12)]
    public Dictionary<string, int> Scrolls {
      get {
        return _scrolls;
      }
      set {
        __isset.scrolls = true;
        this._scrolls = value;
      }
    }

    [DataMember(Index = 13)]
    public THashSet<string> CompletedCraftingRecipeIds {
      get {
        return _completedCraftingRecipeIds;
      }
      set {
        __isset.completedCraftingRecipeIds = true;
        this._completedCraftingRecipeIds = value;
      }
    }

    [DataMember(Index = 14)]
    public Dictionary<string, Leaderboard> Leaderboards {
      get {
        return _leaderboards;
      }
      set {
        __isset.leaderboards = true;
        this._leaderboards = value;
      }
    }

    [DataMember(Index = 15)]
    public Dictionary<string, int> ProvisionalLeaderboardPlacements {
      get {
        return _provisionalLeaderboardPlacements;
      }
      set {
        __isset.provisionalLeaderboardPlacements = true;
        this._provisionalLeaderboardPlacements = value;
      }
    }

    /// <summary>
    /// UnlockedJoinGuild, UnlockedCreateGuild and GetVipLevelDisplay read this without a null
    /// check, so it must be set before they are used.
    /// </summary>
    [DataMember(Index = 16)]
    public Stats Stats {
      get {
        return _stats;
      }
      set {
        __isset.stats = true;
        this._stats = value;
      }
    }

    [DataMember(Index = 17)]
    public VipInfo VipInfo {
      get {
        return _vipInfo;
      }
      set {
        __isset.vipInfo = true;
        this._vipInfo = value;
      }
    }

    [DataMember(Index = 18)]
    public Currency HeroMaxUpgrade {
      get {
        return _heroMaxUpgrade;
      }
      set {
        __isset.heroMaxUpgrade = true;
        this._heroMaxUpgrade = value;
      }
    }

    [DataMember(Index = 19)]
    public SocialStats SocialStats {
      get {
        return _socialStats;
      }
      set {
        __isset.socialStats = true;
        this._socialStats = value;
      }
    }

    /// <summary>
    /// List order is kept from the wire. GetLeaderHero takes index 0, while GetHeroAt looks a team
    /// up by TeamIndex.
    /// </summary>
    [DataMember(Index = 20)]
    public List<Team> Teams {
      get {
        return _teams;
      }
      set {
        __isset.teams = true;
        this._teams = value;
      }
    }

    [DataMember(Index = 21)]
    public Dictionary<string, DisplayMessage> InboxMessages {
      get {
        return _inboxMessages;
      }
      set {
        __isset.inboxMessages = true;
        this._inboxMessages = value;
      }
    }

    [DataMember(Index = 22)]
    public Dictionary<string, GuildBasicInfo> InboxGuildInvites {
      get {
        return _inboxGuildInvites;
      }
      set {
        __isset.inboxGuildInvites = true;
        this._inboxGuildInvites = value;
      }
    }

    [DataMember(Index = 23)]
    public List<string> ClaimedSocialLinks {
      get {
        return _claimedSocialLinks;
      }
      set {
        __isset.claimedSocialLinks = true;
        this._claimedSocialLinks = value;
      }
    }

    [DataMember(Index = 24)]
    public Dictionary<string, DateTimeUTC> FriendLastTakenTimes {
      get {
        return _friendLastTakenTimes;
      }
      set {
        __isset.friendLastTakenTimes = true;
        this._friendLastTakenTimes = value;
      }
    }

    [DataMember(Index = 25)]
    public Dictionary<string, DateTimeUTC> FriendLastRBShareTimes {
      get {
        return _friendLastRBShareTimes;
      }
      set {
        __isset.friendLastRBShareTimes = true;
        this._friendLastRBShareTimes = value;
      }
    }

    [DataMember(Index = 26)]
    public List<string> TutorialStates {
      get {
        return _tutorialStates;
      }
      set {
        __isset.tutorialStates = true;
        this._tutorialStates = value;
      }
    }

    [DataMember(Index = 27)]
    public DateTimeUTC MissionStartTime {
      get {
        return _missionStartTime;
      }
      set {
        __isset.missionStartTime = true;
        this._missionStartTime = value;
      }
    }

    [DataMember(Index = 28)]
    public Dictionary<string, LootBoxInfo> LootBoxes {
      get {
        return _lootBoxes;
      }
      set {
        __isset.lootBoxes = true;
        this._lootBoxes = value;
      }
    }

    [DataMember(Index = 29)]
    public Dictionary<string, int> CardOffersPurchased {
      get {
        return _cardOffersPurchased;
      }
      set {
        __isset.cardOffersPurchased = true;
        this._cardOffersPurchased = value;
      }
    }

    [DataMember(Index = 30)]
    public Dictionary<string, int> GachaOffersPurchased {
      get {
        return _gachaOffersPurchased;
      }
      set {
        __isset.gachaOffersPurchased = true;
        this._gachaOffersPurchased = value;
      }
    }

    [DataMember(Index = 31)]
    public THashSet<string> TestBuckets {
      get {
        return _testBuckets;
      }
      set {
        __isset.testBuckets = true;
        this._testBuckets = value;
      }
    }

    [DataMember(Index = 32)]
    public Dictionary<string, ProfileAllyMission> AllyMissions {
      get {
        return _allyMissions;
      }
      set {
        __isset.allyMissions = true;
        this._allyMissions = value;
      }
    }

    [DataMember(Index = 33)]
    public Preferences Preferences {
      get {
        return _preferences;
      }
      set {
        __isset.preferences = true;
        this._preferences = value;
      }
    }

    [DataMember(Index = 34)]
    public List<string> PopupMessagesBlacklist {
      get {
        return _popupMessagesBlacklist;
      }
      set {
        __isset.popupMessagesBlacklist = true;
        this._popupMessagesBlacklist = value;
      }
    }

    [DataMember(Index = 35)]
    public List<string> MainMenuBannersBlacklist {
      get {
        return _mainMenuBannersBlacklist;
      }
      set {
        __isset.mainMenuBannersBlacklist = true;
        this._mainMenuBannersBlacklist = value;
      }
    }

    [DataMember(Index = 36)]
    public Bio Bio {
      get {
        return _bio;
      }
      set {
        __isset.bio = true;
        this._bio = value;
      }
    }

    [DataMember(Index = 37)]
    public Dictionary<string, RecurringProduct> RecurringProducts {
      get {
        return _recurringProducts;
      }
      set {
        __isset.recurringProducts = true;
        this._recurringProducts = value;
      }
    }

    [DataMember(Index = 38)]
    public Dictionary<string, int> Gifts {
      get {
        return _gifts;
      }
      set {
        __isset.gifts = true;
        this._gifts = value;
      }
    }

    /// <summary>
    /// GetAvailableRaidBosses filters this list without reordering it.
    /// </summary>
    [DataMember(Index = 39)]
    public List<RaidBoss> RaidBosses {
      get {
        return _raidBosses;
      }
      set {
        __isset.raidBosses = true;
        this._raidBosses = value;
      }
    }

    /// <summary>
    /// InGuild is true exactly when this is non-null.
    /// </summary>
    [DataMember(Index = 40)]
    public GuildBasicInfo GuildBasicInfo {
      get {
        return _guildBasicInfo;
      }
      set {
        __isset.guildBasicInfo = true;
        this._guildBasicInfo = value;
      }
    }

    [DataMember(Index = 41)]
    public GuildInfo GuildInfo {
      get {
        return _guildInfo;
      }
      set {
        __isset.guildInfo = true;
        this._guildInfo = value;
      }
    }

    [DataMember(Index = 42)]
    public Dictionary<string, SocialBasicInfo> InboxGuildApplications {
      get {
        return _inboxGuildApplications;
      }
      set {
        __isset.inboxGuildApplications = true;
        this._inboxGuildApplications = value;
      }
    }

    [DataMember(Index = 43)]
    public List<SocialBasicInfo> GuildMembers {
      get {
        return _guildMembers;
      }
      set {
        __isset.guildMembers = true;
        this._guildMembers = value;
      }
    }

    [DataMember(Index = 44)]
    public GuildBadging GuildBadgingWhileOffline {
      get {
        return _guildBadgingWhileOffline;
      }
      set {
        __isset.guildBadgingWhileOffline = true;
        this._guildBadgingWhileOffline = value;
      }
    }

    [DataMember(Index = 45)]
    public Dictionary<string, GuildWarInfo> GuildWars {
      get {
        return _guildWars;
      }
      set {
        __isset.guildWars = true;
        this._guildWars = value;
      }
    }

    [DataMember(Index = 46)]
    public DefenderTeamInfo GuildWarDefenderTeamInfo {
      get {
        return _guildWarDefenderTeamInfo;
      }
      set {
        __isset.guildWarDefenderTeamInfo = true;
        this._guildWarDefenderTeamInfo = value;
      }
    }

    [DataMember(Index = 47)]
    public DefenderTeamInfo PvpDefenderTeamInfo {
      get {
        return _pvpDefenderTeamInfo;
      }
      set {
        __isset.pvpDefenderTeamInfo = true;
        this._pvpDefenderTeamInfo = value;
      }
    }

    [DataMember(Index = 48)]
    public List<string> SocialPollTags {
      get {
        return _socialPollTags;
      }
      set {
        __isset.socialPollTags = true;
        this._socialPollTags = value;
      }
    }

    [DataMember(Index = 49)]
    public Dictionary<string, int> InboxCampaignClaims {
      get {
        return _inboxCampaignClaims;
      }
      set {
        __isset.inboxCampaignClaims = true;
        this._inboxCampaignClaims = value;
      }
    }

    [DataMember(Index = 50)]
    public Dictionary<string, PvpActivityInfo> PvpActivityInfos {
      get {
        return _pvpActivityInfos;
      }
      set {
        __isset.pvpActivityInfos = true;
        this._pvpActivityInfos = value;
      }
    }

    [DataMember(Index = 51)]
    public Dictionary<string, PvpRevengeInfo> PvpRevengeInfos {
      get {
        return _pvpRevengeInfos;
      }
      set {
        __isset.pvpRevengeInfos = true;
        this._pvpRevengeInfos = value;
      }
    }

    /// <summary>
    /// Assigning this, or reading it from the wire, replaces the whole list.
    /// UpdateGuildChatMessages merges instead.
    /// </summary>
    [DataMember(Index = 52)]
    public List<GuildChatMessage> GuildChatMessages {
      get {
        return _guildChatMessages;
      }
      set {
        __isset.guildChatMessages = true;
        this._guildChatMessages = value;
      }
    }

    /// <summary>
    /// Fields are read until the stop marker. A field with an unknown ID, or with a wire type other
    /// than the one expected for its ID, is skipped rather than failing. Data with more fields, or
    /// retyped ones, therefore still loads. A field that appears twice is read twice, and the later
    /// value wins.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Struct) {
              // The new object is assigned before it is read, as in every case below. If the
              // nested Read throws, the field is already marked set and holds a partly read
              // object.
              BasicInfo = new BasicInfo();
              BasicInfo.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Map) {
              {
                // Each map, set or list field starts from a fresh collection. A field on the wire
                // therefore replaces the old contents rather than adding to them. An empty map on
                // the wire leaves an empty collection that counts as set.
                Catalysts = new Dictionary<string, int>();
                TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  string _key3;
                  int _val4;
                  _key3 = iprot.ReadString();
                  _val4 = iprot.ReadI32();
                  // Assigning by indexer means a key repeated within one map overwrites the
                  // earlier value instead of throwing.
                  Catalysts[_key3] = _val4;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Map) {
              {
                Crates = new Dictionary<string, int>();
                TMap _map5 = iprot.ReadMapBegin();
                for( int _i6 = 0; _i6 < _map5.Count; ++_i6)
                {
                  string _key7;
                  int _val8;
                  _key7 = iprot.ReadString();
                  _val8 = iprot.ReadI32();
                  Crates[_key7] = _val8;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Map) {
              {
                Currencies = new Dictionary<string, Currency>();
                TMap _map9 = iprot.ReadMapBegin();
                for( int _i10 = 0; _i10 < _map9.Count; ++_i10)
                {
                  string _key11;
                  Currency _val12;
                  _key11 = iprot.ReadString();
                  _val12 = new Currency();
                  _val12.Read(iprot);
                  Currencies[_key11] = _val12;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Map) {
              {
                HeroHistories = new Dictionary<string, HeroHistory>();
                TMap _map13 = iprot.ReadMapBegin();
                for( int _i14 = 0; _i14 < _map13.Count; ++_i14)
                {
                  string _key15;
                  HeroHistory _val16;
                  _key15 = iprot.ReadString();
                  // The cast does no range check, so an integer with no matching enum member is
                  // kept as that number.
                  _val16 = (HeroHistory)iprot.ReadI32();
                  HeroHistories[_key15] = _val16;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Map) {
              {
                CompletedMissionMoves = new Dictionary<string, int>();
                TMap _map17 = iprot.ReadMapBegin();
                for( int _i18 = 0; _i18 < _map17.Count; ++_i18)
                {
                  string _key19;
                  int _val20;
                  _key19 = iprot.ReadString();
                  _val20 = iprot.ReadI32();
                  CompletedMissionMoves[_key19] = _val20;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Map) {
              {
                HighestCompletedMissionIds = new Dictionary<string, string>();
                TMap _map21 = iprot.ReadMapBegin();
                for( int _i22 = 0; _i22 < _map21.Count; ++_i22)
                {
                  string _key23;
                  string _val24;
                  _key23 = iprot.ReadString();
                  _val24 = iprot.ReadString();
                  HighestCompletedMissionIds[_key23] = _val24;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Map) {
              {
                Friends = new Dictionary<string, SocialBasicInfo>();
                TMap _map25 = iprot.ReadMapBegin();
                for( int _i26 = 0; _i26 < _map25.Count; ++_i26)
                {
                  string _key27;
                  SocialBasicInfo _val28;
                  _key27 = iprot.ReadString();
                  _val28 = new SocialBasicInfo();
                  _val28.Read(iprot);
                  Friends[_key27] = _val28;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Map) {
              {
                FriendRequests = new Dictionary<string, SocialBasicInfo>();
                TMap _map29 = iprot.ReadMapBegin();
                for( int _i30 = 0; _i30 < _map29.Count; ++_i30)
                {
                  string _key31;
                  SocialBasicInfo _val32;
                  _key31 = iprot.ReadString();
                  _val32 = new SocialBasicInfo();
                  _val32.Read(iprot);
                  FriendRequests[_key31] = _val32;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Map) {
              {
                Heroes = new Dictionary<string, Hero>();
                TMap _map33 = iprot.ReadMapBegin();
                for( int _i34 = 0; _i34 < _map33.Count; ++_i34)
                {
                  string _key35;
                  Hero _val36;
                  _key35 = iprot.ReadString();
                  _val36 = new Hero();
                  _val36.Read(iprot);
                  Heroes[_key35] = _val36;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Map) {
              {
                Relics = new Dictionary<string, Relic>();
                TMap _map37 = iprot.ReadMapBegin();
                for( int _i38 = 0; _i38 < _map37.Count; ++_i38)
                {
                  string _key39;
                  Relic _val40;
                  _key39 = iprot.ReadString();
                  _val40 = new Relic();
                  _val40.Read(iprot);
                  Relics[_key39] = _val40;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Map) {
              {
                Scrolls = new Dictionary<string, int>();
                TMap _map41 = iprot.ReadMapBegin();
                for( int _i42 = 0; _i42 < _map41.Count; ++_i42)
                {
                  string _key43;
                  int _val44;
                  _key43 = iprot.ReadString();
                  _val44 = iprot.ReadI32();
                  Scrolls[_key43] = _val44;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.Set) {
              {
                CompletedCraftingRecipeIds = new THashSet<string>();
                TSet _set45 = iprot.ReadSetBegin();
                for( int _i46 = 0; _i46 < _set45.Count; ++_i46)
                {
                  string _elem47;
                  _elem47 = iprot.ReadString();
                  // An id repeated on the wire is kept only once in the set.
                  CompletedCraftingRecipeIds.Add(_elem47);
                }
                iprot.ReadSetEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.Map) {
              {
                Leaderboards = new Dictionary<string, Leaderboard>();
                TMap _map48 = iprot.ReadMapBegin();
                for( int _i49 = 0; _i49 < _map48.Count; ++_i49)
                {
                  string _key50;
                  Leaderboard _val51;
                  _key50 = iprot.ReadString();
                  _val51 = new Leaderboard();
                  _val51.Read(iprot);
                  Leaderboards[_key50] = _val51;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.Map) {
              {
                ProvisionalLeaderboardPlacements = new Dictionary<string, int>();
                TMap _map52 = iprot.ReadMapBegin();
                for( int _i53 = 0; _i53 < _map52.Count; ++_i53)
                {
                  string _key54;
                  int _val55;
                  _key54 = iprot.ReadString();
                  _val55 = iprot.ReadI32();
                  ProvisionalLeaderboardPlacements[_key54] = _val55;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Struct) {
              // A new Stats replaces the old one outright. Values missing inside it are not
              // carried over from the previous Stats.
              Stats = new Stats();
              Stats.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.Struct) {
              VipInfo = new VipInfo();
              VipInfo.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.Struct) {
              HeroMaxUpgrade = new Currency();
              HeroMaxUpgrade.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.Struct) {
              SocialStats = new SocialStats();
              SocialStats.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.List) {
              {
                Teams = new List<Team>();
                TList _list56 = iprot.ReadListBegin();
                for( int _i57 = 0; _i57 < _list56.Count; ++_i57)
                {
                  Team _elem58;
                  _elem58 = new Team();
                  _elem58.Read(iprot);
                  // Lists keep every element in wire order, duplicates included, unlike the maps
                  // and sets.
                  Teams.Add(_elem58);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.Map) {
              {
                InboxMessages = new Dictionary<string, DisplayMessage>();
                TMap _map59 = iprot.ReadMapBegin();
                for( int _i60 = 0; _i60 < _map59.Count; ++_i60)
                {
                  string _key61;
                  DisplayMessage _val62;
                  _key61 = iprot.ReadString();
                  _val62 = new DisplayMessage();
                  _val62.Read(iprot);
                  InboxMessages[_key61] = _val62;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.Map) {
              {
                InboxGuildInvites = new Dictionary<string, GuildBasicInfo>();
                TMap _map63 = iprot.ReadMapBegin();
                for( int _i64 = 0; _i64 < _map63.Count; ++_i64)
                {
                  string _key65;
                  GuildBasicInfo _val66;
                  _key65 = iprot.ReadString();
                  _val66 = new GuildBasicInfo();
                  _val66.Read(iprot);
                  InboxGuildInvites[_key65] = _val66;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.List) {
              {
                ClaimedSocialLinks = new List<string>();
                TList _list67 = iprot.ReadListBegin();
                for( int _i68 = 0; _i68 < _list67.Count; ++_i68)
                {
                  string _elem69;
                  _elem69 = iprot.ReadString();
                  ClaimedSocialLinks.Add(_elem69);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.Map) {
              {
                FriendLastTakenTimes = new Dictionary<string, DateTimeUTC>();
                TMap _map70 = iprot.ReadMapBegin();
                for( int _i71 = 0; _i71 < _map70.Count; ++_i71)
                {
                  string _key72;
                  DateTimeUTC _val73;
                  _key72 = iprot.ReadString();
                  _val73 = new DateTimeUTC();
                  _val73.Read(iprot);
                  FriendLastTakenTimes[_key72] = _val73;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.Map) {
              {
                FriendLastRBShareTimes = new Dictionary<string, DateTimeUTC>();
                TMap _map74 = iprot.ReadMapBegin();
                for( int _i75 = 0; _i75 < _map74.Count; ++_i75)
                {
                  string _key76;
                  DateTimeUTC _val77;
                  _key76 = iprot.ReadString();
                  _val77 = new DateTimeUTC();
                  _val77.Read(iprot);
                  FriendLastRBShareTimes[_key76] = _val77;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == TType.List) {
              {
                TutorialStates = new List<string>();
                TList _list78 = iprot.ReadListBegin();
                for( int _i79 = 0; _i79 < _list78.Count; ++_i79)
                {
                  string _elem80;
                  _elem80 = iprot.ReadString();
                  TutorialStates.Add(_elem80);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            if (field.Type == TType.Struct) {
              MissionStartTime = new DateTimeUTC();
              MissionStartTime.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 28:
            if (field.Type == TType.Map) {
              {
                LootBoxes = new Dictionary<string, LootBoxInfo>();
                TMap _map81 = iprot.ReadMapBegin();
                for( int _i82 = 0; _i82 < _map81.Count; ++_i82)
                {
                  string _key83;
                  LootBoxInfo _val84;
                  _key83 = iprot.ReadString();
                  _val84 = new LootBoxInfo();
                  _val84.Read(iprot);
                  LootBoxes[_key83] = _val84;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            if (field.Type == TType.Map) {
              {
                CardOffersPurchased = new Dictionary<string, int>();
                TMap _map85 = iprot.ReadMapBegin();
                for( int _i86 = 0; _i86 < _map85.Count; ++_i86)
                {
                  string _key87;
                  int _val88;
                  _key87 = iprot.ReadString();
                  _val88 = iprot.ReadI32();
                  CardOffersPurchased[_key87] = _val88;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.Map) {
              {
                GachaOffersPurchased = new Dictionary<string, int>();
                TMap _map89 = iprot.ReadMapBegin();
                for( int _i90 = 0; _i90 < _map89.Count; ++_i90)
                {
                  string _key91;
                  int _val92;
                  _key91 = iprot.ReadString();
                  _val92 = iprot.ReadI32();
                  GachaOffersPurchased[_key91] = _val92;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.Set) {
              {
                TestBuckets = new THashSet<string>();
                TSet _set93 = iprot.ReadSetBegin();
                for( int _i94 = 0; _i94 < _set93.Count; ++_i94)
                {
                  string _elem95;
                  _elem95 = iprot.ReadString();
                  TestBuckets.Add(_elem95);
                }
                iprot.ReadSetEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.Map) {
              {
                AllyMissions = new Dictionary<string, ProfileAllyMission>();
                TMap _map96 = iprot.ReadMapBegin();
                for( int _i97 = 0; _i97 < _map96.Count; ++_i97)
                {
                  string _key98;
                  ProfileAllyMission _val99;
                  _key98 = iprot.ReadString();
                  _val99 = new ProfileAllyMission();
                  _val99.Read(iprot);
                  AllyMissions[_key98] = _val99;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == TType.Struct) {
              Preferences = new Preferences();
              Preferences.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 34:
            if (field.Type == TType.List) {
              {
                PopupMessagesBlacklist = new List<string>();
                TList _list100 = iprot.ReadListBegin();
                for( int _i101 = 0; _i101 < _list100.Count; ++_i101)
                {
                  string _elem102;
                  _elem102 = iprot.ReadString();
                  PopupMessagesBlacklist.Add(_elem102);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 35:
            if (field.Type == TType.List) {
              {
                MainMenuBannersBlacklist = new List<string>();
                TList _list103 = iprot.ReadListBegin();
                for( int _i104 = 0; _i104 < _list103.Count; ++_i104)
                {
                  string _elem105;
                  _elem105 = iprot.ReadString();
                  MainMenuBannersBlacklist.Add(_elem105);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 36:
            if (field.Type == TType.Struct) {
              Bio = new Bio();
              Bio.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 37:
            if (field.Type == TType.Map) {
              {
                RecurringProducts = new Dictionary<string, RecurringProduct>();
                TMap _map106 = iprot.ReadMapBegin();
                for( int _i107 = 0; _i107 < _map106.Count; ++_i107)
                {
                  string _key108;
                  RecurringProduct _val109;
                  _key108 = iprot.ReadString();
                  _val109 = new RecurringProduct();
                  _val109.Read(iprot);
                  RecurringProducts[_key108] = _val109;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 38:
            if (field.Type == TType.Map) {
              {
                Gifts = new Dictionary<string, int>();
                TMap _map110 = iprot.ReadMapBegin();
                for( int _i111 = 0; _i111 < _map110.Count; ++_i111)
                {
                  string _key112;
                  int _val113;
                  _key112 = iprot.ReadString();
                  _val113 = iprot.ReadI32();
                  Gifts[_key112] = _val113;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 39:
            if (field.Type == TType.List) {
              {
                RaidBosses = new List<RaidBoss>();
                TList _list114 = iprot.ReadListBegin();
                for( int _i115 = 0; _i115 < _list114.Count; ++_i115)
                {
                  RaidBoss _elem116;
                  _elem116 = new RaidBoss();
                  _elem116.Read(iprot);
                  RaidBosses.Add(_elem116);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == TType.Struct) {
              GuildBasicInfo = new GuildBasicInfo();
              GuildBasicInfo.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 41:
            if (field.Type == TType.Struct) {
              GuildInfo = new GuildInfo();
              GuildInfo.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 42:
            if (field.Type == TType.Map) {
              {
                InboxGuildApplications = new Dictionary<string, SocialBasicInfo>();
                TMap _map117 = iprot.ReadMapBegin();
                for( int _i118 = 0; _i118 < _map117.Count; ++_i118)
                {
                  string _key119;
                  SocialBasicInfo _val120;
                  _key119 = iprot.ReadString();
                  _val120 = new SocialBasicInfo();
                  _val120.Read(iprot);
                  InboxGuildApplications[_key119] = _val120;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 43:
            if (field.Type == TType.List) {
              {
                GuildMembers = new List<SocialBasicInfo>();
                TList _list121 = iprot.ReadListBegin();
                for( int _i122 = 0; _i122 < _list121.Count; ++_i122)
                {
                  SocialBasicInfo _elem123;
                  _elem123 = new SocialBasicInfo();
                  _elem123.Read(iprot);
                  GuildMembers.Add(_elem123);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 44:
            if (field.Type == TType.Struct) {
              GuildBadgingWhileOffline = new GuildBadging();
              GuildBadgingWhileOffline.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 45:
            if (field.Type == TType.Map) {
              {
                GuildWars = new Dictionary<string, GuildWarInfo>();
                TMap _map124 = iprot.ReadMapBegin();
                for( int _i125 = 0; _i125 < _map124.Count; ++_i125)
                {
                  string _key126;
                  GuildWarInfo _val127;
                  _key126 = iprot.ReadString();
                  _val127 = new GuildWarInfo();
                  _val127.Read(iprot);
                  GuildWars[_key126] = _val127;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 46:
            if (field.Type == TType.Struct) {
              GuildWarDefenderTeamInfo = new DefenderTeamInfo();
              GuildWarDefenderTeamInfo.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 47:
            if (field.Type == TType.Struct) {
              PvpDefenderTeamInfo = new DefenderTeamInfo();
              PvpDefenderTeamInfo.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 48:
            if (field.Type == TType.List) {
              {
                SocialPollTags = new List<string>();
                TList _list128 = iprot.ReadListBegin();
                for( int _i129 = 0; _i129 < _list128.Count; ++_i129)
                {
                  string _elem130;
                  _elem130 = iprot.ReadString();
                  SocialPollTags.Add(_elem130);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 49:
            if (field.Type == TType.Map) {
              {
                InboxCampaignClaims = new Dictionary<string, int>();
                TMap _map131 = iprot.ReadMapBegin();
                for( int _i132 = 0; _i132 < _map131.Count; ++_i132)
                {
                  string _key133;
                  int _val134;
                  _key133 = iprot.ReadString();
                  _val134 = iprot.ReadI32();
                  InboxCampaignClaims[_key133] = _val134;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == TType.Map) {
              {
                PvpActivityInfos = new Dictionary<string, PvpActivityInfo>();
                TMap _map135 = iprot.ReadMapBegin();
                for( int _i136 = 0; _i136 < _map135.Count; ++_i136)
                {
                  string _key137;
                  PvpActivityInfo _val138;
                  _key137 = iprot.ReadString();
                  _val138 = new PvpActivityInfo();
                  _val138.Read(iprot);
                  PvpActivityInfos[_key137] = _val138;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 51:
            if (field.Type == TType.Map) {
              {
                PvpRevengeInfos = new Dictionary<string, PvpRevengeInfo>();
                TMap _map139 = iprot.ReadMapBegin();
                for( int _i140 = 0; _i140 < _map139.Count; ++_i140)
                {
                  string _key141;
                  PvpRevengeInfo _val142;
                  _key141 = iprot.ReadString();
                  _val142 = new PvpRevengeInfo();
                  _val142.Read(iprot);
                  PvpRevengeInfos[_key141] = _val142;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 52:
            if (field.Type == TType.List) {
              {
                GuildChatMessages = new List<GuildChatMessage>();
                TList _list143 = iprot.ReadListBegin();
                for( int _i144 = 0; _i144 < _list143.Count; ++_i144)
                {
                  GuildChatMessage _elem145;
                  _elem145 = new GuildChatMessage();
                  _elem145.Read(iprot);
                  GuildChatMessages.Add(_elem145);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skip consumes the whole value, nested containers included, so the next ReadFieldBegin
          // starts at the following field.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Only fields that are both non-null and flagged are written, in ascending ID order, followed
    /// by a stop marker. An update built by setting a few properties carries just those, which fits
    /// the rule that an unset field means unchanged.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Player");
      oprot.WriteStructBegin(struc);
      // One TField is reused. Its Name, Type and ID are overwritten before every WriteFieldBegin.
      TField field = new TField();
      // A field that is flagged but null is omitted. A null here therefore cannot be sent to clear
      // a value on the receiving side.
      if (BasicInfo != null && __isset.basicInfo) {
        field.Name = "basicInfo";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        BasicInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Catalysts != null && __isset.catalysts) {
        field.Name = "catalysts";
        field.Type = TType.Map;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The count is taken before the entries are written. Changing the dictionary while Write
          // runs makes its enumeration throw. Keys go out in the dictionary's enumeration order.
          oprot.WriteMapBegin(new TMap(TType.String, TType.I32, Catalysts.Count));
          foreach (string _iter146 in Catalysts.Keys)
          {
            oprot.WriteString(_iter146);
            oprot.WriteI32(Catalysts[_iter146]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Crates != null && __isset.crates) {
        field.Name = "crates";
        field.Type = TType.Map;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.I32, Crates.Count));
          foreach (string _iter147 in Crates.Keys)
          {
            oprot.WriteString(_iter147);
            oprot.WriteI32(Crates[_iter147]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Currencies != null && __isset.currencies) {
        field.Name = "currencies";
        field.Type = TType.Map;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Currencies.Count));
          foreach (string _iter148 in Currencies.Keys)
          {
            oprot.WriteString(_iter148);
            // Map values must not be null. Each value writes itself, so a null entry throws
            // partway through the map.
            Currencies[_iter148].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (HeroHistories != null && __isset.heroHistories) {
        field.Name = "heroHistories";
        field.Type = TType.Map;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.I32, HeroHistories.Count));
          foreach (string _iter149 in HeroHistories.Keys)
          {
            oprot.WriteString(_iter149);
            // The enum goes back out as its underlying integer, matching the cast in Read.
            oprot.WriteI32((int)HeroHistories[_iter149]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (CompletedMissionMoves != null && __isset.completedMissionMoves) {
        field.Name = "completedMissionMoves";
        field.Type = TType.Map;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.I32, CompletedMissionMoves.Count));
          foreach (string _iter150 in CompletedMissionMoves.Keys)
          {
            oprot.WriteString(_iter150);
            oprot.WriteI32(CompletedMissionMoves[_iter150]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (HighestCompletedMissionIds != null && __isset.highestCompletedMissionIds) {
        field.Name = "highestCompletedMissionIds";
        field.Type = TType.Map;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.String, HighestCompletedMissionIds.Count));
          foreach (string _iter151 in HighestCompletedMissionIds.Keys)
          {
            oprot.WriteString(_iter151);
            oprot.WriteString(HighestCompletedMissionIds[_iter151]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Friends != null && __isset.friends) {
        field.Name = "friends";
        field.Type = TType.Map;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Friends.Count));
          foreach (string _iter152 in Friends.Keys)
          {
            oprot.WriteString(_iter152);
            Friends[_iter152].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (FriendRequests != null && __isset.friendRequests) {
        field.Name = "friendRequests";
        field.Type = TType.Map;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, FriendRequests.Count));
          foreach (string _iter153 in FriendRequests.Keys)
          {
            oprot.WriteString(_iter153);
            FriendRequests[_iter153].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Heroes != null && __isset.heroes) {
        field.Name = "heroes";
        field.Type = TType.Map;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Heroes.Count));
          foreach (string _iter154 in Heroes.Keys)
          {
            oprot.WriteString(_iter154);
            Heroes[_iter154].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Relics != null && __isset.relics) {
        field.Name = "relics";
        field.Type = TType.Map;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Relics.Count));
          foreach (string _iter155 in Relics.Keys)
          {
            oprot.WriteString(_iter155);
            Relics[_iter155].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Scrolls != null && __isset.scrolls) {
        field.Name = "scrolls";
        field.Type = TType.Map;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.I32, Scrolls.Count));
          foreach (string _iter156 in Scrolls.Keys)
          {
            oprot.WriteString(_iter156);
            oprot.WriteI32(Scrolls[_iter156]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (CompletedCraftingRecipeIds != null && __isset.completedCraftingRecipeIds) {
        field.Name = "completedCraftingRecipeIds";
        field.Type = TType.Set;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        {
          // Element order follows the set's enumeration, which can differ from the order the
          // elements were read in.
          oprot.WriteSetBegin(new TSet(TType.String, CompletedCraftingRecipeIds.Count));
          foreach (string _iter157 in CompletedCraftingRecipeIds)
          {
            oprot.WriteString(_iter157);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Leaderboards != null && __isset.leaderboards) {
        field.Name = "leaderboards";
        field.Type = TType.Map;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Leaderboards.Count));
          foreach (string _iter158 in Leaderboards.Keys)
          {
            oprot.WriteString(_iter158);
            Leaderboards[_iter158].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ProvisionalLeaderboardPlacements != null && __isset.provisionalLeaderboardPlacements) {
        field.Name = "provisionalLeaderboardPlacements";
        field.Type = TType.Map;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.I32, ProvisionalLeaderboardPlacements.Count));
          foreach (string _iter159 in ProvisionalLeaderboardPlacements.Keys)
          {
            oprot.WriteString(_iter159);
            oprot.WriteI32(ProvisionalLeaderboardPlacements[_iter159]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Stats != null && __isset.stats) {
        field.Name = "stats";
        field.Type = TType.Struct;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        Stats.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (VipInfo != null && __isset.vipInfo) {
        field.Name = "vipInfo";
        field.Type = TType.Struct;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        VipInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (HeroMaxUpgrade != null && __isset.heroMaxUpgrade) {
        field.Name = "heroMaxUpgrade";
        field.Type = TType.Struct;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        HeroMaxUpgrade.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (SocialStats != null && __isset.socialStats) {
        field.Name = "socialStats";
        field.Type = TType.Struct;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        SocialStats.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Teams go out in list order, so Teams[0] stays first after a round trip.
      if (Teams != null && __isset.teams) {
        field.Name = "teams";
        field.Type = TType.List;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Teams.Count));
          foreach (Team _iter160 in Teams)
          {
            _iter160.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (InboxMessages != null && __isset.inboxMessages) {
        field.Name = "inboxMessages";
        field.Type = TType.Map;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, InboxMessages.Count));
          foreach (string _iter161 in InboxMessages.Keys)
          {
            oprot.WriteString(_iter161);
            InboxMessages[_iter161].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (InboxGuildInvites != null && __isset.inboxGuildInvites) {
        field.Name = "inboxGuildInvites";
        field.Type = TType.Map;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, InboxGuildInvites.Count));
          foreach (string _iter162 in InboxGuildInvites.Keys)
          {
            oprot.WriteString(_iter162);
            InboxGuildInvites[_iter162].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ClaimedSocialLinks != null && __isset.claimedSocialLinks) {
        field.Name = "claimedSocialLinks";
        field.Type = TType.List;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, ClaimedSocialLinks.Count));
          foreach (string _iter163 in ClaimedSocialLinks)
          {
            oprot.WriteString(_iter163);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (FriendLastTakenTimes != null && __isset.friendLastTakenTimes) {
        field.Name = "friendLastTakenTimes";
        field.Type = TType.Map;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, FriendLastTakenTimes.Count));
          foreach (string _iter164 in FriendLastTakenTimes.Keys)
          {
            oprot.WriteString(_iter164);
            FriendLastTakenTimes[_iter164].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (FriendLastRBShareTimes != null && __isset.friendLastRBShareTimes) {
        field.Name = "friendLastRBShareTimes";
        field.Type = TType.Map;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, FriendLastRBShareTimes.Count));
          foreach (string _iter165 in FriendLastRBShareTimes.Keys)
          {
            oprot.WriteString(_iter165);
            FriendLastRBShareTimes[_iter165].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (TutorialStates != null && __isset.tutorialStates) {
        field.Name = "tutorialStates";
        field.Type = TType.List;
        field.ID = 26;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, TutorialStates.Count));
          foreach (string _iter166 in TutorialStates)
          {
            oprot.WriteString(_iter166);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (MissionStartTime != null && __isset.missionStartTime) {
        field.Name = "missionStartTime";
        field.Type = TType.Struct;
        field.ID = 27;
        oprot.WriteFieldBegin(field);
        MissionStartTime.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (LootBoxes != null && __isset.lootBoxes) {
        field.Name = "lootBoxes";
        field.Type = TType.Map;
        field.ID = 28;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, LootBoxes.Count));
          foreach (string _iter167 in LootBoxes.Keys)
          {
            oprot.WriteString(_iter167);
            LootBoxes[_iter167].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (CardOffersPurchased != null && __isset.cardOffersPurchased) {
        field.Name = "cardOffersPurchased";
        field.Type = TType.Map;
        field.ID = 29;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.I32, CardOffersPurchased.Count));
          foreach (string _iter168 in CardOffersPurchased.Keys)
          {
            oprot.WriteString(_iter168);
            oprot.WriteI32(CardOffersPurchased[_iter168]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (GachaOffersPurchased != null && __isset.gachaOffersPurchased) {
        field.Name = "gachaOffersPurchased";
        field.Type = TType.Map;
        field.ID = 30;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.I32, GachaOffersPurchased.Count));
          foreach (string _iter169 in GachaOffersPurchased.Keys)
          {
            oprot.WriteString(_iter169);
            oprot.WriteI32(GachaOffersPurchased[_iter169]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (TestBuckets != null && __isset.testBuckets) {
        field.Name = "testBuckets";
        field.Type = TType.Set;
        field.ID = 31;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteSetBegin(new TSet(TType.String, TestBuckets.Count));
          foreach (string _iter170 in TestBuckets)
          {
            oprot.WriteString(_iter170);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (AllyMissions != null && __isset.allyMissions) {
        field.Name = "allyMissions";
        field.Type = TType.Map;
        field.ID = 32;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, AllyMissions.Count));
          foreach (string _iter171 in AllyMissions.Keys)
          {
            oprot.WriteString(_iter171);
            AllyMissions[_iter171].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Preferences != null && __isset.preferences) {
        field.Name = "preferences";
        field.Type = TType.Struct;
        field.ID = 33;
        oprot.WriteFieldBegin(field);
        Preferences.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PopupMessagesBlacklist != null && __isset.popupMessagesBlacklist) {
        field.Name = "popupMessagesBlacklist";
        field.Type = TType.List;
        field.ID = 34;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, PopupMessagesBlacklist.Count));
          foreach (string _iter172 in PopupMessagesBlacklist)
          {
            oprot.WriteString(_iter172);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (MainMenuBannersBlacklist != null && __isset.mainMenuBannersBlacklist) {
        field.Name = "mainMenuBannersBlacklist";
        field.Type = TType.List;
        field.ID = 35;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, MainMenuBannersBlacklist.Count));
          foreach (string _iter173 in MainMenuBannersBlacklist)
          {
            oprot.WriteString(_iter173);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Bio != null && __isset.bio) {
        field.Name = "bio";
        field.Type = TType.Struct;
        field.ID = 36;
        oprot.WriteFieldBegin(field);
        Bio.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (RecurringProducts != null && __isset.recurringProducts) {
        field.Name = "recurringProducts";
        field.Type = TType.Map;
        field.ID = 37;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, RecurringProducts.Count));
          foreach (string _iter174 in RecurringProducts.Keys)
          {
            oprot.WriteString(_iter174);
            RecurringProducts[_iter174].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Gifts != null && __isset.gifts) {
        field.Name = "gifts";
        field.Type = TType.Map;
        field.ID = 38;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.I32, Gifts.Count));
          foreach (string _iter175 in Gifts.Keys)
          {
            oprot.WriteString(_iter175);
            oprot.WriteI32(Gifts[_iter175]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (RaidBosses != null && __isset.raidBosses) {
        field.Name = "raidBosses";
        field.Type = TType.List;
        field.ID = 39;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, RaidBosses.Count));
          foreach (RaidBoss _iter176 in RaidBosses)
          {
            _iter176.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (GuildBasicInfo != null && __isset.guildBasicInfo) {
        field.Name = "guildBasicInfo";
        field.Type = TType.Struct;
        field.ID = 40;
        oprot.WriteFieldBegin(field);
        GuildBasicInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (GuildInfo != null && __isset.guildInfo) {
        field.Name = "guildInfo";
        field.Type = TType.Struct;
        field.ID = 41;
        oprot.WriteFieldBegin(field);
        GuildInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (InboxGuildApplications != null && __isset.inboxGuildApplications) {
        field.Name = "inboxGuildApplications";
        field.Type = TType.Map;
        field.ID = 42;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, InboxGuildApplications.Count));
          foreach (string _iter177 in InboxGuildApplications.Keys)
          {
            oprot.WriteString(_iter177);
            InboxGuildApplications[_iter177].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (GuildMembers != null && __isset.guildMembers) {
        field.Name = "guildMembers";
        field.Type = TType.List;
        field.ID = 43;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, GuildMembers.Count));
          foreach (SocialBasicInfo _iter178 in GuildMembers)
          {
            _iter178.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (GuildBadgingWhileOffline != null && __isset.guildBadgingWhileOffline) {
        field.Name = "guildBadgingWhileOffline";
        field.Type = TType.Struct;
        field.ID = 44;
        oprot.WriteFieldBegin(field);
        GuildBadgingWhileOffline.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (GuildWars != null && __isset.guildWars) {
        field.Name = "guildWars";
        field.Type = TType.Map;
        field.ID = 45;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, GuildWars.Count));
          foreach (string _iter179 in GuildWars.Keys)
          {
            oprot.WriteString(_iter179);
            GuildWars[_iter179].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (GuildWarDefenderTeamInfo != null && __isset.guildWarDefenderTeamInfo) {
        field.Name = "guildWarDefenderTeamInfo";
        field.Type = TType.Struct;
        field.ID = 46;
        oprot.WriteFieldBegin(field);
        GuildWarDefenderTeamInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PvpDefenderTeamInfo != null && __isset.pvpDefenderTeamInfo) {
        field.Name = "pvpDefenderTeamInfo";
        field.Type = TType.Struct;
        field.ID = 47;
        oprot.WriteFieldBegin(field);
        PvpDefenderTeamInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (SocialPollTags != null && __isset.socialPollTags) {
        field.Name = "socialPollTags";
        field.Type = TType.List;
        field.ID = 48;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, SocialPollTags.Count));
          foreach (string _iter180 in SocialPollTags)
          {
            oprot.WriteString(_iter180);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (InboxCampaignClaims != null && __isset.inboxCampaignClaims) {
        field.Name = "inboxCampaignClaims";
        field.Type = TType.Map;
        field.ID = 49;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.I32, InboxCampaignClaims.Count));
          foreach (string _iter181 in InboxCampaignClaims.Keys)
          {
            oprot.WriteString(_iter181);
            oprot.WriteI32(InboxCampaignClaims[_iter181]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (PvpActivityInfos != null && __isset.pvpActivityInfos) {
        field.Name = "pvpActivityInfos";
        field.Type = TType.Map;
        field.ID = 50;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, PvpActivityInfos.Count));
          foreach (string _iter182 in PvpActivityInfos.Keys)
          {
            oprot.WriteString(_iter182);
            PvpActivityInfos[_iter182].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (PvpRevengeInfos != null && __isset.pvpRevengeInfos) {
        field.Name = "pvpRevengeInfos";
        field.Type = TType.Map;
        field.ID = 51;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, PvpRevengeInfos.Count));
          foreach (string _iter183 in PvpRevengeInfos.Keys)
          {
            oprot.WriteString(_iter183);
            PvpRevengeInfos[_iter183].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Messages go out in the current list order, which after UpdateGuildChatMessages is by
      // CreateTime.
      if (GuildChatMessages != null && __isset.guildChatMessages) {
        field.Name = "guildChatMessages";
        field.Type = TType.List;
        field.ID = 52;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, GuildChatMessages.Count));
          foreach (GuildChatMessage _iter184 in GuildChatMessages)
          {
            _iter184.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends Read's loop. Without it, a reader would run past this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Only set, non-null fields are listed, each with a leading ", ". A Player with just Stats
    /// prints "Player(, Stats: ...)". Collections go through Append(object), which for List and
    /// Dictionary gives the type name rather than the entries.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Player(");
      if (BasicInfo != null && __isset.basicInfo) {
        __sb.Append(", BasicInfo: ");
        __sb.Append(BasicInfo == null ? "<null>" : BasicInfo.ToString());
      }
      if (Catalysts != null && __isset.catalysts) {
        __sb.Append(", Catalysts: ");
        __sb.Append(Catalysts);
      }
      if (Crates != null && __isset.crates) {
        __sb.Append(", Crates: ");
        __sb.Append(Crates);
      }
      if (Currencies != null && __isset.currencies) {
        __sb.Append(", Currencies: ");
        __sb.Append(Currencies);
      }
      if (HeroHistories != null && __isset.heroHistories) {
        __sb.Append(", HeroHistories: ");
        __sb.Append(HeroHistories);
      }
      if (CompletedMissionMoves != null && __isset.completedMissionMoves) {
        __sb.Append(", CompletedMissionMoves: ");
        __sb.Append(CompletedMissionMoves);
      }
      if (HighestCompletedMissionIds != null && __isset.highestCompletedMissionIds) {
        __sb.Append(", HighestCompletedMissionIds: ");
        __sb.Append(HighestCompletedMissionIds);
      }
      if (Friends != null && __isset.friends) {
        __sb.Append(", Friends: ");
        __sb.Append(Friends);
      }
      if (FriendRequests != null && __isset.friendRequests) {
        __sb.Append(", FriendRequests: ");
        __sb.Append(FriendRequests);
      }
      if (Heroes != null && __isset.heroes) {
        __sb.Append(", Heroes: ");
        __sb.Append(Heroes);
      }
      if (Relics != null && __isset.relics) {
        __sb.Append(", Relics: ");
        __sb.Append(Relics);
      }
      if (Scrolls != null && __isset.scrolls) {
        __sb.Append(", Scrolls: ");
        __sb.Append(Scrolls);
      }
      if (CompletedCraftingRecipeIds != null && __isset.completedCraftingRecipeIds) {
        __sb.Append(", CompletedCraftingRecipeIds: ");
        __sb.Append(CompletedCraftingRecipeIds);
      }
      if (Leaderboards != null && __isset.leaderboards) {
        __sb.Append(", Leaderboards: ");
        __sb.Append(Leaderboards);
      }
      if (ProvisionalLeaderboardPlacements != null && __isset.provisionalLeaderboardPlacements) {
        __sb.Append(", ProvisionalLeaderboardPlacements: ");
        __sb.Append(ProvisionalLeaderboardPlacements);
      }
      if (Stats != null && __isset.stats) {
        __sb.Append(", Stats: ");
        __sb.Append(Stats == null ? "<null>" : Stats.ToString());
      }
      if (VipInfo != null && __isset.vipInfo) {
        __sb.Append(", VipInfo: ");
        __sb.Append(VipInfo == null ? "<null>" : VipInfo.ToString());
      }
      if (HeroMaxUpgrade != null && __isset.heroMaxUpgrade) {
        __sb.Append(", HeroMaxUpgrade: ");
        __sb.Append(HeroMaxUpgrade == null ? "<null>" : HeroMaxUpgrade.ToString());
      }
      if (SocialStats != null && __isset.socialStats) {
        __sb.Append(", SocialStats: ");
        __sb.Append(SocialStats == null ? "<null>" : SocialStats.ToString());
      }
      if (Teams != null && __isset.teams) {
        __sb.Append(", Teams: ");
        __sb.Append(Teams);
      }
      if (InboxMessages != null && __isset.inboxMessages) {
        __sb.Append(", InboxMessages: ");
        __sb.Append(InboxMessages);
      }
      if (InboxGuildInvites != null && __isset.inboxGuildInvites) {
        __sb.Append(", InboxGuildInvites: ");
        __sb.Append(InboxGuildInvites);
      }
      if (ClaimedSocialLinks != null && __isset.claimedSocialLinks) {
        __sb.Append(", ClaimedSocialLinks: ");
        __sb.Append(ClaimedSocialLinks);
      }
      if (FriendLastTakenTimes != null && __isset.friendLastTakenTimes) {
        __sb.Append(", FriendLastTakenTimes: ");
        __sb.Append(FriendLastTakenTimes);
      }
      if (FriendLastRBShareTimes != null && __isset.friendLastRBShareTimes) {
        __sb.Append(", FriendLastRBShareTimes: ");
        __sb.Append(FriendLastRBShareTimes);
      }
      if (TutorialStates != null && __isset.tutorialStates) {
        __sb.Append(", TutorialStates: ");
        __sb.Append(TutorialStates);
      }
      if (MissionStartTime != null && __isset.missionStartTime) {
        __sb.Append(", MissionStartTime: ");
        __sb.Append(MissionStartTime == null ? "<null>" : MissionStartTime.ToString());
      }
      if (LootBoxes != null && __isset.lootBoxes) {
        __sb.Append(", LootBoxes: ");
        __sb.Append(LootBoxes);
      }
      if (CardOffersPurchased != null && __isset.cardOffersPurchased) {
        __sb.Append(", CardOffersPurchased: ");
        __sb.Append(CardOffersPurchased);
      }
      if (GachaOffersPurchased != null && __isset.gachaOffersPurchased) {
        __sb.Append(", GachaOffersPurchased: ");
        __sb.Append(GachaOffersPurchased);
      }
      if (TestBuckets != null && __isset.testBuckets) {
        __sb.Append(", TestBuckets: ");
        __sb.Append(TestBuckets);
      }
      if (AllyMissions != null && __isset.allyMissions) {
        __sb.Append(", AllyMissions: ");
        __sb.Append(AllyMissions);
      }
      if (Preferences != null && __isset.preferences) {
        __sb.Append(", Preferences: ");
        __sb.Append(Preferences == null ? "<null>" : Preferences.ToString());
      }
      if (PopupMessagesBlacklist != null && __isset.popupMessagesBlacklist) {
        __sb.Append(", PopupMessagesBlacklist: ");
        __sb.Append(PopupMessagesBlacklist);
      }
      if (MainMenuBannersBlacklist != null && __isset.mainMenuBannersBlacklist) {
        __sb.Append(", MainMenuBannersBlacklist: ");
        __sb.Append(MainMenuBannersBlacklist);
      }
      if (Bio != null && __isset.bio) {
        __sb.Append(", Bio: ");
        __sb.Append(Bio == null ? "<null>" : Bio.ToString());
      }
      if (RecurringProducts != null && __isset.recurringProducts) {
        __sb.Append(", RecurringProducts: ");
        __sb.Append(RecurringProducts);
      }
      if (Gifts != null && __isset.gifts) {
        __sb.Append(", Gifts: ");
        __sb.Append(Gifts);
      }
      if (RaidBosses != null && __isset.raidBosses) {
        __sb.Append(", RaidBosses: ");
        __sb.Append(RaidBosses);
      }
      if (GuildBasicInfo != null && __isset.guildBasicInfo) {
        __sb.Append(", GuildBasicInfo: ");
        __sb.Append(GuildBasicInfo == null ? "<null>" : GuildBasicInfo.ToString());
      }
      if (GuildInfo != null && __isset.guildInfo) {
        __sb.Append(", GuildInfo: ");
        __sb.Append(GuildInfo == null ? "<null>" : GuildInfo.ToString());
      }
      if (InboxGuildApplications != null && __isset.inboxGuildApplications) {
        __sb.Append(", InboxGuildApplications: ");
        __sb.Append(InboxGuildApplications);
      }
      if (GuildMembers != null && __isset.guildMembers) {
        __sb.Append(", GuildMembers: ");
        __sb.Append(GuildMembers);
      }
      if (GuildBadgingWhileOffline != null && __isset.guildBadgingWhileOffline) {
        __sb.Append(", GuildBadgingWhileOffline: ");
        __sb.Append(GuildBadgingWhileOffline == null ? "<null>" : GuildBadgingWhileOffline.ToString());
      }
      if (GuildWars != null && __isset.guildWars) {
        __sb.Append(", GuildWars: ");
        __sb.Append(GuildWars);
      }
      if (GuildWarDefenderTeamInfo != null && __isset.guildWarDefenderTeamInfo) {
        __sb.Append(", GuildWarDefenderTeamInfo: ");
        __sb.Append(GuildWarDefenderTeamInfo == null ? "<null>" : GuildWarDefenderTeamInfo.ToString());
      }
      if (PvpDefenderTeamInfo != null && __isset.pvpDefenderTeamInfo) {
        __sb.Append(", PvpDefenderTeamInfo: ");
        __sb.Append(PvpDefenderTeamInfo == null ? "<null>" : PvpDefenderTeamInfo.ToString());
      }
      if (SocialPollTags != null && __isset.socialPollTags) {
        __sb.Append(", SocialPollTags: ");
        __sb.Append(SocialPollTags);
      }
      if (InboxCampaignClaims != null && __isset.inboxCampaignClaims) {
        __sb.Append(", InboxCampaignClaims: ");
        __sb.Append(InboxCampaignClaims);
      }
      if (PvpActivityInfos != null && __isset.pvpActivityInfos) {
        __sb.Append(", PvpActivityInfos: ");
        __sb.Append(PvpActivityInfos);
      }
      if (PvpRevengeInfos != null && __isset.pvpRevengeInfos) {
        __sb.Append(", PvpRevengeInfos: ");
        __sb.Append(PvpRevengeInfos);
      }
      if (GuildChatMessages != null && __isset.guildChatMessages) {
        __sb.Append(", GuildChatMessages: ");
        __sb.Append(GuildChatMessages);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// When the client last received these lists (set by their managers); not sent on the wire.
    /// </summary>
    public DateTime raidBossesLastUpdated { get; set; }
    /// <summary>
    /// Neither timestamp is touched by Read, Write or ToString, and both stay DateTime.MinValue
    /// until set.
    /// </summary>
    public DateTime pvpRevengeTargetsLastUpdated { get; set; }

    /// <summary>
    /// ProfileManager clears GuildBasicInfo when the server says "noguild".
    /// </summary>
    public bool InGuild {
      // Only GuildBasicInfo decides this. GuildInfo can still hold a value while this is false.
      get {
        return GuildBasicInfo != null;
      }
    }

    /// <summary>
    /// The owned heroes and relics as lists, rebuilt whenever SetupHeroes/SetupRelics replace them.
    /// </summary>
    public List<Hero> HeroesList { get; private set; }
    public List<Relic> RelicsList { get; private set; }

    /// <summary>
    /// heroes must not be null, because its Values are copied. HeroesList is a snapshot: changes to
    /// the dictionary afterwards are not reflected until SetupHeroes runs again. NewHeroesCount is
    /// not recounted here.
    /// </summary>
    public void SetupHeroes(Dictionary<string, Hero> heroes) {
      Heroes = heroes;
      HeroesList = new List<Hero>(heroes.Values);
    }

    /// <summary>
    /// relics must not be null. RelicsList is a snapshot of the values at this call.
    /// </summary>
    public void SetupRelics(Dictionary<string, Relic> relics) {
      Relics = relics;
      RelicsList = new List<Relic>(relics.Values);
    }

    /// <summary>
    /// Team slots are sent as id lists in which an empty slot is an empty (or null) id.
    /// </summary>
    public static bool IsStringValueEmpty(string value) {
      // Only null and the zero-length string count as empty. An id made of spaces does not.
      return string.IsNullOrEmpty(value);
    }

    /// <summary>
    /// How many owned heroes the server still marks as new; recounted by UpdateNewHeroesCount.
    /// </summary>
    public int NewHeroesCount { get; private set; }

    /// <summary>
    /// The count is rebuilt from scratch, so call this after any change to Heroes; Read and
    /// SetupHeroes do not call it. Three heroes with one marked IsNew give 1, and a missing Heroes
    /// map gives 0.
    /// </summary>
    public void UpdateNewHeroesCount() {
      int count = 0;
      if (Heroes != null) {
        foreach (var hero in Heroes.Values) {
          if (hero.IsNew) {
            count++;
          }
        }
      }
      NewHeroesCount = count;
    }

    /// <summary>
    /// Raised by OffersUpdated, after an update that may change which offers are available.
    /// </summary>
    public event Action<bool> OnOffersUpdated;

    /// <summary>
    /// With no subscribers, nothing happens. Handlers run synchronously on the caller's thread in
    /// subscription order, and one that throws stops the rest. fromPurchase is passed through
    /// unchanged.
    /// </summary>
    public void OffersUpdated(bool fromPurchase) {
      if (OnOffersUpdated != null) {
        OnOffersUpdated(fromPurchase);
      }
    }

    /// <summary>
    /// Guild chat arrives a page at a time: messages in the update are added to those already held
    /// (a message already held, by ClientGuid, is not added twice) and kept in CreateTime order.
    /// </summary>
    public void UpdateGuildChatMessages(Player update) {
      // update must not be null. A missing list in the update means there are no new messages.
      // Merging a Player into itself is skipped, since every message would already be held.
      if (update.GuildChatMessages == null || ReferenceEquals(update, this)) {
        return;
      }
      if (GuildChatMessages == null) {
        // This goes through the setter, so the merged list is flagged and gets written.
        GuildChatMessages = new List<GuildChatMessage>();
      }
      // Messages are keyed by ClientGuid alone. Two messages with the same guid count as one even
      // if their text differs, and among messages with a null guid only the first is kept.
      var held = new HashSet<string>();
      foreach (var message in GuildChatMessages) {
        held.Add(message.ClientGuid);
      }
      foreach (var message in update.GuildChatMessages) {
        // Add returns false for a guid already present, which also drops repeats within the update
        // itself. With a and b held and an update of b, c, c, only c is added, once.
        if (held.Add(message.ClientGuid)) {
          GuildChatMessages.Add(message);
        }
      }
      // Messages are ordered oldest first by CreateTime.Unix, so every message needs a CreateTime.
      // List.Sort is not stable, so messages with equal Unix values can swap places on any merge.
      GuildChatMessages.Sort((a, b) => a.CreateTime.Unix.CompareTo(b.CreateTime.Unix));
    }

    /// <summary>
    /// What other players see of this player.
    /// </summary>
    public SocialBasicInfo GetSocialBasicInfo() {
      var info = new SocialBasicInfo();
      // BasicInfo must be set; unlike Stats, it is not null-checked.
      info.GamerId = BasicInfo.GamerId;
      info.Display = BasicInfo.Display;
      info.LastActivity = BasicInfo.LastActivity;
      // Without Stats, Level is left unassigned.
      if (Stats != null) {
        info.Level = Stats.Level;
      }
      if (GuildBasicInfo != null) {
        info.GuildBasicInfo = GuildBasicInfo;
      }
      return info;
    }

  }
}
