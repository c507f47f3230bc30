/*
 * Holds the configuration record for one ally mission and converts it to and from a Thrift
 * TProtocol stream. Nineteen members are required: the full constructor sets them, Read throws if
 * any is missing or arrives with the wrong wire type, and Write always emits them. The other eight
 * members are optional and live in private backing fields. Their setters raise a matching flag in
 * __isset, and Write and ToString include an optional member only when that flag is raised and,
 * for reference types, the value is non-null. Read accepts fields in any order and skips unknown
 * IDs, while Write emits fields in ascending ID order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Implements the Thrift TBase contract through Read and Write. Because the class is marked
  /// [Serializable], .NET runtime serialization copies the backing fields and the __isset flags
  /// together.
  /// </summary>
  [Serializable]
  public class AllyMission : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing fields exist only for the eight optional members, so their setters can record
    /// presence in __isset. Required members use auto-properties because Read tracks them with
    /// local flags instead.
    /// </summary>
    private string _localizedDisplay;
    private string _localizedDescriptionDisplay;
    private int _unlockVipLevel;
    private int _hideVipLevel;
    private List<TemplatePrefetch> _totemTemplatePrefetch;
    private string _assetId;
    private List<string> _templateIds;
    private List<TemplatePrefetch> _templatePrefetch;
    /// <summary>
    /// Holds the presence flags for the optional members. Each flag becomes true the first time its
    /// setter runs, even for null or 0, and nothing in this class sets one back to false. The
    /// struct is public, so a caller can clear a flag to drop a member from Write and ToString
    /// without changing its value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool localizedDisplay;
      public bool localizedDescriptionDisplay;
      public bool unlockVipLevel;
      public bool hideVipLevel;
      public bool totemTemplatePrefetch;
      public bool assetId;
      public bool templateIds;
      public bool templatePrefetch;
    }

    /// <summary>
    /// Leaves every member at null or 0 and every __isset flag false. A caller must still set all
    /// required members before Write, which dereferences Display, DescriptionDisplay and the four
    /// required lists.
    /// </summary>
    public AllyMission() {
    }

    /// <summary>
    /// Sets only the nineteen required members, through their auto-properties; the optional members
    /// stay unset and Write omits them until they are assigned. Lists and LocalizedString objects
    /// are stored by reference, so later changes made by the caller show through here.
    /// </summary>
    public AllyMission(string allyMissionId, LocalizedString display, int displayOrder, LocalizedString descriptionDisplay, List<string> lootTableIds, List<int> lootTableSpins, string costCurrencyId, int costCurrencyAmount, int allyHonorPoints, int guildHonorPoints, double missionDurationSeconds, double cooldownDurationSeconds, List<string> eventIds, DORTATIA.Config.EventPhases eventPhases, int showRank, int unlockRank, int hideRank, string totemAssetId, List<string> totemTemplateIds) : this() {
      this.AllyMissionId = allyMissionId;
      this.Display = display;
      this.DisplayOrder = displayOrder;
      this.DescriptionDisplay = descriptionDisplay;
      this.LootTableIds = lootTableIds;
      this.LootTableSpins = lootTableSpins;
      this.CostCurrencyId = costCurrencyId;
      this.CostCurrencyAmount = costCurrencyAmount;
      this.AllyHonorPoints = allyHonorPoints;
      this.GuildHonorPoints = guildHonorPoints;
      this.MissionDurationSeconds = missionDurationSeconds;
      this.CooldownDurationSeconds = cooldownDurationSeconds;
      this.EventIds = eventIds;
      this.EventPhases = eventPhases;
      this.ShowRank = showRank;
      this.UnlockRank = unlockRank;
      this.HideRank = hideRank;
      this.TotemAssetId = totemAssetId;
      this.TotemTemplateIds = totemTemplateIds;
    }

    /// <summary>
    /// Each Index value matches the Thrift field ID used by Read and Write, not the declaration
    /// order. For example, Display is 4 and DisplayOrder is 3.
    /// </summary>
    [DataMember(Index = 1)]
    public string AllyMissionId { get; set; }

    [DataMember(Index = 2)]
    public string LocalizedDisplay
    {
      get {
        return _localizedDisplay;
      }
      set {
        // Any assignment marks the member present, including null. Write still omits a null value
        // because it also tests for null, whereas an assigned 0 for an optional int is written.
        __isset.localizedDisplay = true;
        this._localizedDisplay = value;
      }
    }

    [DataMember(Index = 4)]
    public LocalizedString Display { get; set; }

    [DataMember(Index = 3)]
    public int DisplayOrder { get; set; }

    [DataMember(Index = 10)]
    public string LocalizedDescriptionDisplay
    {
      get {
        return _localizedDescriptionDisplay;
      }
      set {
        __isset.localizedDescriptionDisplay = true;
        this._localizedDescriptionDisplay = value;
      }
    }

    /// <summary>
    /// Required struct field 17. Read builds a fresh LocalizedString, and Write calls its Write
    /// directly, so a null value makes Write throw.
    /// </summary>
    [DataMember(Index = 17)]
    public LocalizedString DescriptionDisplay { get; set; }

    /// <summary>
    /// Required string list, field 11. Neither Read nor Write compares its length with
    /// LootTableSpins, so the two lists may differ in length as far as this class is concerned.
    /// </summary>
    [DataMember(Index = 11)]
    public List<string> LootTableIds { get; set; }

    /// <summary>
    /// Required I32 list, field 12. Its elements are written in list order and read back in the
    /// same order.
    /// </summary>
    [DataMember(Index = 12)]
    public List<int> LootTableSpins { get; set; }

    [DataMember(Index = 13)]
    public string CostCurrencyId { get; set; }

    [DataMember(Index = 14)]
    public int CostCurrencyAmount { get; set; }

    [DataMember(Index = 15)]
    public int AllyHonorPoints { get; set; }

    [DataMember(Index = 16)]
    public int GuildHonorPoints { get; set; }

    /// <summary>
    /// Fields 20 and 21 travel as Thrift doubles with no range check, so negative or NaN values
    /// round-trip unchanged.
    /// </summary>
    [DataMember(Index = 20)]
    public double MissionDurationSeconds { get; set; }

    [DataMember(Index = 21)]
    public double CooldownDurationSeconds { get; set; }

    [DataMember(Index = 30)]
    public List<string> EventIds { get; set; }

    /// <summary>
    /// Required field 31, sent as its underlying int. Read casts whatever I32 arrives, so a number
    /// with no named enum member is kept as that number.
    /// </summary>
    [DataMember(Index = 31)]
    public EventPhases EventPhases { get; set; }

    [DataMember(Index = 32)]
    public int ShowRank { get; set; }

    [DataMember(Index = 33)]
    public int UnlockRank { get; set; }

    [DataMember(Index = 34)]
    public int HideRank { get; set; }

    /// <summary>
    /// Optional int field 35 has no null state. Before assignment it reads 0 and is omitted; after
    /// any assignment, including 0, it is written. Example: new AllyMission() followed by
    /// UnlockVipLevel = 0 emits field 35 with value 0.
    /// </summary>
    [DataMember(Index = 35)]
    public int UnlockVipLevel
    {
      get {
        return _unlockVipLevel;
      }
      set {
        __isset.unlockVipLevel = true;
        this._unlockVipLevel = value;
      }
    }

    [DataMember(Index = 36)]
    public int HideVipLevel
    {
      get {
        return _hideVipLevel;
      }
      set {
        __isset.hideVipLevel = true;
        this._hideVipLevel = value;
      }
    }

    /// <summary>
    /// Fields 50 and 51 are required. Unlike the optional AssetId and TemplateIds (fields 60 and
    /// 61), they must be present for Read to succeed.
    /// </summary>
    [DataMember(Index = 50)]
    public string TotemAssetId { get; set; }

    [DataMember(Index = 51)]
    public List<string> TotemTemplateIds { get; set; }

    /// <summary>
    /// Optional list of nested TemplatePrefetch structs, field 52. Each element reads and writes
    /// itself through its own Read and Write.
    /// </summary>
    [DataMember(Index = 52)]
    public List<TemplatePrefetch> TotemTemplatePrefetch {
      get {
        return _totemTemplatePrefetch;
      }
      set {
        __isset.totemTemplatePrefetch = true;
        this._totemTemplatePrefetch = value;
      }
    }

    [DataMember(Index = 60)]
    public string AssetId
    {
      get {
        return _assetId;
      }
      set {
        __isset.assetId = true;
        this._assetId = value;
      }
    }

    [DataMember(Index = 61)]
    public List<string> TemplateIds {
      get {
        return _templateIds;
      }
      set {
        __isset.templateIds = true;
        this._templateIds = value;
      }
    }

    [DataMember(Index = 62)]
    public List<TemplatePrefetch> TemplatePrefetch {
      get {
        return _templatePrefetch;
      }
      set {
        __isset.templatePrefetch = true;
        this._templatePrefetch = value;
      }
    }

    /// <summary>
    /// Fills this instance from the next struct on iprot. Each known ID is accepted only with its
    /// expected wire type; anything else is skipped. Only fields that arrive overwrite existing
    /// values, and __isset flags are never cleared, so a reused instance can keep optional members
    /// from earlier data. After the struct ends, Read throws TProtocolException INVALID_DATA if any
    /// required field was never read.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Local presence flags cover only the required fields, because those auto-properties have no
      // __isset entries. The flags are checked after ReadStructEnd.
      bool isset_allyMissionId = false;
      bool isset_display = false;
      bool isset_displayOrder = false;
      bool isset_descriptionDisplay = false;
      bool isset_lootTableIds = false;
      bool isset_lootTableSpins = false;
      bool isset_costCurrencyId = false;
      bool isset_costCurrencyAmount = false;
      bool isset_allyHonorPoints = false;
      bool isset_guildHonorPoints = false;
      bool isset_missionDurationSeconds = false;
      bool isset_cooldownDurationSeconds = false;
      bool isset_eventIds = false;
      bool isset_eventPhases = false;
      bool isset_showRank = false;
      bool isset_unlockRank = false;
      bool isset_hideRank = false;
      bool isset_totemAssetId = false;
      bool isset_totemTemplateIds = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // A Stop marker ends the field list. A struct with no other fields falls straight through
        // to the required-field checks and throws.
        if (field.Type == TType.Stop) { 
          break;
        }
        // Cases match the ID found in the stream, not the source order, so case 4 can come before
        // case 3.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              AllyMissionId = iprot.ReadString();
              isset_allyMissionId = true;
            } else { 
              // A known ID with the wrong wire type is skipped as if it were unknown, and its
              // presence flag stays false. Example: field 1 sent as I32 leaves isset_allyMissionId
              // false, so Read throws later.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              // Optional fields are assigned through their properties, and each setter raises the
              // matching __isset flag, so no local flag is needed.
              LocalizedDisplay = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              // Each occurrence creates a new LocalizedString, so a repeated field 4 replaces the
              // earlier value rather than merging with it.
              Display = new LocalizedString();
              Display.Read(iprot);
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
              isset_displayOrder = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              LocalizedDescriptionDisplay = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.Struct) {
              DescriptionDisplay = new LocalizedString();
              DescriptionDisplay.Read(iprot);
              isset_descriptionDisplay = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                // Each arrival of field 11 replaces the list rather than adding to it. A list
                // header with count 0 still counts as present and yields an empty list.
                LootTableIds = new List<string>();
                TList _list412 = iprot.ReadListBegin();
                // The loop runs for the count in the list header. Elements are read as strings
                // without checking the element type declared in that header.
                for( int _i413 = 0; _i413 < _list412.Count; ++_i413)
                {
                  string _elem414;
                  _elem414 = iprot.ReadString();
                  LootTableIds.Add(_elem414);
                }
                // ReadListEnd must follow the last element so that protocols which frame lists
                // stay aligned before ReadFieldEnd.
                iprot.ReadListEnd();
              }
              isset_lootTableIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.List) {
              {
                LootTableSpins = new List<int>();
                TList _list415 = iprot.ReadListBegin();
                for( int _i416 = 0; _i416 < _list415.Count; ++_i416)
                {
                  int _elem417;
                  _elem417 = iprot.ReadI32();
                  LootTableSpins.Add(_elem417);
                }
                iprot.ReadListEnd();
              }
              isset_lootTableSpins = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String) {
              CostCurrencyId = iprot.ReadString();
              isset_costCurrencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              CostCurrencyAmount = iprot.ReadI32();
              isset_costCurrencyAmount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I32) {
              AllyHonorPoints = iprot.ReadI32();
              isset_allyHonorPoints = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I32) {
              GuildHonorPoints = iprot.ReadI32();
              isset_guildHonorPoints = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.Double) {
              MissionDurationSeconds = iprot.ReadDouble();
              isset_missionDurationSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.Double) {
              CooldownDurationSeconds = iprot.ReadDouble();
              isset_cooldownDurationSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.List) {
              {
                EventIds = new List<string>();
                TList _list424 = iprot.ReadListBegin();
                for( int _i425 = 0; _i425 < _list424.Count; ++_i425)
                {
                  string _elem426;
                  _elem426 = iprot.ReadString();
                  EventIds.Add(_elem426);
                }
                iprot.ReadListEnd();
              }
              isset_eventIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.I32) {
              // The raw I32 is cast to EventPhases without validation, so undefined numbers are
              // kept unchanged.
              EventPhases = (EventPhases)iprot.ReadI32();
              isset_eventPhases = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.I32) {
              ShowRank = iprot.ReadI32();
              isset_showRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == TType.I32) {
              UnlockRank = iprot.ReadI32();
              isset_unlockRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 34:
            if (field.Type == TType.I32) {
              HideRank = iprot.ReadI32();
              isset_hideRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 35:
            if (field.Type == TType.I32) {
              UnlockVipLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 36:
            if (field.Type == TType.I32) {
              HideVipLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == TType.String) {
              TotemAssetId = iprot.ReadString();
              isset_totemAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 51:
            if (field.Type == TType.List) {
              {
                TotemTemplateIds = new List<string>();
                TList _list434 = iprot.ReadListBegin();
                for( int _i435 = 0; _i435 < _list434.Count; ++_i435)
                {
                  string _elem436;
                  _elem436 = iprot.ReadString();
                  TotemTemplateIds.Add(_elem436);
                }
                iprot.ReadListEnd();
              }
              isset_totemTemplateIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 52:
            if (field.Type == TType.List) {
              {
                TotemTemplatePrefetch = new List<TemplatePrefetch>();
                TList _list446 = iprot.ReadListBegin();
                for( int _i447 = 0; _i447 < _list446.Count; ++_i447)
                {
                  TemplatePrefetch _elem448;
                  // Each element is a fresh TemplatePrefetch that reads its whole nested struct
                  // from iprot before the loop moves on.
                  _elem448 = new TemplatePrefetch();
                  _elem448.Read(iprot);
                  TotemTemplatePrefetch.Add(_elem448);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 60:
            if (field.Type == TType.String) {
              AssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 61:
            if (field.Type == TType.List) {
              {
                TemplateIds = new List<string>();
                TList _list458 = iprot.ReadListBegin();
                for( int _i459 = 0; _i459 < _list458.Count; ++_i459)
                {
                  string _elem460;
                  _elem460 = iprot.ReadString();
                  TemplateIds.Add(_elem460);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 62:
            if (field.Type == TType.List) {
              {
                TemplatePrefetch = new List<TemplatePrefetch>();
                TList _list470 = iprot.ReadListBegin();
                for( int _i471 = 0; _i471 < _list470.Count; ++_i471)
                {
                  TemplatePrefetch _elem472;
                  _elem472 = new TemplatePrefetch();
                  _elem472.Read(iprot);
                  TemplatePrefetch.Add(_elem472);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped whole, including nested structs and lists, so input with
          // extra fields still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The checks run in field order, and the first missing required field throws. Members read
      // before that point stay assigned, so the instance is left partly filled.
      if (!isset_allyMissionId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayOrder)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_descriptionDisplay)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_lootTableIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_lootTableSpins)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_costCurrencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_costCurrencyAmount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_allyHonorPoints)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_guildHonorPoints)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_missionDurationSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_cooldownDurationSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventPhases)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_showRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_unlockRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_hideRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_totemAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_totemTemplateIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Serializes this instance as the struct AllyMission, in ascending field ID order. Required
    /// members are written without checks. Display, DescriptionDisplay, LootTableIds,
    /// LootTableSpins, EventIds and TotemTemplateIds must therefore be non-null, or Write throws
    /// part-way, after some fields are already on oprot.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AllyMission");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every header. Name, Type and ID are all reassigned before each
      // WriteFieldBegin, so no value carries over from the previous field.
      TField field = new TField();
      field.Name = "allyMissionId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AllyMissionId);
      oprot.WriteFieldEnd();
      // An optional reference member is written only when its value is non-null and its flag is
      // raised; either condition alone leaves field 2 out.
      if (LocalizedDisplay != null && __isset.localizedDisplay) {
        field.Name = "localizedDisplay";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedDisplay);
        oprot.WriteFieldEnd();
      }
      // Field 3 is written before field 4 to keep ascending ID order, even though the properties
      // are declared the other way round.
      field.Name = "displayOrder";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DisplayOrder);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Display.Write(oprot);
      oprot.WriteFieldEnd();
      if (LocalizedDescriptionDisplay != null && __isset.localizedDescriptionDisplay) {
        field.Name = "localizedDescriptionDisplay";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedDescriptionDisplay);
        oprot.WriteFieldEnd();
      }
      field.Name = "lootTableIds";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        // The list header takes its count before iteration starts. The list must not change during
        // the loop, because foreach over a List<T> throws if the list is modified.
        oprot.WriteListBegin(new TList(TType.String, LootTableIds.Count));
        foreach (string _iter481 in LootTableIds)
        {
          oprot.WriteString(_iter481);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "lootTableSpins";
      field.Type = TType.List;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, LootTableSpins.Count));
        foreach (int _iter482 in LootTableSpins)
        {
          oprot.WriteI32(_iter482);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "costCurrencyId";
      field.Type = TType.String;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(CostCurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "costCurrencyAmount";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CostCurrencyAmount);
      oprot.WriteFieldEnd();
      field.Name = "allyHonorPoints";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(AllyHonorPoints);
      oprot.WriteFieldEnd();
      field.Name = "guildHonorPoints";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GuildHonorPoints);
      oprot.WriteFieldEnd();
      field.Name = "descriptionDisplay";
      field.Type = TType.Struct;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      DescriptionDisplay.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "missionDurationSeconds";
      field.Type = TType.Double;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(MissionDurationSeconds);
      oprot.WriteFieldEnd();
      field.Name = "cooldownDurationSeconds";
      field.Type = TType.Double;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(CooldownDurationSeconds);
      oprot.WriteFieldEnd();
      field.Name = "eventIds";
      field.Type = TType.List;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, EventIds.Count));
        foreach (string _iter483 in EventIds)
        {
          oprot.WriteString(_iter483);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "eventPhases";
      field.Type = TType.I32;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      // EventPhases is written as its int value, matching the cast in Read.
      oprot.WriteI32((int)EventPhases);
      oprot.WriteFieldEnd();
      field.Name = "showRank";
      field.Type = TType.I32;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ShowRank);
      oprot.WriteFieldEnd();
      field.Name = "unlockRank";
      field.Type = TType.I32;
      field.ID = 33;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(UnlockRank);
      oprot.WriteFieldEnd();
      field.Name = "hideRank";
      field.Type = TType.I32;
      field.ID = 34;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(HideRank);
      oprot.WriteFieldEnd();
      // Optional ints depend only on their flag, since an int cannot be null.
      if (__isset.unlockVipLevel) {
        field.Name = "unlockVipLevel";
        field.Type = TType.I32;
        field.ID = 35;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UnlockVipLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.hideVipLevel) {
        field.Name = "hideVipLevel";
        field.Type = TType.I32;
        field.ID = 36;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HideVipLevel);
        oprot.WriteFieldEnd();
      }
      field.Name = "totemAssetId";
      field.Type = TType.String;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TotemAssetId);
      oprot.WriteFieldEnd();
      field.Name = "totemTemplateIds";
      field.Type = TType.List;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, TotemTemplateIds.Count));
        foreach (string _iter484 in TotemTemplateIds)
        {
          oprot.WriteString(_iter484);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // The list header uses TType.Struct with the current count, and each element then writes its
      // own nested struct.
      if (TotemTemplatePrefetch != null && __isset.totemTemplatePrefetch) {
        field.Name = "totemTemplatePrefetch";
        field.Type = TType.List;
        field.ID = 52;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TotemTemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter485 in TotemTemplatePrefetch)
          {
            _iter485.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (AssetId != null && __isset.assetId) {
        field.Name = "assetId";
        field.Type = TType.String;
        field.ID = 60;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AssetId);
        oprot.WriteFieldEnd();
      }
      if (TemplateIds != null && __isset.templateIds) {
        field.Name = "templateIds";
        field.Type = TType.List;
        field.ID = 61;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, TemplateIds.Count));
          foreach (string _iter486 in TemplateIds)
          {
            oprot.WriteString(_iter486);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        field.Name = "templatePrefetch";
        field.Type = TType.List;
        field.ID = 62;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter487 in TemplatePrefetch)
          {
            _iter487.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The Stop marker closes the field list; Read relies on it to leave its loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line description using the same presence rules as Write: required members
    /// always appear, and optional ones appear only when flagged and non-null.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AllyMission(");
      __sb.Append(", AllyMissionId: ");
      __sb.Append(AllyMissionId);
      if (LocalizedDisplay != null && __isset.localizedDisplay) {
        __sb.Append(", LocalizedDisplay: ");
        __sb.Append(LocalizedDisplay);
      }
      __sb.Append(", Display: ");
      // Only the LocalizedString members get an explicit <null> marker. Null strings and lists
      // append nothing, because StringBuilder.Append treats a null argument as empty.
      __sb.Append(Display== null ? "<null>" : Display.ToString());
      __sb.Append(", DisplayOrder: ");
      __sb.Append(DisplayOrder);
      if (LocalizedDescriptionDisplay != null && __isset.localizedDescriptionDisplay) {
        __sb.Append(", LocalizedDescriptionDisplay: ");
        __sb.Append(LocalizedDescriptionDisplay);
      }
      __sb.Append(", DescriptionDisplay: ");
      __sb.Append(DescriptionDisplay== null ? "<null>" : DescriptionDisplay.ToString());
      __sb.Append(", LootTableIds: ");
      // Lists pass through Append(object), which calls List<T>.ToString, so the text names the
      // list type rather than its elements.
      __sb.Append(LootTableIds);
      __sb.Append(", LootTableSpins: ");
      __sb.Append(LootTableSpins);
      __sb.Append(", CostCurrencyId: ");
      __sb.Append(CostCurrencyId);
      __sb.Append(", CostCurrencyAmount: ");
      __sb.Append(CostCurrencyAmount);
      __sb.Append(", AllyHonorPoints: ");
      __sb.Append(AllyHonorPoints);
      __sb.Append(", GuildHonorPoints: ");
      __sb.Append(GuildHonorPoints);
      __sb.Append(", MissionDurationSeconds: ");
      __sb.Append(MissionDurationSeconds);
      __sb.Append(", CooldownDurationSeconds: ");
      __sb.Append(CooldownDurationSeconds);
      __sb.Append(", EventIds: ");
      __sb.Append(EventIds);
      __sb.Append(", EventPhases: ");
      __sb.Append(EventPhases);
      __sb.Append(", ShowRank: ");
      __sb.Append(ShowRank);
      __sb.Append(", UnlockRank: ");
      __sb.Append(UnlockRank);
      __sb.Append(", HideRank: ");
      __sb.Append(HideRank);
      // The VIP levels appear only when their flag is set, so an unassigned 0 is not shown.
      if (__isset.unlockVipLevel) {
        __sb.Append(", UnlockVipLevel: ");
        __sb.Append(UnlockVipLevel);
      }
      if (__isset.hideVipLevel) {
        __sb.Append(", HideVipLevel: ");
        __sb.Append(HideVipLevel);
      }
      // TotemAssetId and TotemTemplateIds are required, so they are printed unconditionally, even
      // when null.
      __sb.Append(", TotemAssetId: ");
      __sb.Append(TotemAssetId);
      __sb.Append(", TotemTemplateIds: ");
      __sb.Append(TotemTemplateIds);
      if (TotemTemplatePrefetch != null && __isset.totemTemplatePrefetch) {
        __sb.Append(", TotemTemplatePrefetch: ");
        __sb.Append(TotemTemplatePrefetch);
      }
      if (AssetId != null && __isset.assetId) {
        __sb.Append(", AssetId: ");
        __sb.Append(AssetId);
      }
      if (TemplateIds != null && __isset.templateIds) {
        __sb.Append(", TemplateIds: ");
        __sb.Append(TemplateIds);
      }
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        __sb.Append(", TemplatePrefetch: ");
        __sb.Append(TemplatePrefetch);
      }
      // The closing parenthesis is appended however many optional members appeared.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
