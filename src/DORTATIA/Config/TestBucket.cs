/*
 * Holds one configuration record made of a required id and priority, optional overrides, and keyed
 * tables of offers, products, enemies, quests and similar content, and moves the record to and
 * from a Thrift protocol. Each optional property's setter raises a matching flag in __isset. Write
 * and ToString emit an optional field only when its flag is up and its value is non-null; the bool
 * field needs only the flag. Read accepts fields in any order, dispatches on field ID, builds
 * fresh collections through the setters so the flags follow, and skips unknown or mistyped fields.
 * After the stop marker, Read throws unless both required fields arrived, while Write emits fields
 * in ascending ID order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;

namespace DORTATIA.Config {
  
  /// <summary>
  /// Instances hold data only. Nothing here checks their contents beyond the two required fields
  /// tested at the end of Read. Containing structs and transports reach this class through the
  /// Thrift TBase interface, which exposes Read and Write.
  /// </summary>
  [Serializable]
  public class TestBucket : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing fields for the optional properties. Only the property setters write them, and each
    /// setter also raises the matching flag in __isset. Assigning one of these fields directly
    /// would leave its flag down, and Write and ToString would then omit the value.
    /// </summary>
    private THashSet<string> _conflictingTestBucketIds;
    private string _overridesString;
    private bool _skipValidation;
    private Settings _settings;
    private Board _board;
    private Dictionary<AffinityID, List<AffinityRelationship>> _affinityRelationships;
    private Dictionary<string, StoreProduct> _storeProducts;
    private Dictionary<string, VendorProduct> _vendorProducts;
    private Dictionary<string, GachaOffer> _gachaOffers;
    private Dictionary<string, MainMenuBanner> _mainMenuBanners;
    private List<AdminGiftMessage> _adminGiftMessages;
    private Dictionary<string, SocialLink> _socialLinks;
    private Dictionary<string, PopupMessage> _popupMessages;
    private PopupMessageSettings _popupMessageSettings;
    private Dictionary<string, MainMenuStoreLink> _mainMenuStoreLinks;
    private Dictionary<string, CardOffer> _cardOffers;
    private Dictionary<string, TutorialState> _tutorialStates;
    private Dictionary<string, IAPProduct> _iapProducts;
    private Dictionary<string, Enemy> _enemies;
    private Dictionary<string, World> _worlds;
    private Dictionary<string, Quest> _quests;
    private Dictionary<string, DungeonQuest> _dungeonQuests;
    private Dictionary<string, Mission> _missions;
    private Dictionary<string, List<EnemyFormation>> _enemyFormations;
    private Dictionary<string, EnemySkill> _enemySkills;
    private Dictionary<string, InboxCampaignOffer> _inboxCampaignOffers;
    private Dictionary<string, GemOffer> _gemOffers;
    private Dictionary<string, GemPassOffer> _gemPassOffers;
    private Dictionary<string, List<StoreInventoryItem>> _storeInventories;

    /// <summary>
    /// Required field 1. It is an auto-property with no __isset flag, so Write always emits it, and
    /// Read throws after the struct if the stream lacked it. The Index values on these attributes
    /// equal the field IDs that Read and Write use.
    /// </summary>
    [DataMemberAttribute(Index = 1)]
    public string TestBucketId { get; set; }

    /// <summary>
    /// Required field 2, a 32-bit integer. Like TestBucketId it has no flag, so Write sends it even
    /// when it is left at its default of 0.
    /// </summary>
    [DataMemberAttribute(Index = 2)]
    public int Priority { get; set; }

    /// <summary>
    /// Field 3, a set of string ids. Read replaces the whole set with a new one instead of adding
    /// to the existing set.
    /// </summary>
    [DataMemberAttribute(Index = 3)]
    public THashSet<string> ConflictingTestBucketIds
    {
      get
      {
        return _conflictingTestBucketIds;
      }
      set
      {
        // The flag is raised before the value is stored, so even a null assignment counts as set.
        // Write and ToString still skip a null because they also test the value.
        __isset.conflictingTestBucketIds = true;
        this._conflictingTestBucketIds = value;
      }
    }

    [DataMemberAttribute(Index = 4)]
    public string OverridesString
    {
      get
      {
        return _overridesString;
      }
      set
      {
        __isset.overridesString = true;
        this._overridesString = value;
      }
    }

    /// <summary>
    /// Field 5. A bool can't be null, so the flag alone decides whether Write sends it. An
    /// explicitly assigned false is sent, while a default false that was never assigned is left
    /// out.
    /// </summary>
    [DataMemberAttribute(Index = 5)]
    public bool SkipValidation
    {
      get
      {
        return _skipValidation;
      }
      set
      {
        __isset.skipValidation = true;
        this._skipValidation = value;
      }
    }

    /// <summary>
    /// Field 11, a nested struct that reads and writes itself through its own Read and Write on the
    /// same protocol.
    /// </summary>
    [DataMemberAttribute(Index = 11)]
    public Settings Settings
    {
      get
      {
        return _settings;
      }
      set
      {
        __isset.settings = true;
        this._settings = value;
      }
    }

    [DataMemberAttribute(Index = 12)]
    public Board Board
    {
      get
      {
        return _board;
      }
      set
      {
        __isset.board = true;
        this._board = value;
      }
    }

    /// <summary>
    /// Field 21 is the only map here keyed by AffinityID rather than string. Its keys travel as
    /// 32-bit integers, and each value is a list of structs.
    /// </summary>
    [DataMemberAttribute(Index = 21)]
    public Dictionary<AffinityID, List<AffinityRelationship>> AffinityRelationships
    {
      get
      {
        return _affinityRelationships;
      }
      set
      {
        __isset.affinityRelationships = true;
        this._affinityRelationships = value;
      }
    }

    /// <summary>
    /// Field 100. Like most maps below it is keyed by string with a struct value, and it is written
    /// in ID order, between fields 72 and 102.
    /// </summary>
    [DataMemberAttribute(Index = 100)]
    public Dictionary<string, StoreProduct> StoreProducts
    {
      get
      {
        return _storeProducts;
      }
      set
      {
        __isset.storeProducts = true;
        this._storeProducts = value;
      }
    }

    [DataMemberAttribute(Index = 110)]
    public Dictionary<string, VendorProduct> VendorProducts
    {
      get
      {
        return _vendorProducts;
      }
      set
      {
        __isset.vendorProducts = true;
        this._vendorProducts = value;
      }
    }

    [DataMemberAttribute(Index = 200)]
    public Dictionary<string, GachaOffer> GachaOffers
    {
      get
      {
        return _gachaOffers;
      }
      set
      {
        __isset.gachaOffers = true;
        this._gachaOffers = value;
      }
    }

    /// <summary>
    /// Field 72 is declared here among much higher IDs. Read and Write place it by its ID, not by
    /// this position.
    /// </summary>
    [DataMemberAttribute(Index = 72)]
    public Dictionary<string, MainMenuBanner> MainMenuBanners
    {
      get
      {
        return _mainMenuBanners;
      }
      set
      {
        __isset.mainMenuBanners = true;
        this._mainMenuBanners = value;
      }
    }

    /// <summary>
    /// Field 120 is the only top-level list. Its element order is kept both when it is read and
    /// when it is written.
    /// </summary>
    [DataMemberAttribute(Index = 120)]
    public List<AdminGiftMessage> AdminGiftMessages
    {
      get
      {
        return _adminGiftMessages;
      }
      set
      {
        __isset.adminGiftMessages = true;
        this._adminGiftMessages = value;
      }
    }

    [DataMemberAttribute(Index = 140)]
    public Dictionary<string, SocialLink> SocialLinks
    {
      get
      {
        return _socialLinks;
      }
      set
      {
        __isset.socialLinks = true;
        this._socialLinks = value;
      }
    }

    /// <summary>
    /// Fields 290 and 291 pair a string-keyed map with a single settings struct. Each has its own
    /// flag and is written separately.
    /// </summary>
    [DataMemberAttribute(Index = 290)]
    public Dictionary<string, PopupMessage> PopupMessages
    {
      get
      {
        return _popupMessages;
      }
      set
      {
        __isset.popupMessages = true;
        this._popupMessages = value;
      }
    }

    [DataMemberAttribute(Index = 291)]
    public PopupMessageSettings PopupMessageSettings
    {
      get
      {
        return _popupMessageSettings;
      }
      set
      {
        __isset.popupMessageSettings = true;
        this._popupMessageSettings = value;
      }
    }

    [DataMemberAttribute(Index = 60)]
    public Dictionary<string, MainMenuStoreLink> MainMenuStoreLinks
    {
      get
      {
        return _mainMenuStoreLinks;
      }
      set
      {
        __isset.mainMenuStoreLinks = true;
        this._mainMenuStoreLinks = value;
      }
    }

    [DataMemberAttribute(Index = 64)]
    public Dictionary<string, CardOffer> CardOffers
    {
      get
      {
        return _cardOffers;
      }
      set
      {
        __isset.cardOffers = true;
        this._cardOffers = value;
      }
    }

    [DataMemberAttribute(Index = 180)]
    public Dictionary<string, TutorialState> TutorialStates
    {
      get
      {
        return _tutorialStates;
      }
      set
      {
        __isset.tutorialStates = true;
        this._tutorialStates = value;
      }
    }

    [DataMemberAttribute(Index = 102)]
    public Dictionary<string, IAPProduct> IapProducts
    {
      get
      {
        return _iapProducts;
      }
      set
      {
        __isset.iapProducts = true;
        this._iapProducts = value;
      }
    }

    /// <summary>
    /// Fields 30 to 39 form one run of IDs, and Write emits them together in that order.
    /// </summary>
    [DataMemberAttribute(Index = 30)]
    public Dictionary<string, Enemy> Enemies
    {
      get
      {
        return _enemies;
      }
      set
      {
        __isset.enemies = true;
        this._enemies = value;
      }
    }

    [DataMemberAttribute(Index = 31)]
    public Dictionary<string, World> Worlds
    {
      get
      {
        return _worlds;
      }
      set
      {
        __isset.worlds = true;
        this._worlds = value;
      }
    }

    [DataMemberAttribute(Index = 32)]
    public Dictionary<string, Quest> Quests
    {
      get
      {
        return _quests;
      }
      set
      {
        __isset.quests = true;
        this._quests = value;
      }
    }

    [DataMemberAttribute(Index = 33)]
    public Dictionary<string, DungeonQuest> DungeonQuests
    {
      get
      {
        return _dungeonQuests;
      }
      set
      {
        __isset.dungeonQuests = true;
        this._dungeonQuests = value;
      }
    }

    [DataMemberAttribute(Index = 34)]
    public Dictionary<string, Mission> Missions
    {
      get
      {
        return _missions;
      }
      set
      {
        __isset.missions = true;
        this._missions = value;
      }
    }

    /// <summary>
    /// Field 36 maps each string to a list of formations, so reading and writing both nest a list
    /// inside every map entry.
    /// </summary>
    [DataMemberAttribute(Index = 36)]
    public Dictionary<string, List<EnemyFormation>> EnemyFormations
    {
      get
      {
        return _enemyFormations;
      }
      set
      {
        __isset.enemyFormations = true;
        this._enemyFormations = value;
      }
    }

    [DataMemberAttribute(Index = 39)]
    public Dictionary<string, EnemySkill> EnemySkills
    {
      get
      {
        return _enemySkills;
      }
      set
      {
        __isset.enemySkills = true;
        this._enemySkills = value;
      }
    }

    /// <summary>
    /// Field 483 has the highest ID, so Write sends it last, just before the stop marker.
    /// </summary>
    [DataMemberAttribute(Index = 483)]
    public Dictionary<string, InboxCampaignOffer> InboxCampaignOffers
    {
      get
      {
        return _inboxCampaignOffers;
      }
      set
      {
        __isset.inboxCampaignOffers = true;
        this._inboxCampaignOffers = value;
      }
    }

    [DataMemberAttribute(Index = 68)]
    public Dictionary<string, GemOffer> GemOffers
    {
      get
      {
        return _gemOffers;
      }
      set
      {
        __isset.gemOffers = true;
        this._gemOffers = value;
      }
    }

    [DataMemberAttribute(Index = 69)]
    public Dictionary<string, GemPassOffer> GemPassOffers
    {
      get
      {
        return _gemPassOffers;
      }
      set
      {
        __isset.gemPassOffers = true;
        this._gemPassOffers = value;
      }
    }

    /// <summary>
    /// Field 70 is the third map of lists, after fields 21 and 36, and follows the same nested read
    /// and write pattern.
    /// </summary>
    [DataMemberAttribute(Index = 70)]
    public Dictionary<string, List<StoreInventoryItem>> StoreInventories
    {
      get
      {
        return _storeInventories;
      }
      set
      {
        __isset.storeInventories = true;
        this._storeInventories = value;
      }
    }


    /// <summary>
    /// One flag per optional field, raised by the setters. Because this is a public struct field, a
    /// caller can clear a flag in place (for example bucket.__isset.board = false) to drop that
    /// field from Write and ToString without nulling the value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool conflictingTestBucketIds;
      public bool overridesString;
      public bool skipValidation;
      public bool settings;
      public bool board;
      public bool affinityRelationships;
      public bool storeProducts;
      public bool vendorProducts;
      public bool gachaOffers;
      public bool mainMenuBanners;
      public bool adminGiftMessages;
      public bool socialLinks;
      public bool popupMessages;
      public bool popupMessageSettings;
      public bool mainMenuStoreLinks;
      public bool cardOffers;
      public bool tutorialStates;
      public bool iapProducts;
      public bool enemies;
      public bool worlds;
      public bool quests;
      public bool dungeonQuests;
      public bool missions;
      public bool enemyFormations;
      public bool enemySkills;
      public bool inboxCampaignOffers;
      public bool gemOffers;
      public bool gemPassOffers;
      public bool storeInventories;
    }

    /// <summary>
    /// Leaves all optional fields null or false with their flags down, and the required fields at
    /// null and 0, ready for Read to fill.
    /// </summary>
    public TestBucket() {
    }

    /// <summary>
    /// Sets only the two required fields, which carry no flags. All optional fields stay unset and
    /// are left out of Write until they are assigned.
    /// </summary>
    public TestBucket(string testBucketId, int priority) : this() {
      this.TestBucketId = testBucketId;
      this.Priority = priority;
    }

    /// <summary>
    /// Reads one struct from iprot, which must be positioned at its start. Fields may arrive in any
    /// order. Each field is matched by ID and must also carry the expected wire type, or it is
    /// skipped. A field seen twice replaces the earlier value. Optional fields missing from the
    /// stream keep the value and flag the instance already had, so reading into a reused instance
    /// can keep older data.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // The two required fields have no __isset entries, so these locals are the only record that
      // each one came from this stream.
      bool isset_testBucketId = false;
      bool isset_priority = false;
      TField field;
      // Must be paired with ReadStructEnd below; the protocol tracks nesting through these begin
      // and end calls.
      iprot.ReadStructBegin();
      // Loops until the protocol reports a Stop field, which is the end marker Write places after
      // the last field.
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Cases follow the numeric field tags, not declaration order; for example, a map arriving
        // under ID 72 fills MainMenuBanners.
        switch (field.ID)
        {
          case 1:
            // Both type and ID are checked. If field 1 arrives as, say, an I32, it is skipped,
            // isset_testBucketId stays false, and the method throws at the end.
            if (field.Type == TType.String) {
              TestBucketId = iprot.ReadString();
              isset_testBucketId = true;
            } else { 
              // Skip consumes the whole value of the given type, nested containers included, so
              // the next ReadFieldBegin starts at the next field.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Priority = iprot.ReadI32();
              isset_priority = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Set) {
              {
                // The new set is assigned through the property, raising its flag, before any
                // element is read. An empty set on the wire therefore still yields a flagged,
                // non-null, empty set.
                ConflictingTestBucketIds = new THashSet<string>();
                // Only Count is taken from the set header; each element is then read as a string.
                TSet _set73 = iprot.ReadSetBegin();
                // Exactly Count strings are consumed from the stream. Identical strings collapse
                // into one member, so the final set can be smaller than Count.
                for( int _i74 = 0; _i74 < _set73.Count; ++_i74)
                {
                  string _elem75 = null;
                  _elem75 = iprot.ReadString();
                  ConflictingTestBucketIds.Add(_elem75);
                }
                // Closes the set so the protocol state matches the ReadSetBegin above.
                iprot.ReadSetEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              // Fields 4 and 5 raise their flags through the setters, and being optional they need
              // no local tracking.
              OverridesString = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Bool) {
              SkipValidation = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Struct) {
              // A fresh Settings is created and reads itself from the same protocol, consuming its
              // fields through its own stop marker. Control then returns here, positioned just
              // after it.
              Settings = new Settings();
              Settings.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Struct) {
              Board = new Board();
              Board.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.Map) {
              {
                // The map is rebuilt from scratch, so a second field 21 in the stream replaces the
                // first rather than merging with it.
                AffinityRelationships = new Dictionary<AffinityID, List<AffinityRelationship>>();
                TMap _map8 = iprot.ReadMapBegin();
                for( int _i9 = 0; _i9 < _map8.Count; ++_i9)
                {
                  AffinityID _key10;
                  List<AffinityRelationship> _val11;
                  // Each key arrives as a 32-bit integer and is cast to AffinityID; Write performs
                  // the reverse cast to int.
                  _key10 = (AffinityID)iprot.ReadI32();
                  {
                    // Each map value is itself a list whose header gives its element count. Every
                    // element is a struct read in place, and the list is closed before the next
                    // key is read.
                    _val11 = new List<AffinityRelationship>();
                    TList _list12 = iprot.ReadListBegin();
                    for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
                    {
                      AffinityRelationship _elem14 = null;
                      _elem14 = new AffinityRelationship();
                      _elem14.Read(iprot);
                      _val11.Add(_elem14);
                    }
                    iprot.ReadListEnd();
                  }
                  // The indexer is used rather than Add, so a key repeated within one map keeps
                  // the last list instead of throwing.
                  AffinityRelationships[_key10] = _val11;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 100:
            if (field.Type == TType.Map) {
              {
                // Same pattern as the other string-keyed maps below: read a string key, then a
                // struct that reads itself, and store it by indexer so a repeated key keeps the
                // last value.
                StoreProducts = new Dictionary<string, StoreProduct>();
                TMap _map15 = iprot.ReadMapBegin();
                for( int _i16 = 0; _i16 < _map15.Count; ++_i16)
                {
                  string _key17;
                  StoreProduct _val18;
                  _key17 = iprot.ReadString();
                  _val18 = new StoreProduct();
                  _val18.Read(iprot);
                  StoreProducts[_key17] = _val18;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 110:
            if (field.Type == TType.Map) {
              {
                VendorProducts = new Dictionary<string, VendorProduct>();
                TMap _map19 = iprot.ReadMapBegin();
                for( int _i20 = 0; _i20 < _map19.Count; ++_i20)
                {
                  string _key21;
                  VendorProduct _val22;
                  _key21 = iprot.ReadString();
                  _val22 = new VendorProduct();
                  _val22.Read(iprot);
                  VendorProducts[_key21] = _val22;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 200:
            if (field.Type == TType.Map) {
              {
                GachaOffers = new Dictionary<string, GachaOffer>();
                TMap _map25 = iprot.ReadMapBegin();
                for( int _i26 = 0; _i26 < _map25.Count; ++_i26)
                {
                  string _key27;
                  GachaOffer _val28;
                  _key27 = iprot.ReadString();
                  _val28 = new GachaOffer();
                  _val28.Read(iprot);
                  GachaOffers[_key27] = _val28;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 72:
            if (field.Type == TType.Map) {
              {
                MainMenuBanners = new Dictionary<string, MainMenuBanner>();
                TMap _map29 = iprot.ReadMapBegin();
                for( int _i30 = 0; _i30 < _map29.Count; ++_i30)
                {
                  string _key31;
                  MainMenuBanner _val32;
                  _key31 = iprot.ReadString();
                  _val32 = new MainMenuBanner();
                  _val32.Read(iprot);
                  MainMenuBanners[_key31] = _val32;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 120:
            if (field.Type == TType.List) {
              {
                // The list is rebuilt from scratch and elements are appended in stream order, so
                // Write later sends them back in the same sequence.
                AdminGiftMessages = new List<AdminGiftMessage>();
                TList _list37 = iprot.ReadListBegin();
                for( int _i38 = 0; _i38 < _list37.Count; ++_i38)
                {
                  AdminGiftMessage _elem39 = null;
                  _elem39 = new AdminGiftMessage();
                  _elem39.Read(iprot);
                  AdminGiftMessages.Add(_elem39);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 140:
            if (field.Type == TType.Map) {
              {
                SocialLinks = new Dictionary<string, SocialLink>();
                TMap _map40 = iprot.ReadMapBegin();
                for( int _i41 = 0; _i41 < _map40.Count; ++_i41)
                {
                  string _key42;
                  SocialLink _val43;
                  _key42 = iprot.ReadString();
                  _val43 = new SocialLink();
                  _val43.Read(iprot);
                  SocialLinks[_key42] = _val43;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 290:
            if (field.Type == TType.Map) {
              {
                PopupMessages = new Dictionary<string, PopupMessage>();
                TMap _map44 = iprot.ReadMapBegin();
                for( int _i45 = 0; _i45 < _map44.Count; ++_i45)
                {
                  string _key46;
                  PopupMessage _val47;
                  _key46 = iprot.ReadString();
                  _val47 = new PopupMessage();
                  _val47.Read(iprot);
                  PopupMessages[_key46] = _val47;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 291:
            if (field.Type == TType.Struct) {
              // Field 291 is a single struct, read the same way as Settings and Board.
              PopupMessageSettings = new PopupMessageSettings();
              PopupMessageSettings.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 60:
            if (field.Type == TType.Map) {
              {
                MainMenuStoreLinks = new Dictionary<string, MainMenuStoreLink>();
                TMap _map48 = iprot.ReadMapBegin();
                for( int _i49 = 0; _i49 < _map48.Count; ++_i49)
                {
                  string _key50;
                  MainMenuStoreLink _val51;
                  _key50 = iprot.ReadString();
                  _val51 = new MainMenuStoreLink();
                  _val51.Read(iprot);
                  MainMenuStoreLinks[_key50] = _val51;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 64:
            if (field.Type == TType.Map) {
              {
                CardOffers = new Dictionary<string, CardOffer>();
                TMap _map52 = iprot.ReadMapBegin();
                for( int _i53 = 0; _i53 < _map52.Count; ++_i53)
                {
                  string _key54;
                  CardOffer _val55;
                  _key54 = iprot.ReadString();
                  _val55 = new CardOffer();
                  _val55.Read(iprot);
                  CardOffers[_key54] = _val55;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 180:
            if (field.Type == TType.Map) {
              {
                TutorialStates = new Dictionary<string, TutorialState>();
                TMap _map56 = iprot.ReadMapBegin();
                for( int _i57 = 0; _i57 < _map56.Count; ++_i57)
                {
                  string _key58;
                  TutorialState _val59;
                  _key58 = iprot.ReadString();
                  _val59 = new TutorialState();
                  _val59.Read(iprot);
                  TutorialStates[_key58] = _val59;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 102:
            if (field.Type == TType.Map) {
              {
                IapProducts = new Dictionary<string, IAPProduct>();
                TMap _map60 = iprot.ReadMapBegin();
                for( int _i61 = 0; _i61 < _map60.Count; ++_i61)
                {
                  string _key62;
                  IAPProduct _val63;
                  _key62 = iprot.ReadString();
                  _val63 = new IAPProduct();
                  _val63.Read(iprot);
                  IapProducts[_key62] = _val63;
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
                Enemies = new Dictionary<string, Enemy>();
                TMap _map64 = iprot.ReadMapBegin();
                for( int _i65 = 0; _i65 < _map64.Count; ++_i65)
                {
                  string _key66;
                  Enemy _val67;
                  _key66 = iprot.ReadString();
                  _val67 = new Enemy();
                  _val67.Read(iprot);
                  Enemies[_key66] = _val67;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.Map) {
              {
                Worlds = new Dictionary<string, World>();
                TMap _map68 = iprot.ReadMapBegin();
                for( int _i69 = 0; _i69 < _map68.Count; ++_i69)
                {
                  string _key70;
                  World _val71;
                  _key70 = iprot.ReadString();
                  _val71 = new World();
                  _val71.Read(iprot);
                  Worlds[_key70] = _val71;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.Map) {
              {
                Quests = new Dictionary<string, Quest>();
                TMap _map76 = iprot.ReadMapBegin();
                for( int _i77 = 0; _i77 < _map76.Count; ++_i77)
                {
                  string _key78;
                  Quest _val79;
                  _key78 = iprot.ReadString();
                  _val79 = new Quest();
                  _val79.Read(iprot);
                  Quests[_key78] = _val79;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == TType.Map) {
              {
                DungeonQuests = new Dictionary<string, DungeonQuest>();
                TMap _map80 = iprot.ReadMapBegin();
                for( int _i81 = 0; _i81 < _map80.Count; ++_i81)
                {
                  string _key82;
                  DungeonQuest _val83;
                  _key82 = iprot.ReadString();
                  _val83 = new DungeonQuest();
                  _val83.Read(iprot);
                  DungeonQuests[_key82] = _val83;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 34:
            if (field.Type == TType.Map) {
              {
                Missions = new Dictionary<string, Mission>();
                TMap _map84 = iprot.ReadMapBegin();
                for( int _i85 = 0; _i85 < _map84.Count; ++_i85)
                {
                  string _key86;
                  Mission _val87;
                  _key86 = iprot.ReadString();
                  _val87 = new Mission();
                  _val87.Read(iprot);
                  Missions[_key86] = _val87;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 36:
            if (field.Type == TType.Map) {
              {
                // Same nested shape as field 21, but with string keys.
                EnemyFormations = new Dictionary<string, List<EnemyFormation>>();
                TMap _map88 = iprot.ReadMapBegin();
                for( int _i89 = 0; _i89 < _map88.Count; ++_i89)
                {
                  string _key90;
                  List<EnemyFormation> _val91;
                  _key90 = iprot.ReadString();
                  {
                    _val91 = new List<EnemyFormation>();
                    TList _list92 = iprot.ReadListBegin();
                    for( int _i93 = 0; _i93 < _list92.Count; ++_i93)
                    {
                      EnemyFormation _elem94 = null;
                      _elem94 = new EnemyFormation();
                      _elem94.Read(iprot);
                      _val91.Add(_elem94);
                    }
                    iprot.ReadListEnd();
                  }
                  EnemyFormations[_key90] = _val91;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 39:
            if (field.Type == TType.Map) {
              {
                EnemySkills = new Dictionary<string, EnemySkill>();
                TMap _map100 = iprot.ReadMapBegin();
                for( int _i101 = 0; _i101 < _map100.Count; ++_i101)
                {
                  string _key102;
                  EnemySkill _val103;
                  _key102 = iprot.ReadString();
                  _val103 = new EnemySkill();
                  _val103.Read(iprot);
                  EnemySkills[_key102] = _val103;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 483:
            if (field.Type == TType.Map) {
              {
                InboxCampaignOffers = new Dictionary<string, InboxCampaignOffer>();
                TMap _map104 = iprot.ReadMapBegin();
                for( int _i105 = 0; _i105 < _map104.Count; ++_i105)
                {
                  string _key106;
                  InboxCampaignOffer _val107;
                  _key106 = iprot.ReadString();
                  _val107 = new InboxCampaignOffer();
                  _val107.Read(iprot);
                  InboxCampaignOffers[_key106] = _val107;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 68:
            if (field.Type == TType.Map) {
              {
                GemOffers = new Dictionary<string, GemOffer>();
                TMap _map112 = iprot.ReadMapBegin();
                for( int _i113 = 0; _i113 < _map112.Count; ++_i113)
                {
                  string _key114;
                  GemOffer _val115;
                  _key114 = iprot.ReadString();
                  _val115 = new GemOffer();
                  _val115.Read(iprot);
                  GemOffers[_key114] = _val115;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 69:
            if (field.Type == TType.Map) {
              {
                GemPassOffers = new Dictionary<string, GemPassOffer>();
                TMap _map116 = iprot.ReadMapBegin();
                for( int _i117 = 0; _i117 < _map116.Count; ++_i117)
                {
                  string _key118;
                  GemPassOffer _val119;
                  _key118 = iprot.ReadString();
                  _val119 = new GemPassOffer();
                  _val119.Read(iprot);
                  GemPassOffers[_key118] = _val119;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 70:
            if (field.Type == TType.Map) {
              {
                // The last map of lists. Each value list is fully read and closed before the entry
                // is stored.
                StoreInventories = new Dictionary<string, List<StoreInventoryItem>>();
                TMap _map120 = iprot.ReadMapBegin();
                for( int _i121 = 0; _i121 < _map120.Count; ++_i121)
                {
                  string _key122;
                  List<StoreInventoryItem> _val123;
                  _key122 = iprot.ReadString();
                  {
                    _val123 = new List<StoreInventoryItem>();
                    TList _list124 = iprot.ReadListBegin();
                    for( int _i125 = 0; _i125 < _list124.Count; ++_i125)
                    {
                      StoreInventoryItem _elem126 = null;
                      _elem126 = new StoreInventoryItem();
                      _elem126.Read(iprot);
                      _val123.Add(_elem126);
                    }
                    iprot.ReadListEnd();
                  }
                  StoreInventories[_key122] = _val123;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so streams carrying fields this class doesn't know still
          // read. Such fields are dropped and won't appear on a later Write.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes each field, whether it was handled by a case or skipped; the Stop field breaks
        // out of the loop before reaching this call.
        iprot.ReadFieldEnd();
      }
      // The struct end is consumed before the required-field checks. If a check throws, the whole
      // struct has already been read and the properties already hold what arrived.
      iprot.ReadStructEnd();
      // A missing required field raises INVALID_DATA even though the rest of the instance is
      // already populated. A field sent with the wrong type counts as missing.
      if (!isset_testBucketId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_priority)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the struct to oprot. The two required fields are always written. Each optional field
    /// follows only if its flag is up and its value is non-null, in ascending ID order (1, 2, 3, 4,
    /// 5, 11, 12, 21, 30 and on up to 483). The stop marker that Read looks for comes last.
    /// </summary>
    public void Write(TProtocol oprot) {
      // The struct name goes to the protocol; whether it appears in the output depends on the
      // protocol.
      TStruct struc = new TStruct("TestBucket");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field; Name, Type and ID are overwritten before each
      // WriteFieldBegin.
      TField field    = new TField();
      field.Name  = "testBucketId";
      field.Type  = TType.String;
      field.ID    = 1;
      oprot.WriteFieldBegin(field);
        // This is a required field, so it is written with no flag test.
        oprot.WriteString(TestBucketId);
      oprot.WriteFieldEnd();
      field.Name  = "priority";
      field.Type  = TType.I32;
      field.ID    = 2;
      oprot.WriteFieldBegin(field);
        oprot.WriteI32(Priority);
      oprot.WriteFieldEnd();
      // Both tests are needed. The flag alone would let through a null assigned via the setter,
      // and a caller who clears the flag can suppress a non-null value.
      if (ConflictingTestBucketIds != null && __isset.conflictingTestBucketIds) {
        field.Name  = "conflictingTestBucketIds";
        field.Type  = TType.Set;
        field.ID    = 3;
        oprot.WriteFieldBegin(field);
          {
            // The header takes its count from the live set, and the loop below then writes exactly
            // that many strings, so the set must not change while it is being written.
            oprot.WriteSetBegin(new TSet(TType.String, ConflictingTestBucketIds.Count));
            foreach (string _iter127 in ConflictingTestBucketIds)
            {
              oprot.WriteString(_iter127);
            }
            oprot.WriteSetEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (OverridesString != null && __isset.overridesString) {
        field.Name  = "overridesString";
        field.Type  = TType.String;
        field.ID    = 4;
        oprot.WriteFieldBegin(field);
          oprot.WriteString(OverridesString);
        oprot.WriteFieldEnd();
      }
      // Only the flag is tested, so an explicitly assigned false is still written.
      if (__isset.skipValidation) {
        field.Name  = "skipValidation";
        field.Type  = TType.Bool;
        field.ID    = 5;
        oprot.WriteFieldBegin(field);
          oprot.WriteBool(SkipValidation);
        oprot.WriteFieldEnd();
      }
      // The nested struct writes its own fields and stop marker between WriteFieldBegin and
      // WriteFieldEnd.
      if (Settings != null && __isset.settings) {
        field.Name  = "settings";
        field.Type  = TType.Struct;
        field.ID    = 11;
        oprot.WriteFieldBegin(field);
          Settings.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Board != null && __isset.board) {
        field.Name  = "board";
        field.Type  = TType.Struct;
        field.ID    = 12;
        oprot.WriteFieldBegin(field);
          Board.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (AffinityRelationships != null && __isset.affinityRelationships) {
        field.Name  = "affinityRelationships";
        field.Type  = TType.Map;
        field.ID    = 21;
        oprot.WriteFieldBegin(field);
          {
            // The map header declares I32 keys, List values and the entry count. Each key is
            // followed at once by its list header and elements, mirroring the nested loop in Read.
            oprot.WriteMapBegin(new TMap(TType.I32, TType.List, AffinityRelationships.Count));
            // Entries go out in the dictionary's enumeration order. Read stores by key, so it does
            // not depend on that order.
            foreach (AffinityID _iter128 in AffinityRelationships.Keys)
            {
              oprot.WriteI32((int)_iter128);
              {
                // Every value list in the map must be non-null, since its Count is read here.
                oprot.WriteListBegin(new TList(TType.Struct, AffinityRelationships[_iter128].Count));
                foreach (AffinityRelationship _iter129 in AffinityRelationships[_iter128])
                {
                  _iter129.Write(oprot);
                }
                oprot.WriteListEnd();
              }
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      // Each string-keyed struct map writes key then value for every entry. Every value must be
      // non-null, because its Write is called directly.
      if (Enemies != null && __isset.enemies) {
        field.Name  = "enemies";
        field.Type  = TType.Map;
        field.ID    = 30;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Enemies.Count));
            foreach (string _iter130 in Enemies.Keys)
            {
              oprot.WriteString(_iter130);
              Enemies[_iter130].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (Worlds != null && __isset.worlds) {
        field.Name  = "worlds";
        field.Type  = TType.Map;
        field.ID    = 31;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Worlds.Count));
            foreach (string _iter131 in Worlds.Keys)
            {
              oprot.WriteString(_iter131);
              Worlds[_iter131].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (Quests != null && __isset.quests) {
        field.Name  = "quests";
        field.Type  = TType.Map;
        field.ID    = 32;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Quests.Count));
            foreach (string _iter132 in Quests.Keys)
            {
              oprot.WriteString(_iter132);
              Quests[_iter132].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (DungeonQuests != null && __isset.dungeonQuests) {
        field.Name  = "dungeonQuests";
        field.Type  = TType.Map;
        field.ID    = 33;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, DungeonQuests.Count));
            foreach (string _iter133 in DungeonQuests.Keys)
            {
              oprot.WriteString(_iter133);
              DungeonQuests[_iter133].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (Missions != null && __isset.missions) {
        field.Name  = "missions";
        field.Type  = TType.Map;
        field.ID    = 34;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Missions.Count));
            foreach (string _iter134 in Missions.Keys)
            {
              oprot.WriteString(_iter134);
              Missions[_iter134].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (EnemyFormations != null && __isset.enemyFormations) {
        field.Name  = "enemyFormations";
        field.Type  = TType.Map;
        field.ID    = 36;
        oprot.WriteFieldBegin(field);
          {
            // The header declares List values. Each entry writes its key, then a list header with
            // that list's count, then its formations.
            oprot.WriteMapBegin(new TMap(TType.String, TType.List, EnemyFormations.Count));
            foreach (string _iter135 in EnemyFormations.Keys)
            {
              oprot.WriteString(_iter135);
              {
                oprot.WriteListBegin(new TList(TType.Struct, EnemyFormations[_iter135].Count));
                foreach (EnemyFormation _iter136 in EnemyFormations[_iter135])
                {
                  _iter136.Write(oprot);
                }
                oprot.WriteListEnd();
              }
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (EnemySkills != null && __isset.enemySkills) {
        field.Name  = "enemySkills";
        field.Type  = TType.Map;
        field.ID    = 39;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, EnemySkills.Count));
            foreach (string _iter137 in EnemySkills.Keys)
            {
              oprot.WriteString(_iter137);
              EnemySkills[_iter137].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (MainMenuStoreLinks != null && __isset.mainMenuStoreLinks) {
        field.Name  = "mainMenuStoreLinks";
        field.Type  = TType.Map;
        field.ID    = 60;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, MainMenuStoreLinks.Count));
            foreach (string _iter138 in MainMenuStoreLinks.Keys)
            {
              oprot.WriteString(_iter138);
              MainMenuStoreLinks[_iter138].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (CardOffers != null && __isset.cardOffers) {
        field.Name  = "cardOffers";
        field.Type  = TType.Map;
        field.ID    = 64;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, CardOffers.Count));
            foreach (string _iter139 in CardOffers.Keys)
            {
              oprot.WriteString(_iter139);
              CardOffers[_iter139].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (GemOffers != null && __isset.gemOffers) {
        field.Name  = "gemOffers";
        field.Type  = TType.Map;
        field.ID    = 68;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, GemOffers.Count));
            foreach (string _iter140 in GemOffers.Keys)
            {
              oprot.WriteString(_iter140);
              GemOffers[_iter140].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (GemPassOffers != null && __isset.gemPassOffers) {
        field.Name  = "gemPassOffers";
        field.Type  = TType.Map;
        field.ID    = 69;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, GemPassOffers.Count));
            foreach (string _iter141 in GemPassOffers.Keys)
            {
              oprot.WriteString(_iter141);
              GemPassOffers[_iter141].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (StoreInventories != null && __isset.storeInventories) {
        field.Name  = "storeInventories";
        field.Type  = TType.Map;
        field.ID    = 70;
        oprot.WriteFieldBegin(field);
          {
            // Same nesting as field 36. Each inventory list must be non-null, because its Count
            // and elements are read here.
            oprot.WriteMapBegin(new TMap(TType.String, TType.List, StoreInventories.Count));
            foreach (string _iter142 in StoreInventories.Keys)
            {
              oprot.WriteString(_iter142);
              {
                oprot.WriteListBegin(new TList(TType.Struct, StoreInventories[_iter142].Count));
                foreach (StoreInventoryItem _iter143 in StoreInventories[_iter142])
                {
                  _iter143.Write(oprot);
                }
                oprot.WriteListEnd();
              }
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      // Because ID 72 follows 70, MainMenuBanners is written here even though it is declared near
      // the top; Read accepts it in any position.
      if (MainMenuBanners != null && __isset.mainMenuBanners) {
        field.Name  = "mainMenuBanners";
        field.Type  = TType.Map;
        field.ID    = 72;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, MainMenuBanners.Count));
            foreach (string _iter144 in MainMenuBanners.Keys)
            {
              oprot.WriteString(_iter144);
              MainMenuBanners[_iter144].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (StoreProducts != null && __isset.storeProducts) {
        field.Name  = "storeProducts";
        field.Type  = TType.Map;
        field.ID    = 100;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, StoreProducts.Count));
            foreach (string _iter145 in StoreProducts.Keys)
            {
              oprot.WriteString(_iter145);
              StoreProducts[_iter145].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (IapProducts != null && __isset.iapProducts) {
        field.Name  = "iapProducts";
        field.Type  = TType.Map;
        field.ID    = 102;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, IapProducts.Count));
            foreach (string _iter146 in IapProducts.Keys)
            {
              oprot.WriteString(_iter146);
              IapProducts[_iter146].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (VendorProducts != null && __isset.vendorProducts) {
        field.Name  = "vendorProducts";
        field.Type  = TType.Map;
        field.ID    = 110;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, VendorProducts.Count));
            foreach (string _iter147 in VendorProducts.Keys)
            {
              oprot.WriteString(_iter147);
              VendorProducts[_iter147].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      // The only top-level list. Its elements are written in list order, and Read appends them
      // back in that order.
      if (AdminGiftMessages != null && __isset.adminGiftMessages) {
        field.Name  = "adminGiftMessages";
        field.Type  = TType.List;
        field.ID    = 120;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteListBegin(new TList(TType.Struct, AdminGiftMessages.Count));
            foreach (AdminGiftMessage _iter148 in AdminGiftMessages)
            {
              _iter148.Write(oprot);
            }
            oprot.WriteListEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (SocialLinks != null && __isset.socialLinks) {
        field.Name  = "socialLinks";
        field.Type  = TType.Map;
        field.ID    = 140;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, SocialLinks.Count));
            foreach (string _iter149 in SocialLinks.Keys)
            {
              oprot.WriteString(_iter149);
              SocialLinks[_iter149].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (TutorialStates != null && __isset.tutorialStates) {
        field.Name  = "tutorialStates";
        field.Type  = TType.Map;
        field.ID    = 180;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, TutorialStates.Count));
            foreach (string _iter150 in TutorialStates.Keys)
            {
              oprot.WriteString(_iter150);
              TutorialStates[_iter150].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (GachaOffers != null && __isset.gachaOffers) {
        field.Name  = "gachaOffers";
        field.Type  = TType.Map;
        field.ID    = 200;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, GachaOffers.Count));
            foreach (string _iter151 in GachaOffers.Keys)
            {
              oprot.WriteString(_iter151);
              GachaOffers[_iter151].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      if (PopupMessages != null && __isset.popupMessages) {
        field.Name  = "popupMessages";
        field.Type  = TType.Map;
        field.ID    = 290;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, PopupMessages.Count));
            foreach (string _iter152 in PopupMessages.Keys)
            {
              oprot.WriteString(_iter152);
              PopupMessages[_iter152].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      // A single nested struct at ID 291, written just after the map at 290.
      if (PopupMessageSettings != null && __isset.popupMessageSettings) {
        field.Name  = "popupMessageSettings";
        field.Type  = TType.Struct;
        field.ID    = 291;
        oprot.WriteFieldBegin(field);
          PopupMessageSettings.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The highest ID, 483, is written last before the stop marker.
      if (InboxCampaignOffers != null && __isset.inboxCampaignOffers) {
        field.Name  = "inboxCampaignOffers";
        field.Type  = TType.Map;
        field.ID    = 483;
        oprot.WriteFieldBegin(field);
          {
            oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, InboxCampaignOffers.Count));
            foreach (string _iter153 in InboxCampaignOffers.Keys)
            {
              oprot.WriteString(_iter153);
              InboxCampaignOffers[_iter153].Write(oprot);
            }
            oprot.WriteMapEnd();
          }
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the field sequence. Read's loop on the other side breaks only when it
      // sees this marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line description. The required fields always appear, then each optional field
    /// under the same flag-and-null test Write uses, but in declaration order rather than ID order.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("TestBucket(");
      __sb.Append(", TestBucketId: ");
      // A null TestBucketId appends nothing, because StringBuilder.Append treats a null string as
      // empty.
      __sb.Append(TestBucketId);
      __sb.Append(", Priority: ");
      __sb.Append(Priority);
      if (ConflictingTestBucketIds != null && __isset.conflictingTestBucketIds) {
        __sb.Append(", ConflictingTestBucketIds: ");
        __sb.Append(ConflictingTestBucketIds);
      }
      if (OverridesString != null && __isset.overridesString) {
        __sb.Append(", OverridesString: ");
        __sb.Append(OverridesString);
      }
      // The same flag-only test as in Write, so an explicitly assigned false is printed.
      if (__isset.skipValidation) {
        __sb.Append(", SkipValidation: ");
        __sb.Append(SkipValidation);
      }
      if (Settings != null && __isset.settings) {
        __sb.Append(", Settings: ");
        // Nested structs are printed through their own ToString.
        __sb.Append(Settings== null ? "<null>" : Settings.ToString());
      }
      if (Board != null && __isset.board) {
        __sb.Append(", Board: ");
        __sb.Append(Board== null ? "<null>" : Board.ToString());
      }
      if (AffinityRelationships != null && __isset.affinityRelationships) {
        __sb.Append(", AffinityRelationships: ");
        // Collections are appended through Append(object), which calls their ToString. For
        // Dictionary and List that returns the type name, so the entries of these fields are not
        // listed.
        __sb.Append(AffinityRelationships);
      }
      if (StoreProducts != null && __isset.storeProducts) {
        __sb.Append(", StoreProducts: ");
        __sb.Append(StoreProducts);
      }
      if (VendorProducts != null && __isset.vendorProducts) {
        __sb.Append(", VendorProducts: ");
        __sb.Append(VendorProducts);
      }
      if (GachaOffers != null && __isset.gachaOffers) {
        __sb.Append(", GachaOffers: ");
        __sb.Append(GachaOffers);
      }
      if (MainMenuBanners != null && __isset.mainMenuBanners) {
        __sb.Append(", MainMenuBanners: ");
        __sb.Append(MainMenuBanners);
      }
      if (AdminGiftMessages != null && __isset.adminGiftMessages) {
        __sb.Append(", AdminGiftMessages: ");
        __sb.Append(AdminGiftMessages);
      }
      if (SocialLinks != null && __isset.socialLinks) {
        __sb.Append(", SocialLinks: ");
        __sb.Append(SocialLinks);
      }
      if (PopupMessages != null && __isset.popupMessages) {
        __sb.Append(", PopupMessages: ");
        __sb.Append(PopupMessages);
      }
      if (PopupMessageSettings != null && __isset.popupMessageSettings) {
        __sb.Append(", PopupMessageSettings: ");
        __sb.Append(PopupMessageSettings== null ? "<null>" : PopupMessageSettings.ToString());
      }
      if (MainMenuStoreLinks != null && __isset.mainMenuStoreLinks) {
        __sb.Append(", MainMenuStoreLinks: ");
        __sb.Append(MainMenuStoreLinks);
      }
      if (CardOffers != null && __isset.cardOffers) {
        __sb.Append(", CardOffers: ");
        __sb.Append(CardOffers);
      }
      if (TutorialStates != null && __isset.tutorialStates) {
        __sb.Append(", TutorialStates: ");
        __sb.Append(TutorialStates);
      }
      if (IapProducts != null && __isset.iapProducts) {
        __sb.Append(", IapProducts: ");
        __sb.Append(IapProducts);
      }
      if (Enemies != null && __isset.enemies) {
        __sb.Append(", Enemies: ");
        __sb.Append(Enemies);
      }
      if (Worlds != null && __isset.worlds) {
        __sb.Append(", Worlds: ");
        __sb.Append(Worlds);
      }
      if (Quests != null && __isset.quests) {
        __sb.Append(", Quests: ");
        __sb.Append(Quests);
      }
      if (DungeonQuests != null && __isset.dungeonQuests) {
        __sb.Append(", DungeonQuests: ");
        __sb.Append(DungeonQuests);
      }
      if (Missions != null && __isset.missions) {
        __sb.Append(", Missions: ");
        __sb.Append(Missions);
      }
      if (EnemyFormations != null && __isset.enemyFormations) {
        __sb.Append(", EnemyFormations: ");
        __sb.Append(EnemyFormations);
      }
      if (EnemySkills != null && __isset.enemySkills) {
        __sb.Append(", EnemySkills: ");
        __sb.Append(EnemySkills);
      }
      if (InboxCampaignOffers != null && __isset.inboxCampaignOffers) {
        __sb.Append(", InboxCampaignOffers: ");
        __sb.Append(InboxCampaignOffers);
      }
      if (GemOffers != null && __isset.gemOffers) {
        __sb.Append(", GemOffers: ");
        __sb.Append(GemOffers);
      }
      if (GemPassOffers != null && __isset.gemPassOffers) {
        __sb.Append(", GemPassOffers: ");
        __sb.Append(GemPassOffers);
      }
      if (StoreInventories != null && __isset.storeInventories) {
        __sb.Append(", StoreInventories: ");
        __sb.Append(StoreInventories);
      }
      // The closing parenthesis ends the text. For example, new TestBucket("b1", 5).ToString()
      // gives "TestBucket(, TestBucketId: b1, Priority: 5)", because no optional flag is raised.
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
