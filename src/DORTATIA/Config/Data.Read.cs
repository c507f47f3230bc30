/*
 * Deserializes one Data config bundle from a Thrift protocol stream by walking the encoded struct
 * field by field and filling the matching properties of this object in place. Each field ID is
 * matched in a switch and checked against its expected wire type; fields with the wrong type and
 * IDs the switch does not know are read and thrown away so the stream stays aligned. Nested values
 * are built by creating the element object and calling its own Read on the same protocol, so
 * control goes down into each child and returns once that child has consumed its own struct. Local
 * flags record which required fields were seen, and after the struct ends a chain of checks throws
 * a TProtocolException for the first required field that never arrived.
 */
using System;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Entire config for a single game, as a bundle
  /// </summary>
  public partial class Data : TAbstractBase, TBase
  {
    /// <summary>
    /// Reads a whole Data struct from iprot, which must be positioned at the start of a struct. The
    /// method has no try/catch, so any exception thrown by the protocol or by a nested Read comes
    /// straight out to the caller. Properties assigned before such an exception, or before a failed
    /// required check, are not undone here. The method also never clears properties it does not
    /// see, so reading into a reused object keeps older values for any field that is absent from
    /// the new stream.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // There are 124 of these flags, each paired with one required field checked after the loop.
      // They are locals, so every call to Read starts with all of them false and a field seen in
      // an earlier call does not count toward this one.
      bool isset_Settings = false;
      bool isset_Board = false;
      bool isset_Currencies = false;
      bool isset_ValidMoves = false;
      bool isset_ExperiencePotions = false;
      bool isset_Events = false;
      bool isset_PollSettings = false;
      bool isset_QualitySettingsiOS = false;
      bool isset_QualitySettingsAndroid = false;
      bool isset_Bundles = false;
      bool isset_Assets = false;
      bool isset_HeroAssets = false;
      bool isset_EnvironmentAssets = false;
      bool isset_MusicAssets = false;
      bool isset_SoundAssets = false;
      bool isset_AssetTypesToCache = false;
      bool isset_AssetCaches = false;
      bool isset_Affinities = false;
      bool isset_AffinityRelationships = false;
      bool isset_Rarities = false;
      bool isset_Skills = false;
      bool isset_HeroTypes = false;
      bool isset_Heroes = false;
      bool isset_HeroLevelCurves = false;
      bool isset_HeroMissionIdsLookup = false;
      bool isset_HeroSettings = false;
      bool isset_SkillTypes = false;
      bool isset_AwakeningCurves = false;
      bool isset_HeroPvpTypes = false;
      bool isset_HeroEventSkills = false;
      bool isset_EventSkillTypes = false;
      bool isset_Enemies = false;
      bool isset_Worlds = false;
      bool isset_Quests = false;
      bool isset_DungeonQuests = false;
      bool isset_Missions = false;
      bool isset_EnemySkills = false;
      bool isset_GachaOffers = false;
      bool isset_GachaPacks = false;
      bool isset_LootBoxes = false;
      bool isset_LootBoxGroups = false;
      bool isset_Showcases = false;
      bool isset_MainMenuStoreLinks = false;
      bool isset_Stores = false;
      bool isset_CardOffers = false;
      bool isset_StoreInventories = false;
      bool isset_SubscriptionOffers = false;
      bool isset_LegacyStoreProductOffers = false;
      bool isset_StoreSettings = false;
      bool isset_GemOffers = false;
      bool isset_GemPassOffers = false;
      bool isset_PlayerLevelCurve = false;
      bool isset_MainMenuBanners = false;
      bool isset_Catalysts = false;
      bool isset_HeroEvolutionRecipes = false;
      bool isset_CatalystMissionIdsLookup = false;
      bool isset_StoreProducts = false;
      bool isset_VendorProducts = false;
      bool isset_IapProducts = false;
      bool isset_QuestAssets = false;
      bool isset_QuestMissionIdsLookup = false;
      bool isset_WorldQuestIdsLookup = false;
      bool isset_DungeonQuestMissionIdsLookup = false;
      bool isset_SocialLinks = false;
      bool isset_TutorialStates = false;
      bool isset_TutorialTransitions = false;
      bool isset_TutorialAnimatics = false;
      bool isset_TutorialOverrides = false;
      bool isset_UserPrompts = false;
      bool isset_Toasts = false;
      bool isset_DisplayMessages = false;
      bool isset_TestBuckets = false;
      bool isset_HeroMaxUpgrades = false;
      bool isset_AllyMissions = false;
      bool isset_PopupMessages = false;
      bool isset_PopupMessageSettings = false;
      bool isset_DownloadableScenes = false;
      bool isset_Leaderboards = false;
      bool isset_GuildLeaderboards = false;
      bool isset_ProfileLeaderboards = false;
      bool isset_Templates = false;
      bool isset_RaidBosses = false;
      bool isset_RaidBossActivities = false;
      bool isset_RaidBossObjectives = false;
      bool isset_RaidBossCurves = false;
      bool isset_RaidBossRewards = false;
      bool isset_RaidBossRarities = false;
      bool isset_Locations = false;
      bool isset_GuildSettings = false;
      bool isset_GuildMemberTypeDisplays = false;
      bool isset_GuildJoinTypeDisplays = false;
      bool isset_GuildWarActivities = false;
      bool isset_GuildEmblems = false;
      bool isset_TemplatePrefabs = false;
      bool isset_Gifts = false;
      bool isset_Crates = false;
      bool isset_ShareSheetSettings = false;
      bool isset_ShareTexts = false;
      bool isset_AdProviderSettings = false;
      bool isset_AnalyticsSettings = false;
      bool isset_StorageSettingsAndroid = false;
      bool isset_StorageSettingsiOS = false;
      bool isset_PracticeBattleSettings = false;
      bool isset_Relics = false;
      bool isset_Scrolls = false;
      bool isset_GearSituations = false;
      bool isset_GearTargets = false;
      bool isset_Situations = false;
      bool isset_ExpressionVars = false;
      bool isset_VipLevelCurve = false;
      bool isset_VipSettings = false;
      bool isset_VipPrefabs = false;
      bool isset_VipBenefitDisplays = false;
      bool isset_InboxCampaigns = false;
      bool isset_InboxCampaignOffers = false;
      bool isset_CraftingRecipes = false;
      bool isset_CraftingRecipeAlternatives = false;
      bool isset_PvpActivities = false;
      bool isset_PvpTowers = false;
      bool isset_PvpFloors = false;
      bool isset_PvpGroups = false;
      bool isset_PvpSettings = false;
      bool isset_DebugTeams = false;
      bool isset_DebugRaidBossOptions = false;
      // Holds the header of the field being read; it is overwritten on every loop pass and only
      // its Type and ID are used.
      TField field;
      // Must come before the first ReadFieldBegin so the protocol knows a struct body follows;
      // ReadStructEnd after the loop is its matching close.
      iprot.ReadStructBegin();
      // Fields may come in any order and any number, so the loop runs until the stream marks the
      // end of the struct rather than counting fields.
      while (true)
      {
        // Each pass reads one field header; the body that follows is consumed either by a case
        // below or by TProtocolUtil.Skip, so the next header lines up.
        field = iprot.ReadFieldBegin();
        // TType.Stop is the end marker of a Thrift struct and has no body, so the loop leaves at
        // once without calling ReadFieldEnd for it.
        if (field.Type == TType.Stop) { 
          break;
        }
        // The case labels are not in numeric order, and that does not matter: the switch finds the
        // ID from the header, so a new field can go anywhere as long as its ID is not used twice.
        switch (field.ID)
        {
          // Field 1 must be a struct and is required; Read throws after the loop if no struct with
          // this ID arrived.
          case 1:
            // The wire type is checked before reading, because reading a struct body where, say,
            // an integer was written would read the wrong bytes.
            if (field.Type == TType.Struct) {
              // A fresh Settings object is made each time, so if field 1 comes twice the second
              // value replaces the first completely instead of merging into it.
              Settings = new Settings();
              // The nested Read consumes the child struct up to and including its own stop marker,
              // which leaves iprot at the next field of Data.
              Settings.Read(iprot);
              // The flag is set only after the child Read returns, so a child that throws leaves
              // it false, though the exception has already left this method by then.
              isset_Settings = true;
            } else { 
              // A known ID sent with an unexpected type is discarded rather than treated as an
              // error here; if the field is required, the missing flag makes the later check
              // throw. Example: field 1 written as an I32 is skipped, isset_Settings stays false,
              // and Read throws after ReadStructEnd.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            // Every case ends with break, so each field header leads to exactly one read or skip
            // before ReadFieldEnd.
            break;
          // Field 2 is a required struct read into Board, with the same replace-on-repeat and
          // skip-on-wrong-type handling as field 1.
          case 2:
            if (field.Type == TType.Struct) {
              Board = new Board();
              Board.Read(iprot);
              isset_Board = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 4 is a required map from string keys to Currency structs; any other wire type is
          // skipped and leaves the flag unset.
          case 4:
            if (field.Type == TType.Map) {
              {
                // A new dictionary is made before the entries are read, so a repeated field 4
                // drops the entries of the earlier one.
                Currencies = new Dictionary<string, Currency>();
                // ReadMapBegin gives the entry count up front; Thrift maps carry no end marker
                // inside the entry data, so the loop must read exactly that many key/value pairs.
                TMap _map0 = iprot.ReadMapBegin();
                // A count of zero, or anything below it, runs the loop zero times and leaves an
                // empty dictionary.
                for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
                {
                  string _key2;
                  Currency _val3;
                  // The key must be read before the value because each entry is written key first;
                  // swapping these two reads would misread every entry after the first.
                  _key2 = iprot.ReadString();
                  _val3 = new Currency();
                  _val3.Read(iprot);
                  // The indexer overwrites rather than throwing on a repeated key, so for two
                  // entries both keyed "gold" the dictionary ends with one entry holding the
                  // second Currency.
                  Currencies[_key2] = _val3;
                }
                // Closes the map that ReadMapBegin opened; it has to come after all Count entries
                // and before the flag is set.
                iprot.ReadMapEnd();
              }
              // The flag is set even when the map had no entries, so an empty map is enough to
              // pass the required check for Currencies.
              isset_Currencies = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 6 is a required list of ValidMove structs.
          case 6:
            if (field.Type == TType.List) {
              {
                ValidMoves = new List<ValidMove>();
                // ReadListBegin supplies the element count; as with maps, the loop has to read
                // that exact number of elements to stay aligned.
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  ValidMove _elem6;
                  _elem6 = new ValidMove();
                  _elem6.Read(iprot);
                  // Add appends in stream order and keeps duplicates, so ValidMoves matches the
                  // written sequence one for one.
                  ValidMoves.Add(_elem6);
                }
                // Pairs with ReadListBegin; reading a list of zero elements still goes through
                // both calls.
                iprot.ReadListEnd();
              }
              // An empty list satisfies the required check, just as an empty map does for
              // Currencies.
              isset_ValidMoves = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 7, ExperiencePotions, is a required string-keyed map with the same rules as
          // field 4: the last value wins for a repeated key, and a repeated field 7 starts again
          // from an empty dictionary.
          case 7:
            if (field.Type == TType.Map) {
              {
                ExperiencePotions = new Dictionary<string, ExperiencePotion>();
                TMap _map7 = iprot.ReadMapBegin();
                for( int _i8 = 0; _i8 < _map7.Count; ++_i8)
                {
                  string _key9;
                  ExperiencePotion _val10;
                  // The key is the string read here; an empty string is accepted as a key like any
                  // other.
                  _key9 = iprot.ReadString();
                  _val10 = new ExperiencePotion();
                  _val10.Read(iprot);
                  ExperiencePotions[_key9] = _val10;
                }
                iprot.ReadMapEnd();
              }
              isset_ExperiencePotions = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 8 fills Events, a required string-keyed map whose values are read by Event's own
          // Read.
          case 8:
            if (field.Type == TType.Map) {
              {
                Events = new Dictionary<string, Event>();
                TMap _map11 = iprot.ReadMapBegin();
                for( int _i12 = 0; _i12 < _map11.Count; ++_i12)
                {
                  string _key13;
                  Event _val14;
                  _key13 = iprot.ReadString();
                  _val14 = new Event();
                  _val14.Read(iprot);
                  Events[_key13] = _val14;
                }
                iprot.ReadMapEnd();
              }
              isset_Events = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 9 is the required PollSettings struct.
          case 9:
            if (field.Type == TType.Struct) {
              PollSettings = new PollSettings();
              PollSettings.Read(iprot);
              isset_PollSettings = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 450 is a required list of QualitySetting structs for iOS; fields 450 and 451 use
          // the same element type but go into separate lists.
          case 450:
            if (field.Type == TType.List) {
              {
                // Elements are kept in stream order, and a repeated field 450 replaces the whole
                // list.
                QualitySettingsiOS = new List<QualitySetting>();
                TList _list15 = iprot.ReadListBegin();
                for( int _i16 = 0; _i16 < _list15.Count; ++_i16)
                {
                  QualitySetting _elem17;
                  _elem17 = new QualitySetting();
                  _elem17.Read(iprot);
                  QualitySettingsiOS.Add(_elem17);
                }
                iprot.ReadListEnd();
              }
              isset_QualitySettingsiOS = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 451 is the Android counterpart of field 450 and is required on its own, so a
          // stream that has only one of the two still fails the checks.
          case 451:
            if (field.Type == TType.List) {
              {
                QualitySettingsAndroid = new List<QualitySetting>();
                TList _list18 = iprot.ReadListBegin();
                for( int _i19 = 0; _i19 < _list18.Count; ++_i19)
                {
                  QualitySetting _elem20;
                  _elem20 = new QualitySetting();
                  _elem20.Read(iprot);
                  QualitySettingsAndroid.Add(_elem20);
                }
                iprot.ReadListEnd();
              }
              isset_QualitySettingsAndroid = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 10, BundlePaths, has no flag, so leaving it out does not fail the read; if it is
          // absent the property keeps whatever value it had before this call.
          case 10:
            if (field.Type == TType.Struct) {
              BundlePaths = new BundlePaths();
              // The struct is still read fully so the stream stays aligned, though whether it was
              // present is not recorded.
              BundlePaths.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 11, IosBundles, is an optional map of PlatformBundle values; it has no flag and
          // so no required check.
          case 11:
            if (field.Type == TType.Map) {
              {
                IosBundles = new Dictionary<string, PlatformBundle>();
                TMap _map21 = iprot.ReadMapBegin();
                for( int _i22 = 0; _i22 < _map21.Count; ++_i22)
                {
                  string _key23;
                  PlatformBundle _val24;
                  _key23 = iprot.ReadString();
                  _val24 = new PlatformBundle();
                  _val24.Read(iprot);
                  // A repeated key overwrites the earlier PlatformBundle for that key.
                  IosBundles[_key23] = _val24;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 12, AndroidBundles, reads the same PlatformBundle shape as field 11 into its own
          // dictionary and is also optional.
          case 12:
            if (field.Type == TType.Map) {
              {
                AndroidBundles = new Dictionary<string, PlatformBundle>();
                TMap _map25 = iprot.ReadMapBegin();
                for( int _i26 = 0; _i26 < _map25.Count; ++_i26)
                {
                  string _key27;
                  PlatformBundle _val28;
                  _key27 = iprot.ReadString();
                  _val28 = new PlatformBundle();
                  _val28.Read(iprot);
                  AndroidBundles[_key27] = _val28;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 13, Bundles, is required, unlike the platform maps in fields 11 and 12 just
          // above it.
          case 13:
            if (field.Type == TType.Map) {
              {
                Bundles = new Dictionary<string, Bundle>();
                TMap _map29 = iprot.ReadMapBegin();
                for( int _i30 = 0; _i30 < _map29.Count; ++_i30)
                {
                  string _key31;
                  Bundle _val32;
                  _key31 = iprot.ReadString();
                  _val32 = new Bundle();
                  _val32.Read(iprot);
                  Bundles[_key31] = _val32;
                }
                iprot.ReadMapEnd();
              }
              isset_Bundles = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 14 is the required Assets map keyed by string.
          case 14:
            if (field.Type == TType.Map) {
              {
                Assets = new Dictionary<string, Asset>();
                TMap _map33 = iprot.ReadMapBegin();
                for( int _i34 = 0; _i34 < _map33.Count; ++_i34)
                {
                  string _key35;
                  Asset _val36;
                  _key35 = iprot.ReadString();
                  _val36 = new Asset();
                  _val36.Read(iprot);
                  Assets[_key35] = _val36;
                }
                iprot.ReadMapEnd();
              }
              isset_Assets = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 15 is the required HeroAssets map; each HeroAsset value is read by its own Read
          // before the next key.
          case 15:
            if (field.Type == TType.Map) {
              {
                HeroAssets = new Dictionary<string, HeroAsset>();
                TMap _map37 = iprot.ReadMapBegin();
                for( int _i38 = 0; _i38 < _map37.Count; ++_i38)
                {
                  string _key39;
                  HeroAsset _val40;
                  _key39 = iprot.ReadString();
                  _val40 = new HeroAsset();
                  _val40.Read(iprot);
                  HeroAssets[_key39] = _val40;
                }
                iprot.ReadMapEnd();
              }
              isset_HeroAssets = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 16, EnvironmentAssets, is required and follows the same map pattern.
          case 16:
            if (field.Type == TType.Map) {
              {
                EnvironmentAssets = new Dictionary<string, EnvironmentAsset>();
                TMap _map41 = iprot.ReadMapBegin();
                for( int _i42 = 0; _i42 < _map41.Count; ++_i42)
                {
                  string _key43;
                  EnvironmentAsset _val44;
                  _key43 = iprot.ReadString();
                  _val44 = new EnvironmentAsset();
                  _val44.Read(iprot);
                  EnvironmentAssets[_key43] = _val44;
                }
                iprot.ReadMapEnd();
              }
              isset_EnvironmentAssets = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 17, MusicAssets, is required.
          case 17:
            if (field.Type == TType.Map) {
              {
                MusicAssets = new Dictionary<string, MusicAsset>();
                TMap _map45 = iprot.ReadMapBegin();
                for( int _i46 = 0; _i46 < _map45.Count; ++_i46)
                {
                  string _key47;
                  MusicAsset _val48;
                  _key47 = iprot.ReadString();
                  _val48 = new MusicAsset();
                  _val48.Read(iprot);
                  MusicAssets[_key47] = _val48;
                }
                iprot.ReadMapEnd();
              }
              isset_MusicAssets = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 18, SoundAssets, is required.
          case 18:
            if (field.Type == TType.Map) {
              {
                SoundAssets = new Dictionary<string, SoundAsset>();
                TMap _map49 = iprot.ReadMapBegin();
                for( int _i50 = 0; _i50 < _map49.Count; ++_i50)
                {
                  string _key51;
                  SoundAsset _val52;
                  _key51 = iprot.ReadString();
                  _val52 = new SoundAsset();
                  _val52.Read(iprot);
                  SoundAssets[_key51] = _val52;
                }
                iprot.ReadMapEnd();
              }
              isset_SoundAssets = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 19 is a required map keyed by AssetType rather than string, so its keys come
          // from ReadI32 instead of ReadString.
          case 19:
            if (field.Type == TType.Map) {
              {
                AssetTypesToCache = new Dictionary<AssetType, AssetTypeToCache>();
                TMap _map53 = iprot.ReadMapBegin();
                for( int _i54 = 0; _i54 < _map53.Count; ++_i54)
                {
                  AssetType _key55;
                  AssetTypeToCache _val56;
                  // The 32-bit integer is cast straight to AssetType; a C# enum cast accepts any
                  // int, so a key without a named member is stored as written.
                  _key55 = (AssetType)iprot.ReadI32();
                  _val56 = new AssetTypeToCache();
                  _val56.Read(iprot);
                  // Two entries with the same integer key end as one entry holding the later
                  // AssetTypeToCache.
                  AssetTypesToCache[_key55] = _val56;
                }
                iprot.ReadMapEnd();
              }
              isset_AssetTypesToCache = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 49, AssetCaches, is a required string-keyed map; its case sits among the asset
          // fields even though its ID is not next to theirs, which the switch allows.
          case 49:
            if (field.Type == TType.Map) {
              {
                AssetCaches = new Dictionary<string, AssetCache>();
                TMap _map57 = iprot.ReadMapBegin();
                for( int _i58 = 0; _i58 < _map57.Count; ++_i58)
                {
                  string _key59;
                  AssetCache _val60;
                  _key59 = iprot.ReadString();
                  _val60 = new AssetCache();
                  _val60.Read(iprot);
                  AssetCaches[_key59] = _val60;
                }
                iprot.ReadMapEnd();
              }
              isset_AssetCaches = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 20 is the required Affinities map keyed by AffinityID read as a 32-bit integer.
          case 20:
            if (field.Type == TType.Map) {
              {
                Affinities = new Dictionary<AffinityID, Affinity>();
                TMap _map61 = iprot.ReadMapBegin();
                for( int _i62 = 0; _i62 < _map61.Count; ++_i62)
                {
                  AffinityID _key63;
                  Affinity _val64;
                  // As with AssetType, the cast puts any integer into the key without checking it
                  // against the enum's members.
                  _key63 = (AffinityID)iprot.ReadI32();
                  _val64 = new Affinity();
                  _val64.Read(iprot);
                  Affinities[_key63] = _val64;
                }
                iprot.ReadMapEnd();
              }
              isset_Affinities = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 21 is a required map whose values are whole lists, so each entry holds a list
          // header and elements nested inside the map entry.
          case 21:
            if (field.Type == TType.Map) {
              {
                AffinityRelationships = new Dictionary<AffinityID, List<AffinityRelationship>>();
                TMap _map65 = iprot.ReadMapBegin();
                for( int _i66 = 0; _i66 < _map65.Count; ++_i66)
                {
                  AffinityID _key67;
                  List<AffinityRelationship> _val68;
                  // The AffinityID key is read first, then the whole list belonging to it.
                  _key67 = (AffinityID)iprot.ReadI32();
                  {
                    // A new list is made for each key, so entries never share a list object.
                    _val68 = new List<AffinityRelationship>();
                    // The inner list has its own element count, separate from the map's entry
                    // count.
                    TList _list69 = iprot.ReadListBegin();
                    for( int _i70 = 0; _i70 < _list69.Count; ++_i70)
                    {
                      AffinityRelationship _elem71;
                      _elem71 = new AffinityRelationship();
                      _elem71.Read(iprot);
                      _val68.Add(_elem71);
                    }
                    // The inner ReadListEnd must come before the next map key is read, or the next
                    // key would be read from the list's closing bytes.
                    iprot.ReadListEnd();
                  }
                  // A repeated AffinityID replaces the whole earlier list for that key; the lists
                  // are not concatenated.
                  AffinityRelationships[_key67] = _val68;
                }
                iprot.ReadMapEnd();
              }
              isset_AffinityRelationships = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 22, Rarities, is a required map keyed by plain int, with no enum cast involved.
          case 22:
            if (field.Type == TType.Map) {
              {
                Rarities = new Dictionary<int, Rarity>();
                TMap _map72 = iprot.ReadMapBegin();
                for( int _i73 = 0; _i73 < _map72.Count; ++_i73)
                {
                  int _key74;
                  Rarity _val75;
                  // The key is used exactly as read, so negative values and zero are ordinary keys
                  // here.
                  _key74 = iprot.ReadI32();
                  _val75 = new Rarity();
                  _val75.Read(iprot);
                  Rarities[_key74] = _val75;
                }
                iprot.ReadMapEnd();
              }
              isset_Rarities = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 23, Skills, is a required string-keyed map of Skill structs.
          case 23:
            if (field.Type == TType.Map) {
              {
                Skills = new Dictionary<string, Skill>();
                TMap _map76 = iprot.ReadMapBegin();
                for( int _i77 = 0; _i77 < _map76.Count; ++_i77)
                {
                  string _key78;
                  Skill _val79;
                  _key78 = iprot.ReadString();
                  _val79 = new Skill();
                  _val79.Read(iprot);
                  Skills[_key78] = _val79;
                }
                iprot.ReadMapEnd();
              }
              isset_Skills = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 24, HeroTypes, is a required map keyed by plain int, read like Rarities.
          case 24:
            if (field.Type == TType.Map) {
              {
                HeroTypes = new Dictionary<int, HeroType>();
                TMap _map80 = iprot.ReadMapBegin();
                for( int _i81 = 0; _i81 < _map80.Count; ++_i81)
                {
                  int _key82;
                  HeroType _val83;
                  _key82 = iprot.ReadI32();
                  _val83 = new HeroType();
                  _val83.Read(iprot);
                  HeroTypes[_key82] = _val83;
                }
                iprot.ReadMapEnd();
              }
              isset_HeroTypes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 25, Heroes, is a required string-keyed map.
          case 25:
            if (field.Type == TType.Map) {
              {
                Heroes = new Dictionary<string, Hero>();
                TMap _map84 = iprot.ReadMapBegin();
                for( int _i85 = 0; _i85 < _map84.Count; ++_i85)
                {
                  string _key86;
                  Hero _val87;
                  _key86 = iprot.ReadString();
                  _val87 = new Hero();
                  _val87.Read(iprot);
                  Heroes[_key86] = _val87;
                }
                iprot.ReadMapEnd();
              }
              isset_Heroes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 26 is a required map of string keys to lists of HeroLevelCurve, read with the
          // same nested list steps as field 21.
          case 26:
            if (field.Type == TType.Map) {
              {
                HeroLevelCurves = new Dictionary<string, List<HeroLevelCurve>>();
                TMap _map88 = iprot.ReadMapBegin();
                for( int _i89 = 0; _i89 < _map88.Count; ++_i89)
                {
                  string _key90;
                  List<HeroLevelCurve> _val91;
                  _key90 = iprot.ReadString();
                  {
                    // Each key gets its own list, filled in stream order; an empty inner list is
                    // stored as an empty list, not left out.
                    _val91 = new List<HeroLevelCurve>();
                    TList _list92 = iprot.ReadListBegin();
                    for( int _i93 = 0; _i93 < _list92.Count; ++_i93)
                    {
                      HeroLevelCurve _elem94;
                      _elem94 = new HeroLevelCurve();
                      _elem94.Read(iprot);
                      _val91.Add(_elem94);
                    }
                    iprot.ReadListEnd();
                  }
                  // The list is stored only after it is fully read, so the dictionary never holds
                  // a list that is still being filled.
                  HeroLevelCurves[_key90] = _val91;
                }
                iprot.ReadMapEnd();
              }
              isset_HeroLevelCurves = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 28, HeroMissionIdsLookup, is required; each value is a single HeroMissionsList
          // struct rather than a list on the wire.
          case 28:
            if (field.Type == TType.Map) {
              {
                HeroMissionIdsLookup = new Dictionary<string, HeroMissionsList>();
                TMap _map95 = iprot.ReadMapBegin();
                for( int _i96 = 0; _i96 < _map95.Count; ++_i96)
                {
                  string _key97;
                  HeroMissionsList _val98;
                  _key97 = iprot.ReadString();
                  _val98 = new HeroMissionsList();
                  _val98.Read(iprot);
                  HeroMissionIdsLookup[_key97] = _val98;
                }
                iprot.ReadMapEnd();
              }
              isset_HeroMissionIdsLookup = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 452 is the required HeroSettings struct.
          case 452:
            if (field.Type == TType.Struct) {
              HeroSettings = new HeroSettings();
              HeroSettings.Read(iprot);
              isset_HeroSettings = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 411, SkillTypes, is a required string-keyed map.
          case 411:
            if (field.Type == TType.Map) {
              {
                SkillTypes = new Dictionary<string, SkillType>();
                TMap _map99 = iprot.ReadMapBegin();
                for( int _i100 = 0; _i100 < _map99.Count; ++_i100)
                {
                  string _key101;
                  SkillType _val102;
                  _key101 = iprot.ReadString();
                  _val102 = new SkillType();
                  _val102.Read(iprot);
                  SkillTypes[_key101] = _val102;
                }
                iprot.ReadMapEnd();
              }
              isset_SkillTypes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 311 is a required map of string keys to AwakeningCurve lists, nested the same
          // way as the other curve maps.
          case 311:
            if (field.Type == TType.Map) {
              {
                AwakeningCurves = new Dictionary<string, List<AwakeningCurve>>();
                TMap _map103 = iprot.ReadMapBegin();
                for( int _i104 = 0; _i104 < _map103.Count; ++_i104)
                {
                  string _key105;
                  List<AwakeningCurve> _val106;
                  _key105 = iprot.ReadString();
                  {
                    _val106 = new List<AwakeningCurve>();
                    TList _list107 = iprot.ReadListBegin();
                    for( int _i108 = 0; _i108 < _list107.Count; ++_i108)
                    {
                      AwakeningCurve _elem109;
                      _elem109 = new AwakeningCurve();
                      _elem109.Read(iprot);
                      _val106.Add(_elem109);
                    }
                    // This closes the inner list of one entry; the outer map is closed only after
                    // all its keys have been read.
                    iprot.ReadListEnd();
                  }
                  AwakeningCurves[_key105] = _val106;
                }
                iprot.ReadMapEnd();
              }
              isset_AwakeningCurves = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 413, HeroPvpTypes, is a required string-keyed map.
          case 413:
            if (field.Type == TType.Map) {
              {
                HeroPvpTypes = new Dictionary<string, HeroPvpType>();
                TMap _map110 = iprot.ReadMapBegin();
                for( int _i111 = 0; _i111 < _map110.Count; ++_i111)
                {
                  string _key112;
                  HeroPvpType _val113;
                  _key112 = iprot.ReadString();
                  _val113 = new HeroPvpType();
                  _val113.Read(iprot);
                  HeroPvpTypes[_key112] = _val113;
                }
                iprot.ReadMapEnd();
              }
              isset_HeroPvpTypes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 415 is a required map of string keys to lists of HeroEventSkills structs, and
          // the property being filled has the same name as that element type.
          case 415:
            if (field.Type == TType.Map) {
              {
                HeroEventSkills = new Dictionary<string, List<HeroEventSkills>>();
                TMap _map114 = iprot.ReadMapBegin();
                for( int _i115 = 0; _i115 < _map114.Count; ++_i115)
                {
                  string _key116;
                  List<HeroEventSkills> _val117;
                  _key116 = iprot.ReadString();
                  {
                    _val117 = new List<HeroEventSkills>();
                    TList _list118 = iprot.ReadListBegin();
                    for( int _i119 = 0; _i119 < _list118.Count; ++_i119)
                    {
                      HeroEventSkills _elem120;
                      _elem120 = new HeroEventSkills();
                      _elem120.Read(iprot);
                      _val117.Add(_elem120);
                    }
                    iprot.ReadListEnd();
                  }
                  // Here HeroEventSkills refers to the dictionary property just created, and the
                  // indexer stores one list per key.
                  HeroEventSkills[_key116] = _val117;
                }
                iprot.ReadMapEnd();
              }
              isset_HeroEventSkills = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 416, EventSkillTypes, is a required string-keyed map.
          case 416:
            if (field.Type == TType.Map) {
              {
                EventSkillTypes = new Dictionary<string, EventSkillType>();
                TMap _map121 = iprot.ReadMapBegin();
                for( int _i122 = 0; _i122 < _map121.Count; ++_i122)
                {
                  string _key123;
                  EventSkillType _val124;
                  _key123 = iprot.ReadString();
                  _val124 = new EventSkillType();
                  _val124.Read(iprot);
                  EventSkillTypes[_key123] = _val124;
                }
                iprot.ReadMapEnd();
              }
              isset_EventSkillTypes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 30, Enemies, is required.
          case 30:
            if (field.Type == TType.Map) {
              {
                Enemies = new Dictionary<string, Enemy>();
                TMap _map125 = iprot.ReadMapBegin();
                for( int _i126 = 0; _i126 < _map125.Count; ++_i126)
                {
                  string _key127;
                  Enemy _val128;
                  _key127 = iprot.ReadString();
                  _val128 = new Enemy();
                  _val128.Read(iprot);
                  Enemies[_key127] = _val128;
                }
                iprot.ReadMapEnd();
              }
              isset_Enemies = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 31, Worlds, is required.
          case 31:
            if (field.Type == TType.Map) {
              {
                Worlds = new Dictionary<string, World>();
                TMap _map129 = iprot.ReadMapBegin();
                for( int _i130 = 0; _i130 < _map129.Count; ++_i130)
                {
                  string _key131;
                  World _val132;
                  _key131 = iprot.ReadString();
                  _val132 = new World();
                  _val132.Read(iprot);
                  Worlds[_key131] = _val132;
                }
                iprot.ReadMapEnd();
              }
              isset_Worlds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 32, Quests, is required.
          case 32:
            if (field.Type == TType.Map) {
              {
                Quests = new Dictionary<string, Quest>();
                TMap _map133 = iprot.ReadMapBegin();
                for( int _i134 = 0; _i134 < _map133.Count; ++_i134)
                {
                  string _key135;
                  Quest _val136;
                  _key135 = iprot.ReadString();
                  _val136 = new Quest();
                  _val136.Read(iprot);
                  Quests[_key135] = _val136;
                }
                iprot.ReadMapEnd();
              }
              isset_Quests = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 33, DungeonQuests, is required.
          case 33:
            if (field.Type == TType.Map) {
              {
                DungeonQuests = new Dictionary<string, DungeonQuest>();
                TMap _map137 = iprot.ReadMapBegin();
                for( int _i138 = 0; _i138 < _map137.Count; ++_i138)
                {
                  string _key139;
                  DungeonQuest _val140;
                  _key139 = iprot.ReadString();
                  _val140 = new DungeonQuest();
                  _val140.Read(iprot);
                  DungeonQuests[_key139] = _val140;
                }
                iprot.ReadMapEnd();
              }
              isset_DungeonQuests = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 34, Missions, is required.
          case 34:
            if (field.Type == TType.Map) {
              {
                Missions = new Dictionary<string, Mission>();
                TMap _map141 = iprot.ReadMapBegin();
                for( int _i142 = 0; _i142 < _map141.Count; ++_i142)
                {
                  string _key143;
                  Mission _val144;
                  _key143 = iprot.ReadString();
                  _val144 = new Mission();
                  _val144.Read(iprot);
                  Missions[_key143] = _val144;
                }
                iprot.ReadMapEnd();
              }
              isset_Missions = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 36, EnemyFormations, is a map of string keys to lists that has no flag, so it
          // may be absent; if it is missing the property keeps any value from a previous Read on
          // this object.
          case 36:
            if (field.Type == TType.Map) {
              {
                EnemyFormations = new Dictionary<string, List<EnemyFormation>>();
                TMap _map145 = iprot.ReadMapBegin();
                for( int _i146 = 0; _i146 < _map145.Count; ++_i146)
                {
                  string _key147;
                  List<EnemyFormation> _val148;
                  _key147 = iprot.ReadString();
                  {
                    _val148 = new List<EnemyFormation>();
                    TList _list149 = iprot.ReadListBegin();
                    for( int _i150 = 0; _i150 < _list149.Count; ++_i150)
                    {
                      EnemyFormation _elem151;
                      _elem151 = new EnemyFormation();
                      _elem151.Read(iprot);
                      _val148.Add(_elem151);
                    }
                    iprot.ReadListEnd();
                  }
                  // A repeated key replaces its earlier formation list, as in the other
                  // map-of-list fields.
                  EnemyFormations[_key147] = _val148;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 39, EnemySkills, is required.
          case 39:
            if (field.Type == TType.Map) {
              {
                EnemySkills = new Dictionary<string, EnemySkill>();
                TMap _map152 = iprot.ReadMapBegin();
                for( int _i153 = 0; _i153 < _map152.Count; ++_i153)
                {
                  string _key154;
                  EnemySkill _val155;
                  _key154 = iprot.ReadString();
                  _val155 = new EnemySkill();
                  _val155.Read(iprot);
                  EnemySkills[_key154] = _val155;
                }
                iprot.ReadMapEnd();
              }
              isset_EnemySkills = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 40, GachaOffers, is required.
          case 40:
            if (field.Type == TType.Map) {
              {
                GachaOffers = new Dictionary<string, GachaOffer>();
                TMap _map156 = iprot.ReadMapBegin();
                for( int _i157 = 0; _i157 < _map156.Count; ++_i157)
                {
                  string _key158;
                  GachaOffer _val159;
                  _key158 = iprot.ReadString();
                  _val159 = new GachaOffer();
                  _val159.Read(iprot);
                  GachaOffers[_key158] = _val159;
                }
                iprot.ReadMapEnd();
              }
              isset_GachaOffers = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 43, GachaPacks, is required.
          case 43:
            if (field.Type == TType.Map) {
              {
                GachaPacks = new Dictionary<string, GachaPack>();
                TMap _map160 = iprot.ReadMapBegin();
                for( int _i161 = 0; _i161 < _map160.Count; ++_i161)
                {
                  string _key162;
                  GachaPack _val163;
                  _key162 = iprot.ReadString();
                  _val163 = new GachaPack();
                  _val163.Read(iprot);
                  GachaPacks[_key162] = _val163;
                }
                iprot.ReadMapEnd();
              }
              isset_GachaPacks = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 48, LootBoxes, is required.
          case 48:
            if (field.Type == TType.Map) {
              {
                LootBoxes = new Dictionary<string, LootBox>();
                TMap _map164 = iprot.ReadMapBegin();
                for( int _i165 = 0; _i165 < _map164.Count; ++_i165)
                {
                  string _key166;
                  LootBox _val167;
                  _key166 = iprot.ReadString();
                  _val167 = new LootBox();
                  _val167.Read(iprot);
                  LootBoxes[_key166] = _val167;
                }
                iprot.ReadMapEnd();
              }
              isset_LootBoxes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 51, LootBoxGroups, is required.
          case 51:
            if (field.Type == TType.Map) {
              {
                LootBoxGroups = new Dictionary<string, LootBoxGroup>();
                TMap _map168 = iprot.ReadMapBegin();
                for( int _i169 = 0; _i169 < _map168.Count; ++_i169)
                {
                  string _key170;
                  LootBoxGroup _val171;
                  _key170 = iprot.ReadString();
                  _val171 = new LootBoxGroup();
                  _val171.Read(iprot);
                  LootBoxGroups[_key170] = _val171;
                }
                iprot.ReadMapEnd();
              }
              isset_LootBoxGroups = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 46 is a required map of string keys to Showcase lists; its case comes after 48
          // and 51 in the switch, which has no effect on how it is found.
          case 46:
            if (field.Type == TType.Map) {
              {
                Showcases = new Dictionary<string, List<Showcase>>();
                TMap _map172 = iprot.ReadMapBegin();
                for( int _i173 = 0; _i173 < _map172.Count; ++_i173)
                {
                  string _key174;
                  List<Showcase> _val175;
                  _key174 = iprot.ReadString();
                  {
                    _val175 = new List<Showcase>();
                    TList _list176 = iprot.ReadListBegin();
                    for( int _i177 = 0; _i177 < _list176.Count; ++_i177)
                    {
                      Showcase _elem178;
                      _elem178 = new Showcase();
                      _elem178.Read(iprot);
                      _val175.Add(_elem178);
                    }
                    iprot.ReadListEnd();
                  }
                  Showcases[_key174] = _val175;
                }
                iprot.ReadMapEnd();
              }
              isset_Showcases = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 60, MainMenuStoreLinks, is required.
          case 60:
            if (field.Type == TType.Map) {
              {
                MainMenuStoreLinks = new Dictionary<string, MainMenuStoreLink>();
                TMap _map179 = iprot.ReadMapBegin();
                for( int _i180 = 0; _i180 < _map179.Count; ++_i180)
                {
                  string _key181;
                  MainMenuStoreLink _val182;
                  _key181 = iprot.ReadString();
                  _val182 = new MainMenuStoreLink();
                  _val182.Read(iprot);
                  MainMenuStoreLinks[_key181] = _val182;
                }
                iprot.ReadMapEnd();
              }
              isset_MainMenuStoreLinks = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 62, Stores, is required.
          case 62:
            if (field.Type == TType.Map) {
              {
                Stores = new Dictionary<string, Store>();
                TMap _map183 = iprot.ReadMapBegin();
                for( int _i184 = 0; _i184 < _map183.Count; ++_i184)
                {
                  string _key185;
                  Store _val186;
                  _key185 = iprot.ReadString();
                  _val186 = new Store();
                  _val186.Read(iprot);
                  Stores[_key185] = _val186;
                }
                iprot.ReadMapEnd();
              }
              isset_Stores = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 63 fills StoreInventoriesDeprecated and has no flag; it is read so the stream
          // stays aligned, but leaving it out does not fail the read.
          case 63:
            if (field.Type == TType.Map) {
              {
                StoreInventoriesDeprecated = new Dictionary<string, List<StoreInventoryItemDeprecated>>();
                TMap _map187 = iprot.ReadMapBegin();
                for( int _i188 = 0; _i188 < _map187.Count; ++_i188)
                {
                  string _key189;
                  List<StoreInventoryItemDeprecated> _val190;
                  _key189 = iprot.ReadString();
                  {
                    _val190 = new List<StoreInventoryItemDeprecated>();
                    TList _list191 = iprot.ReadListBegin();
                    for( int _i192 = 0; _i192 < _list191.Count; ++_i192)
                    {
                      StoreInventoryItemDeprecated _elem193;
                      _elem193 = new StoreInventoryItemDeprecated();
                      _elem193.Read(iprot);
                      _val190.Add(_elem193);
                    }
                    iprot.ReadListEnd();
                  }
                  // Entries are stored under their key as read; this dictionary is separate from
                  // the StoreInventories one filled by field 70.
                  StoreInventoriesDeprecated[_key189] = _val190;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 64, CardOffers, is required.
          case 64:
            if (field.Type == TType.Map) {
              {
                CardOffers = new Dictionary<string, CardOffer>();
                TMap _map194 = iprot.ReadMapBegin();
                for( int _i195 = 0; _i195 < _map194.Count; ++_i195)
                {
                  string _key196;
                  CardOffer _val197;
                  _key196 = iprot.ReadString();
                  _val197 = new CardOffer();
                  _val197.Read(iprot);
                  CardOffers[_key196] = _val197;
                }
                iprot.ReadMapEnd();
              }
              isset_CardOffers = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 65, SubscriptionOffersDeprecated, is optional and is read into its own
          // dictionary, apart from the required field 73.
          case 65:
            if (field.Type == TType.Map) {
              {
                SubscriptionOffersDeprecated = new Dictionary<string, SubscriptionOfferDeprecated>();
                TMap _map198 = iprot.ReadMapBegin();
                for( int _i199 = 0; _i199 < _map198.Count; ++_i199)
                {
                  string _key200;
                  SubscriptionOfferDeprecated _val201;
                  _key200 = iprot.ReadString();
                  _val201 = new SubscriptionOfferDeprecated();
                  _val201.Read(iprot);
                  SubscriptionOffersDeprecated[_key200] = _val201;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 70 is the required StoreInventories map of string keys to StoreInventoryItem
          // lists, a different element type from field 63.
          case 70:
            if (field.Type == TType.Map) {
              {
                StoreInventories = new Dictionary<string, List<StoreInventoryItem>>();
                TMap _map202 = iprot.ReadMapBegin();
                for( int _i203 = 0; _i203 < _map202.Count; ++_i203)
                {
                  string _key204;
                  List<StoreInventoryItem> _val205;
                  _key204 = iprot.ReadString();
                  {
                    _val205 = new List<StoreInventoryItem>();
                    TList _list206 = iprot.ReadListBegin();
                    for( int _i207 = 0; _i207 < _list206.Count; ++_i207)
                    {
                      StoreInventoryItem _elem208;
                      _elem208 = new StoreInventoryItem();
                      _elem208.Read(iprot);
                      _val205.Add(_elem208);
                    }
                    iprot.ReadListEnd();
                  }
                  // Each key holds the list read just above; a repeated key keeps only its last
                  // list.
                  StoreInventories[_key204] = _val205;
                }
                iprot.ReadMapEnd();
              }
              isset_StoreInventories = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 73, SubscriptionOffers, is required even though its case comes after that of
          // field 70.
          case 73:
            if (field.Type == TType.Map) {
              {
                SubscriptionOffers = new Dictionary<string, SubscriptionOffer>();
                TMap _map209 = iprot.ReadMapBegin();
                for( int _i210 = 0; _i210 < _map209.Count; ++_i210)
                {
                  string _key211;
                  SubscriptionOffer _val212;
                  _key211 = iprot.ReadString();
                  _val212 = new SubscriptionOffer();
                  _val212.Read(iprot);
                  SubscriptionOffers[_key211] = _val212;
                }
                iprot.ReadMapEnd();
              }
              isset_SubscriptionOffers = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 66, LegacyStoreProductOffers, is required.
          case 66:
            if (field.Type == TType.Map) {
              {
                LegacyStoreProductOffers = new Dictionary<string, LegacyStoreProductOffer>();
                TMap _map213 = iprot.ReadMapBegin();
                for( int _i214 = 0; _i214 < _map213.Count; ++_i214)
                {
                  string _key215;
                  LegacyStoreProductOffer _val216;
                  _key215 = iprot.ReadString();
                  _val216 = new LegacyStoreProductOffer();
                  _val216.Read(iprot);
                  LegacyStoreProductOffers[_key215] = _val216;
                }
                iprot.ReadMapEnd();
              }
              isset_LegacyStoreProductOffers = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 67, StoreSettingsDeprecated, is an optional struct and sets no flag.
          case 67:
            if (field.Type == TType.Struct) {
              StoreSettingsDeprecated = new StoreSettingsDeprecated();
              StoreSettingsDeprecated.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 71, StoreSettings, is the required struct; a stream that carries only field 67
          // still fails the StoreSettings check.
          case 71:
            if (field.Type == TType.Struct) {
              StoreSettings = new StoreSettings();
              StoreSettings.Read(iprot);
              isset_StoreSettings = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 68, GemOffers, is required.
          case 68:
            if (field.Type == TType.Map) {
              {
                GemOffers = new Dictionary<string, GemOffer>();
                TMap _map217 = iprot.ReadMapBegin();
                for( int _i218 = 0; _i218 < _map217.Count; ++_i218)
                {
                  string _key219;
                  GemOffer _val220;
                  _key219 = iprot.ReadString();
                  _val220 = new GemOffer();
                  _val220.Read(iprot);
                  GemOffers[_key219] = _val220;
                }
                iprot.ReadMapEnd();
              }
              isset_GemOffers = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 69, GemPassOffers, is required.
          case 69:
            if (field.Type == TType.Map) {
              {
                GemPassOffers = new Dictionary<string, GemPassOffer>();
                TMap _map221 = iprot.ReadMapBegin();
                for( int _i222 = 0; _i222 < _map221.Count; ++_i222)
                {
                  string _key223;
                  GemPassOffer _val224;
                  _key223 = iprot.ReadString();
                  _val224 = new GemPassOffer();
                  _val224.Read(iprot);
                  GemPassOffers[_key223] = _val224;
                }
                iprot.ReadMapEnd();
              }
              isset_GemPassOffers = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 50 is a required list of PlayerLevelCurve structs, and the list property has the
          // same name as its element type.
          case 50:
            if (field.Type == TType.List) {
              {
                PlayerLevelCurve = new List<PlayerLevelCurve>();
                TList _list225 = iprot.ReadListBegin();
                for( int _i226 = 0; _i226 < _list225.Count; ++_i226)
                {
                  PlayerLevelCurve _elem227;
                  _elem227 = new PlayerLevelCurve();
                  _elem227.Read(iprot);
                  // The Add call is on the list property just assigned, so elements stay in the
                  // order they were written.
                  PlayerLevelCurve.Add(_elem227);
                }
                iprot.ReadListEnd();
              }
              isset_PlayerLevelCurve = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 72, MainMenuBanners, is required.
          case 72:
            if (field.Type == TType.Map) {
              {
                MainMenuBanners = new Dictionary<string, MainMenuBanner>();
                TMap _map228 = iprot.ReadMapBegin();
                for( int _i229 = 0; _i229 < _map228.Count; ++_i229)
                {
                  string _key230;
                  MainMenuBanner _val231;
                  _key230 = iprot.ReadString();
                  _val231 = new MainMenuBanner();
                  _val231.Read(iprot);
                  MainMenuBanners[_key230] = _val231;
                }
                iprot.ReadMapEnd();
              }
              isset_MainMenuBanners = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 80, Catalysts, is required.
          case 80:
            if (field.Type == TType.Map) {
              {
                Catalysts = new Dictionary<string, Catalyst>();
                TMap _map232 = iprot.ReadMapBegin();
                for( int _i233 = 0; _i233 < _map232.Count; ++_i233)
                {
                  string _key234;
                  Catalyst _val235;
                  _key234 = iprot.ReadString();
                  _val235 = new Catalyst();
                  _val235.Read(iprot);
                  Catalysts[_key234] = _val235;
                }
                iprot.ReadMapEnd();
              }
              isset_Catalysts = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 81, HeroEvolutionRecipes, is required.
          case 81:
            if (field.Type == TType.Map) {
              {
                HeroEvolutionRecipes = new Dictionary<string, HeroEvolutionRecipe>();
                TMap _map236 = iprot.ReadMapBegin();
                for( int _i237 = 0; _i237 < _map236.Count; ++_i237)
                {
                  string _key238;
                  HeroEvolutionRecipe _val239;
                  _key238 = iprot.ReadString();
                  _val239 = new HeroEvolutionRecipe();
                  _val239.Read(iprot);
                  HeroEvolutionRecipes[_key238] = _val239;
                }
                iprot.ReadMapEnd();
              }
              isset_HeroEvolutionRecipes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 84, CatalystMissionIdsLookup, is required; each value is one
          // CatalystMissionsList struct.
          case 84:
            if (field.Type == TType.Map) {
              {
                CatalystMissionIdsLookup = new Dictionary<string, CatalystMissionsList>();
                TMap _map240 = iprot.ReadMapBegin();
                for( int _i241 = 0; _i241 < _map240.Count; ++_i241)
                {
                  string _key242;
                  CatalystMissionsList _val243;
                  _key242 = iprot.ReadString();
                  _val243 = new CatalystMissionsList();
                  _val243.Read(iprot);
                  CatalystMissionIdsLookup[_key242] = _val243;
                }
                iprot.ReadMapEnd();
              }
              isset_CatalystMissionIdsLookup = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 100, StoreProducts, is required.
          case 100:
            if (field.Type == TType.Map) {
              {
                StoreProducts = new Dictionary<string, StoreProduct>();
                TMap _map244 = iprot.ReadMapBegin();
                for( int _i245 = 0; _i245 < _map244.Count; ++_i245)
                {
                  string _key246;
                  StoreProduct _val247;
                  _key246 = iprot.ReadString();
                  _val247 = new StoreProduct();
                  _val247.Read(iprot);
                  StoreProducts[_key246] = _val247;
                }
                iprot.ReadMapEnd();
              }
              isset_StoreProducts = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 101, VendorProducts, is required.
          case 101:
            if (field.Type == TType.Map) {
              {
                VendorProducts = new Dictionary<string, VendorProduct>();
                TMap _map248 = iprot.ReadMapBegin();
                for( int _i249 = 0; _i249 < _map248.Count; ++_i249)
                {
                  string _key250;
                  VendorProduct _val251;
                  _key250 = iprot.ReadString();
                  _val251 = new VendorProduct();
                  _val251.Read(iprot);
                  VendorProducts[_key250] = _val251;
                }
                iprot.ReadMapEnd();
              }
              isset_VendorProducts = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 102 fills IapProducts with IAPProduct values and is required.
          case 102:
            if (field.Type == TType.Map) {
              {
                IapProducts = new Dictionary<string, IAPProduct>();
                TMap _map252 = iprot.ReadMapBegin();
                for( int _i253 = 0; _i253 < _map252.Count; ++_i253)
                {
                  string _key254;
                  IAPProduct _val255;
                  _key254 = iprot.ReadString();
                  _val255 = new IAPProduct();
                  _val255.Read(iprot);
                  IapProducts[_key254] = _val255;
                }
                iprot.ReadMapEnd();
              }
              isset_IapProducts = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 110, QuestAssets, is required.
          case 110:
            if (field.Type == TType.Map) {
              {
                QuestAssets = new Dictionary<string, QuestAsset>();
                TMap _map256 = iprot.ReadMapBegin();
                for( int _i257 = 0; _i257 < _map256.Count; ++_i257)
                {
                  string _key258;
                  QuestAsset _val259;
                  _key258 = iprot.ReadString();
                  _val259 = new QuestAsset();
                  _val259.Read(iprot);
                  QuestAssets[_key258] = _val259;
                }
                iprot.ReadMapEnd();
              }
              isset_QuestAssets = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 111, QuestMissionIdsLookup, is required.
          case 111:
            if (field.Type == TType.Map) {
              {
                QuestMissionIdsLookup = new Dictionary<string, QuestMissionsList>();
                TMap _map260 = iprot.ReadMapBegin();
                for( int _i261 = 0; _i261 < _map260.Count; ++_i261)
                {
                  string _key262;
                  QuestMissionsList _val263;
                  _key262 = iprot.ReadString();
                  _val263 = new QuestMissionsList();
                  _val263.Read(iprot);
                  QuestMissionIdsLookup[_key262] = _val263;
                }
                iprot.ReadMapEnd();
              }
              isset_QuestMissionIdsLookup = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 112, WorldQuestIdsLookup, is required.
          case 112:
            if (field.Type == TType.Map) {
              {
                WorldQuestIdsLookup = new Dictionary<string, WorldQuestsList>();
                TMap _map264 = iprot.ReadMapBegin();
                for( int _i265 = 0; _i265 < _map264.Count; ++_i265)
                {
                  string _key266;
                  WorldQuestsList _val267;
                  _key266 = iprot.ReadString();
                  _val267 = new WorldQuestsList();
                  _val267.Read(iprot);
                  WorldQuestIdsLookup[_key266] = _val267;
                }
                iprot.ReadMapEnd();
              }
              isset_WorldQuestIdsLookup = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 113, DungeonQuestMissionIdsLookup, is required.
          case 113:
            if (field.Type == TType.Map) {
              {
                DungeonQuestMissionIdsLookup = new Dictionary<string, DungeonQuestMissionsList>();
                TMap _map268 = iprot.ReadMapBegin();
                for( int _i269 = 0; _i269 < _map268.Count; ++_i269)
                {
                  string _key270;
                  DungeonQuestMissionsList _val271;
                  _key270 = iprot.ReadString();
                  _val271 = new DungeonQuestMissionsList();
                  _val271.Read(iprot);
                  DungeonQuestMissionIdsLookup[_key270] = _val271;
                }
                iprot.ReadMapEnd();
              }
              isset_DungeonQuestMissionIdsLookup = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 140, SocialLinks, is required.
          case 140:
            if (field.Type == TType.Map) {
              {
                SocialLinks = new Dictionary<string, SocialLink>();
                TMap _map272 = iprot.ReadMapBegin();
                for( int _i273 = 0; _i273 < _map272.Count; ++_i273)
                {
                  string _key274;
                  SocialLink _val275;
                  _key274 = iprot.ReadString();
                  _val275 = new SocialLink();
                  _val275.Read(iprot);
                  SocialLinks[_key274] = _val275;
                }
                iprot.ReadMapEnd();
              }
              isset_SocialLinks = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 180, TutorialStates, is a required string-keyed map.
          case 180:
            if (field.Type == TType.Map) {
              {
                TutorialStates = new Dictionary<string, TutorialState>();
                TMap _map276 = iprot.ReadMapBegin();
                for( int _i277 = 0; _i277 < _map276.Count; ++_i277)
                {
                  string _key278;
                  TutorialState _val279;
                  _key278 = iprot.ReadString();
                  _val279 = new TutorialState();
                  _val279.Read(iprot);
                  TutorialStates[_key278] = _val279;
                }
                iprot.ReadMapEnd();
              }
              isset_TutorialStates = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 181 is a required list of TutorialStateTransition structs; as a list it keeps
          // repeats and order, unlike the keyed maps around it.
          case 181:
            if (field.Type == TType.List) {
              {
                TutorialTransitions = new List<TutorialStateTransition>();
                TList _list280 = iprot.ReadListBegin();
                for( int _i281 = 0; _i281 < _list280.Count; ++_i281)
                {
                  TutorialStateTransition _elem282;
                  _elem282 = new TutorialStateTransition();
                  _elem282.Read(iprot);
                  TutorialTransitions.Add(_elem282);
                }
                iprot.ReadListEnd();
              }
              isset_TutorialTransitions = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 182, TutorialAnimatics, is required.
          case 182:
            if (field.Type == TType.Map) {
              {
                TutorialAnimatics = new Dictionary<string, TutorialAnimatic>();
                TMap _map283 = iprot.ReadMapBegin();
                for( int _i284 = 0; _i284 < _map283.Count; ++_i284)
                {
                  string _key285;
                  TutorialAnimatic _val286;
                  _key285 = iprot.ReadString();
                  _val286 = new TutorialAnimatic();
                  _val286.Read(iprot);
                  TutorialAnimatics[_key285] = _val286;
                }
                iprot.ReadMapEnd();
              }
              isset_TutorialAnimatics = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 183 is the required TutorialOverrides struct, read into a property of the same
          // name.
          case 183:
            if (field.Type == TType.Struct) {
              TutorialOverrides = new TutorialOverrides();
              TutorialOverrides.Read(iprot);
              isset_TutorialOverrides = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 184, UserPrompts, is required.
          case 184:
            if (field.Type == TType.Map) {
              {
                UserPrompts = new Dictionary<string, UserPrompt>();
                TMap _map287 = iprot.ReadMapBegin();
                for( int _i288 = 0; _i288 < _map287.Count; ++_i288)
                {
                  string _key289;
                  UserPrompt _val290;
                  _key289 = iprot.ReadString();
                  _val290 = new UserPrompt();
                  _val290.Read(iprot);
                  UserPrompts[_key289] = _val290;
                }
                iprot.ReadMapEnd();
              }
              isset_UserPrompts = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 185, Toasts, is required.
          case 185:
            if (field.Type == TType.Map) {
              {
                Toasts = new Dictionary<string, Toast>();
                TMap _map291 = iprot.ReadMapBegin();
                for( int _i292 = 0; _i292 < _map291.Count; ++_i292)
                {
                  string _key293;
                  Toast _val294;
                  _key293 = iprot.ReadString();
                  _val294 = new Toast();
                  _val294.Read(iprot);
                  Toasts[_key293] = _val294;
                }
                iprot.ReadMapEnd();
              }
              isset_Toasts = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 200, DisplayMessages, is required.
          case 200:
            if (field.Type == TType.Map) {
              {
                DisplayMessages = new Dictionary<string, DisplayMessage>();
                TMap _map295 = iprot.ReadMapBegin();
                for( int _i296 = 0; _i296 < _map295.Count; ++_i296)
                {
                  string _key297;
                  DisplayMessage _val298;
                  _key297 = iprot.ReadString();
                  _val298 = new DisplayMessage();
                  _val298.Read(iprot);
                  DisplayMessages[_key297] = _val298;
                }
                iprot.ReadMapEnd();
              }
              isset_DisplayMessages = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 210, TestBuckets, is required.
          case 210:
            if (field.Type == TType.Map) {
              {
                TestBuckets = new Dictionary<string, TestBucket>();
                TMap _map299 = iprot.ReadMapBegin();
                for( int _i300 = 0; _i300 < _map299.Count; ++_i300)
                {
                  string _key301;
                  TestBucket _val302;
                  _key301 = iprot.ReadString();
                  _val302 = new TestBucket();
                  _val302.Read(iprot);
                  TestBuckets[_key301] = _val302;
                }
                iprot.ReadMapEnd();
              }
              isset_TestBuckets = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 220 is a required list of HeroMaxUpgrade structs kept in stream order.
          case 220:
            if (field.Type == TType.List) {
              {
                HeroMaxUpgrades = new List<HeroMaxUpgrade>();
                TList _list303 = iprot.ReadListBegin();
                for( int _i304 = 0; _i304 < _list303.Count; ++_i304)
                {
                  HeroMaxUpgrade _elem305;
                  _elem305 = new HeroMaxUpgrade();
                  _elem305.Read(iprot);
                  HeroMaxUpgrades.Add(_elem305);
                }
                iprot.ReadListEnd();
              }
              isset_HeroMaxUpgrades = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 280, AllyMissions, is required.
          case 280:
            if (field.Type == TType.Map) {
              {
                AllyMissions = new Dictionary<string, AllyMission>();
                TMap _map306 = iprot.ReadMapBegin();
                for( int _i307 = 0; _i307 < _map306.Count; ++_i307)
                {
                  string _key308;
                  AllyMission _val309;
                  _key308 = iprot.ReadString();
                  _val309 = new AllyMission();
                  _val309.Read(iprot);
                  AllyMissions[_key308] = _val309;
                }
                iprot.ReadMapEnd();
              }
              isset_AllyMissions = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 290, PopupMessages, is a required map.
          case 290:
            if (field.Type == TType.Map) {
              {
                PopupMessages = new Dictionary<string, PopupMessage>();
                TMap _map310 = iprot.ReadMapBegin();
                for( int _i311 = 0; _i311 < _map310.Count; ++_i311)
                {
                  string _key312;
                  PopupMessage _val313;
                  _key312 = iprot.ReadString();
                  _val313 = new PopupMessage();
                  _val313.Read(iprot);
                  PopupMessages[_key312] = _val313;
                }
                iprot.ReadMapEnd();
              }
              isset_PopupMessages = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 291 is the required PopupMessageSettings struct, checked on its own apart from
          // field 290.
          case 291:
            if (field.Type == TType.Struct) {
              PopupMessageSettings = new PopupMessageSettings();
              PopupMessageSettings.Read(iprot);
              isset_PopupMessageSettings = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 292, DownloadableScenes, is required.
          case 292:
            if (field.Type == TType.Map) {
              {
                DownloadableScenes = new Dictionary<string, DownloadableScene>();
                TMap _map314 = iprot.ReadMapBegin();
                for( int _i315 = 0; _i315 < _map314.Count; ++_i315)
                {
                  string _key316;
                  DownloadableScene _val317;
                  _key316 = iprot.ReadString();
                  _val317 = new DownloadableScene();
                  _val317.Read(iprot);
                  DownloadableScenes[_key316] = _val317;
                }
                iprot.ReadMapEnd();
              }
              isset_DownloadableScenes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 320, Leaderboards, is required.
          case 320:
            if (field.Type == TType.Map) {
              {
                Leaderboards = new Dictionary<string, Leaderboard>();
                TMap _map318 = iprot.ReadMapBegin();
                for( int _i319 = 0; _i319 < _map318.Count; ++_i319)
                {
                  string _key320;
                  Leaderboard _val321;
                  _key320 = iprot.ReadString();
                  _val321 = new Leaderboard();
                  _val321.Read(iprot);
                  Leaderboards[_key320] = _val321;
                }
                iprot.ReadMapEnd();
              }
              isset_Leaderboards = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 326, GuildLeaderboards, is required.
          case 326:
            if (field.Type == TType.Map) {
              {
                GuildLeaderboards = new Dictionary<string, GuildLeaderboard>();
                TMap _map322 = iprot.ReadMapBegin();
                for( int _i323 = 0; _i323 < _map322.Count; ++_i323)
                {
                  string _key324;
                  GuildLeaderboard _val325;
                  _key324 = iprot.ReadString();
                  _val325 = new GuildLeaderboard();
                  _val325.Read(iprot);
                  GuildLeaderboards[_key324] = _val325;
                }
                iprot.ReadMapEnd();
              }
              isset_GuildLeaderboards = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 329 fills ProfileLeaderboards with PlayerProfileLeaderboardShowcase values and
          // is required.
          case 329:
            if (field.Type == TType.Map) {
              {
                ProfileLeaderboards = new Dictionary<string, PlayerProfileLeaderboardShowcase>();
                TMap _map326 = iprot.ReadMapBegin();
                for( int _i327 = 0; _i327 < _map326.Count; ++_i327)
                {
                  string _key328;
                  PlayerProfileLeaderboardShowcase _val329;
                  _key328 = iprot.ReadString();
                  _val329 = new PlayerProfileLeaderboardShowcase();
                  _val329.Read(iprot);
                  ProfileLeaderboards[_key328] = _val329;
                }
                iprot.ReadMapEnd();
              }
              isset_ProfileLeaderboards = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 330 is a required map of string keys to TemplateReplacement lists, read with the
          // same nested list steps as the other map-of-list fields.
          case 330:
            if (field.Type == TType.Map) {
              {
                Templates = new Dictionary<string, List<TemplateReplacement>>();
                TMap _map330 = iprot.ReadMapBegin();
                for( int _i331 = 0; _i331 < _map330.Count; ++_i331)
                {
                  string _key332;
                  List<TemplateReplacement> _val333;
                  _key332 = iprot.ReadString();
                  {
                    _val333 = new List<TemplateReplacement>();
                    TList _list334 = iprot.ReadListBegin();
                    for( int _i335 = 0; _i335 < _list334.Count; ++_i335)
                    {
                      TemplateReplacement _elem336;
                      _elem336 = new TemplateReplacement();
                      _elem336.Read(iprot);
                      _val333.Add(_elem336);
                    }
                    iprot.ReadListEnd();
                  }
                  // The list for a repeated key replaces the earlier one instead of being appended
                  // to it.
                  Templates[_key332] = _val333;
                }
                iprot.ReadMapEnd();
              }
              isset_Templates = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 340, RaidBosses, is required.
          case 340:
            if (field.Type == TType.Map) {
              {
                RaidBosses = new Dictionary<string, RaidBoss>();
                TMap _map337 = iprot.ReadMapBegin();
                for( int _i338 = 0; _i338 < _map337.Count; ++_i338)
                {
                  string _key339;
                  RaidBoss _val340;
                  _key339 = iprot.ReadString();
                  _val340 = new RaidBoss();
                  _val340.Read(iprot);
                  RaidBosses[_key339] = _val340;
                }
                iprot.ReadMapEnd();
              }
              isset_RaidBosses = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 341, RaidBossActivities, is required.
          case 341:
            if (field.Type == TType.Map) {
              {
                RaidBossActivities = new Dictionary<string, RaidBossActivity>();
                TMap _map341 = iprot.ReadMapBegin();
                for( int _i342 = 0; _i342 < _map341.Count; ++_i342)
                {
                  string _key343;
                  RaidBossActivity _val344;
                  _key343 = iprot.ReadString();
                  _val344 = new RaidBossActivity();
                  _val344.Read(iprot);
                  RaidBossActivities[_key343] = _val344;
                }
                iprot.ReadMapEnd();
              }
              isset_RaidBossActivities = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 342, RaidBossObjectives, is required.
          case 342:
            if (field.Type == TType.Map) {
              {
                RaidBossObjectives = new Dictionary<string, RaidBossObjective>();
                TMap _map345 = iprot.ReadMapBegin();
                for( int _i346 = 0; _i346 < _map345.Count; ++_i346)
                {
                  string _key347;
                  RaidBossObjective _val348;
                  _key347 = iprot.ReadString();
                  _val348 = new RaidBossObjective();
                  _val348.Read(iprot);
                  RaidBossObjectives[_key347] = _val348;
                }
                iprot.ReadMapEnd();
              }
              isset_RaidBossObjectives = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 347 is a required map of string keys to RaidBossCurve lists.
          case 347:
            if (field.Type == TType.Map) {
              {
                RaidBossCurves = new Dictionary<string, List<RaidBossCurve>>();
                TMap _map349 = iprot.ReadMapBegin();
                for( int _i350 = 0; _i350 < _map349.Count; ++_i350)
                {
                  string _key351;
                  List<RaidBossCurve> _val352;
                  _key351 = iprot.ReadString();
                  {
                    _val352 = new List<RaidBossCurve>();
                    TList _list353 = iprot.ReadListBegin();
                    for( int _i354 = 0; _i354 < _list353.Count; ++_i354)
                    {
                      RaidBossCurve _elem355;
                      _elem355 = new RaidBossCurve();
                      _elem355.Read(iprot);
                      _val352.Add(_elem355);
                    }
                    iprot.ReadListEnd();
                  }
                  RaidBossCurves[_key351] = _val352;
                }
                iprot.ReadMapEnd();
              }
              isset_RaidBossCurves = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 348 is a required map of string keys to RaidBossReward lists, read the same way
          // as field 347.
          case 348:
            if (field.Type == TType.Map) {
              {
                RaidBossRewards = new Dictionary<string, List<RaidBossReward>>();
                TMap _map356 = iprot.ReadMapBegin();
                for( int _i357 = 0; _i357 < _map356.Count; ++_i357)
                {
                  string _key358;
                  List<RaidBossReward> _val359;
                  _key358 = iprot.ReadString();
                  {
                    _val359 = new List<RaidBossReward>();
                    TList _list360 = iprot.ReadListBegin();
                    for( int _i361 = 0; _i361 < _list360.Count; ++_i361)
                    {
                      RaidBossReward _elem362;
                      _elem362 = new RaidBossReward();
                      _elem362.Read(iprot);
                      _val359.Add(_elem362);
                    }
                    iprot.ReadListEnd();
                  }
                  RaidBossRewards[_key358] = _val359;
                }
                iprot.ReadMapEnd();
              }
              isset_RaidBossRewards = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 349, RaidBossRarities, is a string-keyed map and is required; it is distinct
          // from the int-keyed Rarities of field 22.
          case 349:
            if (field.Type == TType.Map) {
              {
                RaidBossRarities = new Dictionary<string, RaidBossRarity>();
                TMap _map363 = iprot.ReadMapBegin();
                for( int _i364 = 0; _i364 < _map363.Count; ++_i364)
                {
                  string _key365;
                  RaidBossRarity _val366;
                  _key365 = iprot.ReadString();
                  _val366 = new RaidBossRarity();
                  _val366.Read(iprot);
                  RaidBossRarities[_key365] = _val366;
                }
                iprot.ReadMapEnd();
              }
              isset_RaidBossRarities = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 370, Locations, is required.
          case 370:
            if (field.Type == TType.Map) {
              {
                Locations = new Dictionary<string, Location>();
                TMap _map367 = iprot.ReadMapBegin();
                for( int _i368 = 0; _i368 < _map367.Count; ++_i368)
                {
                  string _key369;
                  Location _val370;
                  _key369 = iprot.ReadString();
                  _val370 = new Location();
                  _val370.Read(iprot);
                  Locations[_key369] = _val370;
                }
                iprot.ReadMapEnd();
              }
              isset_Locations = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 371 is the required GuildSettings struct.
          case 371:
            if (field.Type == TType.Struct) {
              GuildSettings = new GuildSettings();
              GuildSettings.Read(iprot);
              isset_GuildSettings = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 372 is a required map keyed by GuildMemberType, read as a 32-bit integer and
          // cast.
          case 372:
            if (field.Type == TType.Map) {
              {
                GuildMemberTypeDisplays = new Dictionary<GuildMemberType, GuildMemberTypeDisplay>();
                TMap _map371 = iprot.ReadMapBegin();
                for( int _i372 = 0; _i372 < _map371.Count; ++_i372)
                {
                  GuildMemberType _key373;
                  GuildMemberTypeDisplay _val374;
                  // Any integer read here becomes a key, whether or not GuildMemberType names it.
                  _key373 = (GuildMemberType)iprot.ReadI32();
                  _val374 = new GuildMemberTypeDisplay();
                  _val374.Read(iprot);
                  GuildMemberTypeDisplays[_key373] = _val374;
                }
                iprot.ReadMapEnd();
              }
              isset_GuildMemberTypeDisplays = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 373 is a required map keyed by GuildJoinType, with the same integer-to-enum key
          // handling as field 372.
          case 373:
            if (field.Type == TType.Map) {
              {
                GuildJoinTypeDisplays = new Dictionary<GuildJoinType, GuildJoinTypeDisplay>();
                TMap _map375 = iprot.ReadMapBegin();
                for( int _i376 = 0; _i376 < _map375.Count; ++_i376)
                {
                  GuildJoinType _key377;
                  GuildJoinTypeDisplay _val378;
                  _key377 = (GuildJoinType)iprot.ReadI32();
                  _val378 = new GuildJoinTypeDisplay();
                  _val378.Read(iprot);
                  GuildJoinTypeDisplays[_key377] = _val378;
                }
                iprot.ReadMapEnd();
              }
              isset_GuildJoinTypeDisplays = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 374, GuildWarActivities, is required.
          case 374:
            if (field.Type == TType.Map) {
              {
                GuildWarActivities = new Dictionary<string, GuildWarActivity>();
                TMap _map379 = iprot.ReadMapBegin();
                for( int _i380 = 0; _i380 < _map379.Count; ++_i380)
                {
                  string _key381;
                  GuildWarActivity _val382;
                  _key381 = iprot.ReadString();
                  _val382 = new GuildWarActivity();
                  _val382.Read(iprot);
                  GuildWarActivities[_key381] = _val382;
                }
                iprot.ReadMapEnd();
              }
              isset_GuildWarActivities = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 375, GuildEmblems, is required.
          case 375:
            if (field.Type == TType.Map) {
              {
                GuildEmblems = new Dictionary<string, GuildEmblem>();
                TMap _map383 = iprot.ReadMapBegin();
                for( int _i384 = 0; _i384 < _map383.Count; ++_i384)
                {
                  string _key385;
                  GuildEmblem _val386;
                  _key385 = iprot.ReadString();
                  _val386 = new GuildEmblem();
                  _val386.Read(iprot);
                  GuildEmblems[_key385] = _val386;
                }
                iprot.ReadMapEnd();
              }
              isset_GuildEmblems = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 378, TemplatePrefabs, is required.
          case 378:
            if (field.Type == TType.Map) {
              {
                TemplatePrefabs = new Dictionary<string, TemplatePrefab>();
                TMap _map387 = iprot.ReadMapBegin();
                for( int _i388 = 0; _i388 < _map387.Count; ++_i388)
                {
                  string _key389;
                  TemplatePrefab _val390;
                  _key389 = iprot.ReadString();
                  _val390 = new TemplatePrefab();
                  _val390.Read(iprot);
                  TemplatePrefabs[_key389] = _val390;
                }
                iprot.ReadMapEnd();
              }
              isset_TemplatePrefabs = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 380, LocalizationBundles, is an optional map; with no flag, its absence is never
          // reported.
          case 380:
            if (field.Type == TType.Map) {
              {
                LocalizationBundles = new Dictionary<string, Localization>();
                TMap _map391 = iprot.ReadMapBegin();
                for( int _i392 = 0; _i392 < _map391.Count; ++_i392)
                {
                  string _key393;
                  Localization _val394;
                  _key393 = iprot.ReadString();
                  _val394 = new Localization();
                  _val394.Read(iprot);
                  LocalizationBundles[_key393] = _val394;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 381 is an optional single string, the only plain scalar field in this struct.
          case 381:
            if (field.Type == TType.String) {
              // The string is read straight into the property; no flag is kept, so an empty string
              // and a missing field are not told apart here.
              LocalizationPath = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 400, Gifts, is required.
          case 400:
            if (field.Type == TType.Map) {
              {
                Gifts = new Dictionary<string, Gift>();
                TMap _map395 = iprot.ReadMapBegin();
                for( int _i396 = 0; _i396 < _map395.Count; ++_i396)
                {
                  string _key397;
                  Gift _val398;
                  _key397 = iprot.ReadString();
                  _val398 = new Gift();
                  _val398.Read(iprot);
                  Gifts[_key397] = _val398;
                }
                iprot.ReadMapEnd();
              }
              isset_Gifts = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 421, Crates, is required.
          case 421:
            if (field.Type == TType.Map) {
              {
                Crates = new Dictionary<string, Crate>();
                TMap _map399 = iprot.ReadMapBegin();
                for( int _i400 = 0; _i400 < _map399.Count; ++_i400)
                {
                  string _key401;
                  Crate _val402;
                  _key401 = iprot.ReadString();
                  _val402 = new Crate();
                  _val402.Read(iprot);
                  Crates[_key401] = _val402;
                }
                iprot.ReadMapEnd();
              }
              isset_Crates = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 430 is the required ShareSheetSettings struct.
          case 430:
            if (field.Type == TType.Struct) {
              ShareSheetSettings = new ShareSheetSettings();
              ShareSheetSettings.Read(iprot);
              isset_ShareSheetSettings = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 431, ShareTexts, is required.
          case 431:
            if (field.Type == TType.Map) {
              {
                ShareTexts = new Dictionary<string, ShareText>();
                TMap _map403 = iprot.ReadMapBegin();
                for( int _i404 = 0; _i404 < _map403.Count; ++_i404)
                {
                  string _key405;
                  ShareText _val406;
                  _key405 = iprot.ReadString();
                  _val406 = new ShareText();
                  _val406.Read(iprot);
                  ShareTexts[_key405] = _val406;
                }
                iprot.ReadMapEnd();
              }
              isset_ShareTexts = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 440 is a required list of AdProviderSettings structs; the list property and its
          // element type share one name, and the Add inside the loop goes to the property.
          case 440:
            if (field.Type == TType.List) {
              {
                AdProviderSettings = new List<AdProviderSettings>();
                TList _list407 = iprot.ReadListBegin();
                for( int _i408 = 0; _i408 < _list407.Count; ++_i408)
                {
                  AdProviderSettings _elem409;
                  _elem409 = new AdProviderSettings();
                  _elem409.Read(iprot);
                  AdProviderSettings.Add(_elem409);
                }
                iprot.ReadListEnd();
              }
              isset_AdProviderSettings = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 441 is the required AnalyticsSettings struct.
          case 441:
            if (field.Type == TType.Struct) {
              AnalyticsSettings = new AnalyticsSettings();
              AnalyticsSettings.Read(iprot);
              isset_AnalyticsSettings = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 442 reads a StorageSettings struct for Android and is required.
          case 442:
            if (field.Type == TType.Struct) {
              StorageSettingsAndroid = new StorageSettings();
              StorageSettingsAndroid.Read(iprot);
              isset_StorageSettingsAndroid = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 443 uses the same StorageSettings type for iOS but builds its own instance, so
          // the two platform values never share an object.
          case 443:
            if (field.Type == TType.Struct) {
              StorageSettingsiOS = new StorageSettings();
              StorageSettingsiOS.Read(iprot);
              isset_StorageSettingsiOS = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 444 is the required PracticeBattleSettings struct.
          case 444:
            if (field.Type == TType.Struct) {
              PracticeBattleSettings = new PracticeBattleSettings();
              PracticeBattleSettings.Read(iprot);
              isset_PracticeBattleSettings = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 460, Relics, is required.
          case 460:
            if (field.Type == TType.Map) {
              {
                Relics = new Dictionary<string, Relic>();
                TMap _map410 = iprot.ReadMapBegin();
                for( int _i411 = 0; _i411 < _map410.Count; ++_i411)
                {
                  string _key412;
                  Relic _val413;
                  _key412 = iprot.ReadString();
                  _val413 = new Relic();
                  _val413.Read(iprot);
                  Relics[_key412] = _val413;
                }
                iprot.ReadMapEnd();
              }
              isset_Relics = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 461, Scrolls, is required.
          case 461:
            if (field.Type == TType.Map) {
              {
                Scrolls = new Dictionary<string, Scroll>();
                TMap _map414 = iprot.ReadMapBegin();
                for( int _i415 = 0; _i415 < _map414.Count; ++_i415)
                {
                  string _key416;
                  Scroll _val417;
                  _key416 = iprot.ReadString();
                  _val417 = new Scroll();
                  _val417.Read(iprot);
                  Scrolls[_key416] = _val417;
                }
                iprot.ReadMapEnd();
              }
              isset_Scrolls = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 462 is an optional list of plain 32-bit integers, so its elements are read by
          // ReadI32 instead of a nested struct Read.
          case 462:
            if (field.Type == TType.List) {
              {
                RelicUnlockRanks = new List<int>();
                TList _list418 = iprot.ReadListBegin();
                for( int _i419 = 0; _i419 < _list418.Count; ++_i419)
                {
                  int _elem420;
                  // Each element is one integer in stream order; repeats are kept, so a list
                  // written as 5, 5, 10 is stored as three entries.
                  _elem420 = iprot.ReadI32();
                  RelicUnlockRanks.Add(_elem420);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 463 is an optional integer list read exactly like field 462 into
          // ScrollUnlockRanks.
          case 463:
            if (field.Type == TType.List) {
              {
                ScrollUnlockRanks = new List<int>();
                TList _list421 = iprot.ReadListBegin();
                for( int _i422 = 0; _i422 < _list421.Count; ++_i422)
                {
                  int _elem423;
                  _elem423 = iprot.ReadI32();
                  ScrollUnlockRanks.Add(_elem423);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 464, GearSituations, is required.
          case 464:
            if (field.Type == TType.Map) {
              {
                GearSituations = new Dictionary<string, GearSituation>();
                TMap _map424 = iprot.ReadMapBegin();
                for( int _i425 = 0; _i425 < _map424.Count; ++_i425)
                {
                  string _key426;
                  GearSituation _val427;
                  _key426 = iprot.ReadString();
                  _val427 = new GearSituation();
                  _val427.Read(iprot);
                  GearSituations[_key426] = _val427;
                }
                iprot.ReadMapEnd();
              }
              isset_GearSituations = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 465, GearTargets, is required.
          case 465:
            if (field.Type == TType.Map) {
              {
                GearTargets = new Dictionary<string, GearTarget>();
                TMap _map428 = iprot.ReadMapBegin();
                for( int _i429 = 0; _i429 < _map428.Count; ++_i429)
                {
                  string _key430;
                  GearTarget _val431;
                  _key430 = iprot.ReadString();
                  _val431 = new GearTarget();
                  _val431.Read(iprot);
                  GearTargets[_key430] = _val431;
                }
                iprot.ReadMapEnd();
              }
              isset_GearTargets = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 466, Situations, is required.
          case 466:
            if (field.Type == TType.Map) {
              {
                Situations = new Dictionary<string, Situation>();
                TMap _map432 = iprot.ReadMapBegin();
                for( int _i433 = 0; _i433 < _map432.Count; ++_i433)
                {
                  string _key434;
                  Situation _val435;
                  _key434 = iprot.ReadString();
                  _val435 = new Situation();
                  _val435.Read(iprot);
                  Situations[_key434] = _val435;
                }
                iprot.ReadMapEnd();
              }
              isset_Situations = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 512 fills ExpressionVars with ExprVar values and is required; its case sits
          // between 466 and 470, which the switch allows.
          case 512:
            if (field.Type == TType.Map) {
              {
                ExpressionVars = new Dictionary<string, ExprVar>();
                TMap _map436 = iprot.ReadMapBegin();
                for( int _i437 = 0; _i437 < _map436.Count; ++_i437)
                {
                  string _key438;
                  ExprVar _val439;
                  _key438 = iprot.ReadString();
                  _val439 = new ExprVar();
                  _val439.Read(iprot);
                  ExpressionVars[_key438] = _val439;
                }
                iprot.ReadMapEnd();
              }
              isset_ExpressionVars = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 470 is a required list of VipLevelCurve structs; as with PlayerLevelCurve, the
          // property has the same name as the element type.
          case 470:
            if (field.Type == TType.List) {
              {
                VipLevelCurve = new List<VipLevelCurve>();
                TList _list440 = iprot.ReadListBegin();
                for( int _i441 = 0; _i441 < _list440.Count; ++_i441)
                {
                  VipLevelCurve _elem442;
                  _elem442 = new VipLevelCurve();
                  _elem442.Read(iprot);
                  VipLevelCurve.Add(_elem442);
                }
                iprot.ReadListEnd();
              }
              isset_VipLevelCurve = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 471 is the required VipSettings struct.
          case 471:
            if (field.Type == TType.Struct) {
              VipSettings = new VipSettings();
              VipSettings.Read(iprot);
              isset_VipSettings = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 472, VipPrefabs, is required.
          case 472:
            if (field.Type == TType.Map) {
              {
                VipPrefabs = new Dictionary<string, VipPrefab>();
                TMap _map443 = iprot.ReadMapBegin();
                for( int _i444 = 0; _i444 < _map443.Count; ++_i444)
                {
                  string _key445;
                  VipPrefab _val446;
                  _key445 = iprot.ReadString();
                  _val446 = new VipPrefab();
                  _val446.Read(iprot);
                  VipPrefabs[_key445] = _val446;
                }
                iprot.ReadMapEnd();
              }
              isset_VipPrefabs = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 473 is a required list of VipBenefitDisplay structs.
          case 473:
            if (field.Type == TType.List) {
              {
                VipBenefitDisplays = new List<VipBenefitDisplay>();
                TList _list447 = iprot.ReadListBegin();
                for( int _i448 = 0; _i448 < _list447.Count; ++_i448)
                {
                  VipBenefitDisplay _elem449;
                  _elem449 = new VipBenefitDisplay();
                  _elem449.Read(iprot);
                  VipBenefitDisplays.Add(_elem449);
                }
                iprot.ReadListEnd();
              }
              isset_VipBenefitDisplays = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 480, InboxCampaigns, is required.
          case 480:
            if (field.Type == TType.Map) {
              {
                InboxCampaigns = new Dictionary<string, InboxCampaign>();
                TMap _map450 = iprot.ReadMapBegin();
                for( int _i451 = 0; _i451 < _map450.Count; ++_i451)
                {
                  string _key452;
                  InboxCampaign _val453;
                  _key452 = iprot.ReadString();
                  _val453 = new InboxCampaign();
                  _val453.Read(iprot);
                  InboxCampaigns[_key452] = _val453;
                }
                iprot.ReadMapEnd();
              }
              isset_InboxCampaigns = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 483, InboxCampaignOffers, is required.
          case 483:
            if (field.Type == TType.Map) {
              {
                InboxCampaignOffers = new Dictionary<string, InboxCampaignOffer>();
                TMap _map454 = iprot.ReadMapBegin();
                for( int _i455 = 0; _i455 < _map454.Count; ++_i455)
                {
                  string _key456;
                  InboxCampaignOffer _val457;
                  _key456 = iprot.ReadString();
                  _val457 = new InboxCampaignOffer();
                  _val457.Read(iprot);
                  InboxCampaignOffers[_key456] = _val457;
                }
                iprot.ReadMapEnd();
              }
              isset_InboxCampaignOffers = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 492, CraftingRecipes, is required.
          case 492:
            if (field.Type == TType.Map) {
              {
                CraftingRecipes = new Dictionary<string, CraftingRecipe>();
                TMap _map458 = iprot.ReadMapBegin();
                for( int _i459 = 0; _i459 < _map458.Count; ++_i459)
                {
                  string _key460;
                  CraftingRecipe _val461;
                  _key460 = iprot.ReadString();
                  _val461 = new CraftingRecipe();
                  _val461.Read(iprot);
                  CraftingRecipes[_key460] = _val461;
                }
                iprot.ReadMapEnd();
              }
              isset_CraftingRecipes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 493 is a required map of string keys to CraftingRecipeAlternative lists.
          case 493:
            if (field.Type == TType.Map) {
              {
                CraftingRecipeAlternatives = new Dictionary<string, List<CraftingRecipeAlternative>>();
                TMap _map462 = iprot.ReadMapBegin();
                for( int _i463 = 0; _i463 < _map462.Count; ++_i463)
                {
                  string _key464;
                  List<CraftingRecipeAlternative> _val465;
                  _key464 = iprot.ReadString();
                  {
                    _val465 = new List<CraftingRecipeAlternative>();
                    TList _list466 = iprot.ReadListBegin();
                    for( int _i467 = 0; _i467 < _list466.Count; ++_i467)
                    {
                      CraftingRecipeAlternative _elem468;
                      _elem468 = new CraftingRecipeAlternative();
                      _elem468.Read(iprot);
                      _val465.Add(_elem468);
                    }
                    iprot.ReadListEnd();
                  }
                  // The alternatives list is stored under its recipe key once fully read; the last
                  // list wins for a repeated key.
                  CraftingRecipeAlternatives[_key464] = _val465;
                }
                iprot.ReadMapEnd();
              }
              isset_CraftingRecipeAlternatives = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 500, PvpActivities, is required.
          case 500:
            if (field.Type == TType.Map) {
              {
                PvpActivities = new Dictionary<string, PvpActivity>();
                TMap _map469 = iprot.ReadMapBegin();
                for( int _i470 = 0; _i470 < _map469.Count; ++_i470)
                {
                  string _key471;
                  PvpActivity _val472;
                  _key471 = iprot.ReadString();
                  _val472 = new PvpActivity();
                  _val472.Read(iprot);
                  PvpActivities[_key471] = _val472;
                }
                iprot.ReadMapEnd();
              }
              isset_PvpActivities = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 501, PvpTowers, is required.
          case 501:
            if (field.Type == TType.Map) {
              {
                PvpTowers = new Dictionary<string, PvpTower>();
                TMap _map473 = iprot.ReadMapBegin();
                for( int _i474 = 0; _i474 < _map473.Count; ++_i474)
                {
                  string _key475;
                  PvpTower _val476;
                  _key475 = iprot.ReadString();
                  _val476 = new PvpTower();
                  _val476.Read(iprot);
                  PvpTowers[_key475] = _val476;
                }
                iprot.ReadMapEnd();
              }
              isset_PvpTowers = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 502, PvpFloors, is required.
          case 502:
            if (field.Type == TType.Map) {
              {
                PvpFloors = new Dictionary<string, PvpFloor>();
                TMap _map477 = iprot.ReadMapBegin();
                for( int _i478 = 0; _i478 < _map477.Count; ++_i478)
                {
                  string _key479;
                  PvpFloor _val480;
                  _key479 = iprot.ReadString();
                  _val480 = new PvpFloor();
                  _val480.Read(iprot);
                  PvpFloors[_key479] = _val480;
                }
                iprot.ReadMapEnd();
              }
              isset_PvpFloors = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 503, PvpGroups, is required.
          case 503:
            if (field.Type == TType.Map) {
              {
                PvpGroups = new Dictionary<string, PvpGroup>();
                TMap _map481 = iprot.ReadMapBegin();
                for( int _i482 = 0; _i482 < _map481.Count; ++_i482)
                {
                  string _key483;
                  PvpGroup _val484;
                  _key483 = iprot.ReadString();
                  _val484 = new PvpGroup();
                  _val484.Read(iprot);
                  PvpGroups[_key483] = _val484;
                }
                iprot.ReadMapEnd();
              }
              isset_PvpGroups = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 504 is the required PvpSettings struct.
          case 504:
            if (field.Type == TType.Struct) {
              PvpSettings = new PvpSettings();
              PvpSettings.Read(iprot);
              isset_PvpSettings = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 510, DebugTeams, is required like the others, so a stream without it fails even
          // though it holds debug data.
          case 510:
            if (field.Type == TType.Map) {
              {
                DebugTeams = new Dictionary<string, DebugTeam>();
                TMap _map485 = iprot.ReadMapBegin();
                for( int _i486 = 0; _i486 < _map485.Count; ++_i486)
                {
                  string _key487;
                  DebugTeam _val488;
                  _key487 = iprot.ReadString();
                  _val488 = new DebugTeam();
                  _val488.Read(iprot);
                  DebugTeams[_key487] = _val488;
                }
                iprot.ReadMapEnd();
              }
              isset_DebugTeams = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 511, DebugRaidBossOptions, is required as well.
          case 511:
            if (field.Type == TType.Map) {
              {
                DebugRaidBossOptions = new Dictionary<string, DebugRaidBossOption>();
                TMap _map489 = iprot.ReadMapBegin();
                for( int _i490 = 0; _i490 < _map489.Count; ++_i490)
                {
                  string _key491;
                  DebugRaidBossOption _val492;
                  _key491 = iprot.ReadString();
                  _val492 = new DebugRaidBossOption();
                  _val492.Read(iprot);
                  DebugRaidBossOptions[_key491] = _val492;
                }
                iprot.ReadMapEnd();
              }
              isset_DebugRaidBossOptions = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 414, HeroPvpPowerDeprecated, is an optional struct; its case comes last in the
          // switch even though its ID sits among the 41x hero fields.
          case 414:
            if (field.Type == TType.Struct) {
              HeroPvpPowerDeprecated = new HeroPvpPowerDeprecated();
              HeroPvpPowerDeprecated.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs that no case handles are skipped whatever their type, so a stream carrying extra
          // fields still reads; those values are lost and not kept anywhere on this object.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes every handled or skipped field; it is reached for all fields except the stop
        // marker, which breaks out before this line.
        iprot.ReadFieldEnd();
      }
      // Closes the struct opened by ReadStructBegin; it runs before the required checks, so the
      // stream is fully consumed even when one of them then throws.
      iprot.ReadStructEnd();
      // The checks run in a fixed order and throw at the first missing field, all with the same
      // INVALID_DATA code, so the exception does not name which field was missing. Example: a
      // stream lacking only field 2 passes the Settings check and throws at the Board check.
      if (!isset_Settings)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Board)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Currencies)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_ValidMoves)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_ExperiencePotions)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Events)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_PollSettings)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_QualitySettingsiOS)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_QualitySettingsAndroid)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      // Only Bundles is required among the bundle fields; IosBundles, AndroidBundles and
      // BundlePaths have no check here.
      if (!isset_Bundles)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Assets)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_HeroAssets)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_EnvironmentAssets)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_MusicAssets)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_SoundAssets)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_AssetTypesToCache)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_AssetCaches)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Affinities)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_AffinityRelationships)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Rarities)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Skills)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_HeroTypes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Heroes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_HeroLevelCurves)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_HeroMissionIdsLookup)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_HeroSettings)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_SkillTypes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_AwakeningCurves)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_HeroPvpTypes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_HeroEventSkills)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_EventSkillTypes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Enemies)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Worlds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Quests)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_DungeonQuests)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      // A missing Missions map fails here even when every quest map before it was present.
      if (!isset_Missions)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_EnemySkills)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_GachaOffers)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_GachaPacks)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_LootBoxes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_LootBoxGroups)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Showcases)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_MainMenuStoreLinks)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Stores)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_CardOffers)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      // Only the newer StoreInventories map from field 70 is checked; the field 63 data has no
      // check.
      if (!isset_StoreInventories)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_SubscriptionOffers)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_LegacyStoreProductOffers)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      // Only StoreSettings from field 71 is required; the field 67 struct is not checked.
      if (!isset_StoreSettings)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_GemOffers)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_GemPassOffers)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_PlayerLevelCurve)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_MainMenuBanners)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Catalysts)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_HeroEvolutionRecipes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_CatalystMissionIdsLookup)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_StoreProducts)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_VendorProducts)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_IapProducts)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_QuestAssets)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_QuestMissionIdsLookup)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_WorldQuestIdsLookup)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_DungeonQuestMissionIdsLookup)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_SocialLinks)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_TutorialStates)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_TutorialTransitions)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_TutorialAnimatics)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_TutorialOverrides)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_UserPrompts)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Toasts)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_DisplayMessages)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_TestBuckets)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_HeroMaxUpgrades)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_AllyMissions)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_PopupMessages)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_PopupMessageSettings)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_DownloadableScenes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Leaderboards)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_GuildLeaderboards)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_ProfileLeaderboards)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Templates)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_RaidBosses)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_RaidBossActivities)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_RaidBossObjectives)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_RaidBossCurves)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_RaidBossRewards)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_RaidBossRarities)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Locations)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_GuildSettings)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_GuildMemberTypeDisplays)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_GuildJoinTypeDisplays)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_GuildWarActivities)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_GuildEmblems)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_TemplatePrefabs)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Gifts)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Crates)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_ShareSheetSettings)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_ShareTexts)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      // An empty AdProviderSettings list passes, because the flag only records that field 440
      // arrived as a list.
      if (!isset_AdProviderSettings)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_AnalyticsSettings)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_StorageSettingsAndroid)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_StorageSettingsiOS)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_PracticeBattleSettings)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Relics)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Scrolls)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_GearSituations)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_GearTargets)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Situations)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_ExpressionVars)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_VipLevelCurve)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_VipSettings)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_VipPrefabs)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_VipBenefitDisplays)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_InboxCampaigns)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_InboxCampaignOffers)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_CraftingRecipes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_CraftingRecipeAlternatives)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_PvpActivities)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_PvpTowers)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_PvpFloors)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_PvpGroups)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_PvpSettings)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_DebugTeams)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      // This is the last of the 124 checks; if it passes, Read returns normally with every
      // required property assigned during this call.
      if (!isset_DebugRaidBossOptions)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }
  }

}
