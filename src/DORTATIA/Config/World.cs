/*
 * Holds one world's configuration record and converts it to and from a Thrift protocol stream.
 * Read takes incoming fields in any order, stores each by its numeric ID, and throws INVALID_DATA
 * after the struct ends if any of the twelve required fields was missing or arrived with the wrong
 * wire type. Write always emits the twelve required fields. It emits the four optional ones only
 * when their flag in __isset is set and, for strings and lists, the value is non-null. ToString
 * uses the same test for optional fields. The optional properties' setters are what raise those
 * flags, so assigning through the properties is how a value is marked present.
 */
#pragma warning disable 0169, 0219, 1591

namespace DORTATIA.Config {
  /// <summary>
  /// World config data definition
  /// One world may contain multiple events
  /// </summary>
  [global::System.Serializable]
  public class World :
    ISituationProvider,
    global::Thrift.Protocol.TAbstractBase,
    global::Thrift.Protocol.TBase
  {
    /// <summary>
    /// Only the four optional properties have explicit backing fields, because their setters must
    /// also raise a flag in __isset.
    /// </summary>
    private string _localizedDisplay;
    private int _unlockVipLevel;
    private int _hideVipLevel;
    private global::System.Collections.Generic.List<global::DORTATIA.Config.TemplatePrefetch> _totemTemplatePrefetch;

    /// <summary>
    /// One presence flag per optional field. Required fields have no flag here; Read tracks them
    /// with locals instead. Nothing in this class ever clears a flag once it is set.
    /// </summary>
    [global::System.Serializable]
    public struct Isset {
      public bool localizedDisplay;
      public bool unlockVipLevel;
      public bool hideVipLevel;
      public bool totemTemplatePrefetch;
    }

    /// <summary>
    /// Leaves every __isset flag false and every reference property null. Read then fills an
    /// instance like this in place.
    /// </summary>
    public World() {
    }

    /// <summary>
    /// Sets only the twelve required values. The optional fields 10, 23, 24 and 52 keep their flags
    /// false, so Write omits them until their setters are called. Lists are stored as the
    /// references passed in.
    /// </summary>
    public World(string worldId, global::DORTATIA.Config.LocalizedString display, int displayOrder, global::System.Collections.Generic.List<string> eventIds, global::DORTATIA.Config.EventPhases eventPhases, int showRank, int unlockRank, int hideRank, string totemAssetId, global::System.Collections.Generic.List<string> totemTemplateIds, global::System.Collections.Generic.List<string> situationIds, global::System.Collections.Generic.List<string> displayCurrencyIds) : this() {
      this.WorldId = worldId;
      this.Display = display;
      this.DisplayOrder = displayOrder;
      this.EventIds = eventIds;
      this.EventPhases = eventPhases;
      this.ShowRank = showRank;
      this.UnlockRank = unlockRank;
      this.HideRank = hideRank;
      this.TotemAssetId = totemAssetId;
      this.TotemTemplateIds = totemTemplateIds;
      this.SituationIds = situationIds;
      this.DisplayCurrencyIds = displayCurrencyIds;
    }

    /// <summary>
    /// Returns the SituationIds list itself, not a copy. It is null if the list was never assigned
    /// or read, and callers see any later changes to it.
    /// </summary>
    public global::System.Collections.Generic.IEnumerable<string> GetAttackerSituationIds() {
        return SituationIds;
    }

    /// <summary>
    /// Returns a new empty set on every call and does not look at SituationIds, so this side of the
    /// provider never yields any ids.
    /// </summary>
    public global::System.Collections.Generic.IEnumerable<string> GetDefenderSituationIds() {
        return new global::System.Collections.Generic.HashSet<string>();
    }

    /// <summary>
    /// Each Index value matches the Thrift field ID that Read switches on and Write emits for the
    /// same property.
    /// </summary>
    [DataMember(Index = 1)]
    public string WorldId { get; set; }

    /// <summary>
    /// Optional field 10. The setter raises the flag even when the value is null. Write and
    /// ToString also require a non-null value, so assigning null keeps the field out of the output
    /// even though its flag is true.
    /// </summary>
    [DataMember(Index = 10)]
    public string LocalizedDisplay {
      get {
        return _localizedDisplay;
      }
      set {
        __isset.localizedDisplay = true;
        this._localizedDisplay = value;
      }
    }

    /// <summary>
    /// Required struct field 14. Write calls Display.Write directly, so Display must be non-null
    /// before an instance is written.
    /// </summary>
    [DataMember(Index = 14)]
    public global::DORTATIA.Config.LocalizedString Display { get; set; }

    [DataMember(Index = 11)]
    public int DisplayOrder { get; set; }

    [DataMember(Index = 12)]
    public global::System.Collections.Generic.List<string> EventIds { get; set; }

    /// <summary>
    /// Read takes this field as a raw I32 and casts it to the enum. Nothing checks that the number
    /// names a defined member.
    /// </summary>
    [DataMember(Index = 13)]
    public global::DORTATIA.Config.EventPhases EventPhases { get; set; }

    [DataMember(Index = 20)]
    public int ShowRank { get; set; }

    [DataMember(Index = 21)]
    public int UnlockRank { get; set; }

    [DataMember(Index = 22)]
    public int HideRank { get; set; }

    /// <summary>
    /// The flag separates "never set" from zero. A fresh instance omits field 23 from Write.
    /// Assigning 0 raises the flag, and Write then emits field 23 with the value 0.
    /// </summary>
    [DataMember(Index = 23)]
    public int UnlockVipLevel {
      get {
        return _unlockVipLevel;
      }
      set {
        __isset.unlockVipLevel = true;
        this._unlockVipLevel = value;
      }
    }

    [DataMember(Index = 24)]
    public int HideVipLevel {
      get {
        return _hideVipLevel;
      }
      set {
        __isset.hideVipLevel = true;
        this._hideVipLevel = value;
      }
    }

    [DataMember(Index = 50)]
    public string TotemAssetId { get; set; }

    [DataMember(Index = 51)]
    public global::System.Collections.Generic.List<string> TotemTemplateIds { get; set; }

    /// <summary>
    /// Optional list of structs. Read creates and reads each element itself, and Write calls each
    /// element's Write, so elements must be non-null when written.
    /// </summary>
    [DataMember(Index = 52)]
    public global::System.Collections.Generic.List<global::DORTATIA.Config.TemplatePrefetch> TotemTemplatePrefetch {
      get {
        return _totemTemplatePrefetch;
      }
      set {
        __isset.totemTemplatePrefetch = true;
        this._totemTemplatePrefetch = value;
      }
    }

    [DataMember(Index = 60)]
    public global::System.Collections.Generic.List<string> SituationIds { get; set; }

    [DataMember(Index = 61)]
    public global::System.Collections.Generic.List<string> DisplayCurrencyIds { get; set; }

    /// <summary>
    /// Public mutable struct field. The setters change it in place through the field. Copying it
    /// into a local gives an independent copy, and changes to that copy do not reach this instance.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Loops over fields until the Stop marker and dispatches on field ID. Each matching field is
    /// checked against its expected wire type. Required fields are validated only after
    /// ReadStructEnd, so the whole struct is consumed even when validation then fails.
    /// </summary>
    public void Read(global::Thrift.Protocol.TProtocol iprot) {
      global::Thrift.Protocol.TField field;
      iprot.ReadStructBegin();
      // Local presence flags for the twelve required fields. They start false on each call, so a
      // reused instance must supply every required field again in each stream.
      bool isset_worldId = false;
      bool isset_display = false;
      bool isset_displayOrder = false;
      bool isset_eventIds = false;
      bool isset_eventPhases = false;
      bool isset_showRank = false;
      bool isset_unlockRank = false;
      bool isset_hideRank = false;
      bool isset_totemAssetId = false;
      bool isset_totemTemplateIds = false;
      bool isset_situationIds = false;
      bool isset_displayCurrencyIds = false;
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // Stop has no ID or payload, so the loop breaks before ReadFieldEnd.
        if (field.Type == global::Thrift.Protocol.TType.Stop) { 
          break;
        }
        // If an ID appears twice, the later value replaces the earlier one. For list fields, the
        // second occurrence builds a new list rather than appending to the first.
        switch (field.ID)
        {
          case 1:
            if (field.Type == global::Thrift.Protocol.TType.String) {
              WorldId = iprot.ReadString();
              isset_worldId = true;
            } else { 
              // A required field with the wrong wire type is skipped, and its local flag stays
              // false. For example, worldId sent as I32 is skipped here, and the check after the
              // loop throws INVALID_DATA.
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == global::Thrift.Protocol.TType.String) {
              // Optional field, so there is no local flag. The property setter records that it
              // arrived.
              LocalizedDisplay = iprot.ReadString();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == global::Thrift.Protocol.TType.Struct) {
              // A new LocalizedString is created on every read, so no earlier Display object is
              // reused or mutated.
              Display = new global::DORTATIA.Config.LocalizedString();
              Display.Read(iprot);
              isset_display = true;
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              DisplayOrder = iprot.ReadI32();
              isset_displayOrder = true;
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == global::Thrift.Protocol.TType.List) {
              {
                // The element count comes from the list header. Each element is read as a string
                // without comparing it to the element type in that header.
                EventIds = new global::System.Collections.Generic.List<string>();
                global::Thrift.Protocol.TList _list9 = iprot.ReadListBegin();
                for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
                {
                  string _elem11;
                  _elem11 = iprot.ReadString();
                  EventIds.Add(_elem11);
                }
                iprot.ReadListEnd();
              }
              isset_eventIds = true;
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              EventPhases = (global::DORTATIA.Config.EventPhases)iprot.ReadI32();
              isset_eventPhases = true;
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              ShowRank = iprot.ReadI32();
              isset_showRank = true;
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              UnlockRank = iprot.ReadI32();
              isset_unlockRank = true;
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              HideRank = iprot.ReadI32();
              isset_hideRank = true;
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              // Optional ints are tracked only through the setter's __isset flag. A missing field
              // leaves that flag as it was before this call.
              UnlockVipLevel = iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == global::Thrift.Protocol.TType.I32) {
              HideVipLevel = iprot.ReadI32();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == global::Thrift.Protocol.TType.String) {
              TotemAssetId = iprot.ReadString();
              isset_totemAssetId = true;
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 51:
            if (field.Type == global::Thrift.Protocol.TType.List) {
              {
                TotemTemplateIds = new global::System.Collections.Generic.List<string>();
                global::Thrift.Protocol.TList _list12 = iprot.ReadListBegin();
                for( int _i13 = 0; _i13 < _list12.Count; ++_i13)
                {
                  string _elem14;
                  _elem14 = iprot.ReadString();
                  TotemTemplateIds.Add(_elem14);
                }
                iprot.ReadListEnd();
              }
              isset_totemTemplateIds = true;
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 52:
            if (field.Type == global::Thrift.Protocol.TType.List) {
              {
                // Each element is a fresh TemplatePrefetch that consumes its own struct from the
                // stream before being added.
                TotemTemplatePrefetch = new global::System.Collections.Generic.List<global::DORTATIA.Config.TemplatePrefetch>();
                global::Thrift.Protocol.TList _list15 = iprot.ReadListBegin();
                for( int _i16 = 0; _i16 < _list15.Count; ++_i16)
                {
                  global::DORTATIA.Config.TemplatePrefetch _elem17;
                  _elem17 = new global::DORTATIA.Config.TemplatePrefetch();
                  _elem17.Read(iprot);
                  TotemTemplatePrefetch.Add(_elem17);
                }
                iprot.ReadListEnd();
              }
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 60:
            if (field.Type == global::Thrift.Protocol.TType.List) {
              {
                SituationIds = new global::System.Collections.Generic.List<string>();
                global::Thrift.Protocol.TList _list18 = iprot.ReadListBegin();
                for( int _i19 = 0; _i19 < _list18.Count; ++_i19)
                {
                  string _elem20;
                  _elem20 = iprot.ReadString();
                  SituationIds.Add(_elem20);
                }
                iprot.ReadListEnd();
              }
              isset_situationIds = true;
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 61:
            if (field.Type == global::Thrift.Protocol.TType.List) {
              {
                DisplayCurrencyIds = new global::System.Collections.Generic.List<string>();
                global::Thrift.Protocol.TList _list21 = iprot.ReadListBegin();
                for( int _i22 = 0; _i22 < _list21.Count; ++_i22)
                {
                  string _elem23;
                  _elem23 = iprot.ReadString();
                  DisplayCurrencyIds.Add(_elem23);
                }
                iprot.ReadListEnd();
              }
              isset_displayCurrencyIds = true;
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped by their wire type. For example, a field with ID 15 is
            // passed over without changing any property.
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Each check throws the same INVALID_DATA exception. Which field was missing is not
      // reported, and the first missing one in this order stops the checks.
      if (!isset_worldId)
        throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_displayOrder)
        throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_eventIds)
        throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_eventPhases)
        throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_showRank)
        throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_unlockRank)
        throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_hideRank)
        throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_totemAssetId)
        throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_totemTemplateIds)
        throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_situationIds)
        throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_displayCurrencyIds)
        throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes fields in ascending ID order: 1, 10, 11 through 14, 20 through 24, 50 through 52, 60
    /// and 61. A Stop marker follows them. Required fields are written without presence checks.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("World");
      oprot.WriteStructBegin(struc);
      // A single TField is reused. Its name, type and ID are overwritten before every
      // WriteFieldBegin.
      global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
      field.Name = "worldId";
      field.Type = global::Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(WorldId);
      oprot.WriteFieldEnd();
      // Field 10 is written only when it is both flagged and non-null. With either condition
      // false, it is left out entirely.
      if (LocalizedDisplay != null && __isset.localizedDisplay) {
        field.Name = "localizedDisplay";
        field.Type = global::Thrift.Protocol.TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedDisplay);
        oprot.WriteFieldEnd();
      }
      field.Name = "displayOrder";
      field.Type = global::Thrift.Protocol.TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DisplayOrder);
      oprot.WriteFieldEnd();
      field.Name = "eventIds";
      field.Type = global::Thrift.Protocol.TType.List;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      {
        // The list header takes its count from EventIds.Count, so EventIds must be non-null here.
        // The count must also equal the number of strings that follow.
        oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.String, EventIds.Count));
        foreach (string _iter24 in EventIds)
        {
          oprot.WriteString(_iter24);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "eventPhases";
      field.Type = global::Thrift.Protocol.TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)EventPhases);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = global::Thrift.Protocol.TType.Struct;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      Display.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "showRank";
      field.Type = global::Thrift.Protocol.TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ShowRank);
      oprot.WriteFieldEnd();
      field.Name = "unlockRank";
      field.Type = global::Thrift.Protocol.TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(UnlockRank);
      oprot.WriteFieldEnd();
      field.Name = "hideRank";
      field.Type = global::Thrift.Protocol.TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(HideRank);
      oprot.WriteFieldEnd();
      // Int fields carry no null check, so only the flag decides. A flagged value of 0 is written.
      if (__isset.unlockVipLevel) {
        field.Name = "unlockVipLevel";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UnlockVipLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.hideVipLevel) {
        field.Name = "hideVipLevel";
        field.Type = global::Thrift.Protocol.TType.I32;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HideVipLevel);
        oprot.WriteFieldEnd();
      }
      field.Name = "totemAssetId";
      field.Type = global::Thrift.Protocol.TType.String;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TotemAssetId);
      oprot.WriteFieldEnd();
      field.Name = "totemTemplateIds";
      field.Type = global::Thrift.Protocol.TType.List;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      {
        // TotemTemplateIds must be non-null before writing, because its Count fills the header.
        oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.String, TotemTemplateIds.Count));
        foreach (string _iter25 in TotemTemplateIds)
        {
          oprot.WriteString(_iter25);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // Both the flag and a non-null list are required. Each TemplatePrefetch element writes its
      // own struct inside the list.
      if (TotemTemplatePrefetch != null && __isset.totemTemplatePrefetch) {
        field.Name = "totemTemplatePrefetch";
        field.Type = global::Thrift.Protocol.TType.List;
        field.ID = 52;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.Struct, TotemTemplatePrefetch.Count));
          foreach (global::DORTATIA.Config.TemplatePrefetch _iter26 in TotemTemplatePrefetch)
          {
            _iter26.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "situationIds";
      field.Type = global::Thrift.Protocol.TType.List;
      field.ID = 60;
      oprot.WriteFieldBegin(field);
      {
        // SituationIds and DisplayCurrencyIds are read for their Count in the same way, so both
        // must be assigned before Write is called.
        oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.String, SituationIds.Count));
        foreach (string _iter27 in SituationIds)
        {
          oprot.WriteString(_iter27);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "displayCurrencyIds";
      field.Type = global::Thrift.Protocol.TType.List;
      field.ID = 61;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new global::Thrift.Protocol.TList(global::Thrift.Protocol.TType.String, DisplayCurrencyIds.Count));
        foreach (string _iter28 in DisplayCurrencyIds)
        {
          oprot.WriteString(_iter28);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // This is the Stop marker that ends the field loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Follows Write's field order and its presence tests. Required values are appended
    /// unconditionally, and optional ones only when Write would emit them.
    /// </summary>
    public override string ToString() {
      global::System.Text.StringBuilder __sb = new global::System.Text.StringBuilder("World(");
      __sb.Append(", WorldId: ");
      __sb.Append(WorldId);
      if (LocalizedDisplay != null && __isset.localizedDisplay) {
        __sb.Append(", LocalizedDisplay: ");
        __sb.Append(LocalizedDisplay);
      }
      __sb.Append(", Display: ");
      // Only Display is replaced with "<null>" when null. The other reference values are appended
      // as they are.
      __sb.Append(Display== null ? "<null>" : Display.ToString());
      __sb.Append(", DisplayOrder: ");
      __sb.Append(DisplayOrder);
      __sb.Append(", EventIds: ");
      // The list is passed to Append as an object, so its own ToString text is used rather than
      // its elements.
      __sb.Append(EventIds);
      __sb.Append(", EventPhases: ");
      __sb.Append(EventPhases);
      __sb.Append(", ShowRank: ");
      __sb.Append(ShowRank);
      __sb.Append(", UnlockRank: ");
      __sb.Append(UnlockRank);
      __sb.Append(", HideRank: ");
      __sb.Append(HideRank);
      // The optional ints appear only when their flags are set. This matches the condition Write
      // uses for fields 23 and 24.
      if (__isset.unlockVipLevel) {
        __sb.Append(", UnlockVipLevel: ");
        __sb.Append(UnlockVipLevel);
      }
      if (__isset.hideVipLevel) {
        __sb.Append(", HideVipLevel: ");
        __sb.Append(HideVipLevel);
      }
      __sb.Append(", TotemAssetId: ");
      __sb.Append(TotemAssetId);
      __sb.Append(", TotemTemplateIds: ");
      __sb.Append(TotemTemplateIds);
      // Same presence test as Write uses for field 52, so an unflagged or null prefetch list is
      // left out of the text.
      if (TotemTemplatePrefetch != null && __isset.totemTemplatePrefetch) {
        __sb.Append(", TotemTemplatePrefetch: ");
        __sb.Append(TotemTemplatePrefetch);
      }
      __sb.Append(", SituationIds: ");
      __sb.Append(SituationIds);
      __sb.Append(", DisplayCurrencyIds: ");
      __sb.Append(DisplayCurrencyIds);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
