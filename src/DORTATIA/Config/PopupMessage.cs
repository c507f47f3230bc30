/*
 * Describes one popup message entry: its ID, asset, templates, trigger and event filters, rank
 * bounds, repeat limits and an attached offer. It is serialized field by field over a Thrift
 * protocol. Seventeen fields are required; Read rejects the struct if any is missing, and Write
 * emits them unconditionally. Six fields are optional: TemplatePrefetch, UnlockVipLevel,
 * HideVipLevel, ShowCondition, Theme and HideCloseButton. Each is backed by a private field plus a
 * flag in __isset that its setter raises. Write and ToString include an optional field only when
 * its flag is set, so assigning a property, even to its default value, decides whether it appears
 * on the wire.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Linq;
using System.Net.Sockets;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config 									
{
  /// <summary>
  /// Required fields use auto-properties. Optional fields are read and written through properties
  /// whose setters raise the matching __isset flag.
  /// </summary>
  [Serializable]
  public class PopupMessage : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing fields exist only for the optional members, because their setters must also record
    /// presence in __isset.
    /// </summary>
    private List<TemplatePrefetch> _templatePrefetch;
    private int _unlockVipLevel;
    private int _hideVipLevel;
    private ShowCondition _showCondition;
    private PopupMessageTheme _theme;
    private bool _hideCloseButton;

    /// <summary>
    /// A public mutable struct held as a field, so callers can clear a flag directly. For example,
    /// setting __isset.theme to false makes the next Write omit Theme while _theme keeps its value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool templatePrefetch;
      public bool unlockVipLevel;
      public bool hideVipLevel;
      public bool showCondition;
      public bool theme;
      public bool hideCloseButton;
    }

    /// <summary>
    /// Leaves every __isset flag false and every reference-typed required property null.
    /// TemplateIds and EventIds must be assigned before Write, which reads their Count.
    /// </summary>
    public PopupMessage() {
    }

    /// <summary>
    /// Takes only the seventeen required values. The optional flags stay false, so an instance
    /// built here writes none of the optional fields until their properties are set.
    /// </summary>
    public PopupMessage(string popupMessageId, int displayOrder, string assetId, List<string> templateIds, PopupMessageTriggerGroup triggerGroup, List<string> eventIds, EventPhases eventPhases, int showRank, int hideRank, string triggerContext, bool instant, int repeatSeconds, int maxShown, bool disabled, AvailableOfferType offerType, string offerId, bool offerSingleStep) : this() {
      this.PopupMessageId = popupMessageId;
      this.DisplayOrder = displayOrder;
      this.AssetId = assetId;
      this.TemplateIds = templateIds;
      this.TriggerGroup = triggerGroup;
      this.EventIds = eventIds;
      this.EventPhases = eventPhases;
      this.ShowRank = showRank;
      this.HideRank = hideRank;
      this.TriggerContext = triggerContext;
      this.Instant = instant;
      this.RepeatSeconds = repeatSeconds;
      this.MaxShown = maxShown;
      this.Disabled = disabled;
      this.OfferType = offerType;
      this.OfferId = offerId;
      this.OfferSingleStep = offerSingleStep;
    }

    /// <summary>
    /// DataMember indexes mirror the Thrift field IDs used in Read and Write. The IDs are grouped
    /// in ranges (1, 10s, 20s, 30s, 40, 50s) rather than numbered consecutively.
    /// </summary>
    [DataMember(Index = 1)]
    public string PopupMessageId { get; set; }

    [DataMember(Index = 10)]
    public int DisplayOrder { get; set; }

    [DataMember(Index = 11)]
    public string AssetId { get; set; }

    [DataMember(Index = 12)]
    public List<string> TemplateIds { get; set; }

    /// <summary>
    /// Optional list of nested TemplatePrefetch structs, field 13, each read and written by that
    /// type's own Read and Write.
    /// </summary>
    [DataMember(Index = 13)]
    public List<TemplatePrefetch> TemplatePrefetch
    {
      get {
        return _templatePrefetch;
      }
      // Assigning null still raises the flag. Write and ToString also test for null, so a null
      // list is omitted despite the flag.
      set {
        __isset.templatePrefetch = true;
        this._templatePrefetch = value;
      }
    }

    [DataMember(Index = 20)]
    public PopupMessageTriggerGroup TriggerGroup { get; set; }

    [DataMember(Index = 21)]
    public List<string> EventIds { get; set; }

    [DataMember(Index = 22)]
    public EventPhases EventPhases { get; set; }

    [DataMember(Index = 23)]
    public int ShowRank { get; set; }

    [DataMember(Index = 24)]
    public int HideRank { get; set; }

    [DataMember(Index = 25)]
    public string TriggerContext { get; set; }

    [DataMember(Index = 26)]
    public bool Instant { get; set; }

    /// <summary>
    /// Optional I32 field 27. Unlike the required ints, a 0 here is written whenever it was
    /// assigned, and left out otherwise.
    /// </summary>
    [DataMember(Index = 27)]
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

    [DataMember(Index = 28)]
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

    [DataMember(Index = 29)]
    public ShowCondition ShowCondition
    {
      get {
        return _showCondition;
      }
      set {
        __isset.showCondition = true;
        this._showCondition = value;
      }
    }

    /// <summary>
    /// RepeatSeconds and MaxShown are required I32 values. The code here does no range checks, so
    /// negative or zero values pass through Read and Write unchanged.
    /// </summary>
    [DataMember(Index = 30)]
    public int RepeatSeconds { get; set; }

    [DataMember(Index = 31)]
    public int MaxShown { get; set; }

    [DataMember(Index = 40)]
    public bool Disabled { get; set; }

    [DataMember(Index = 50)]
    public AvailableOfferType OfferType { get; set; }

    [DataMember(Index = 51)]
    public string OfferId { get; set; }

    [DataMember(Index = 52)]
    public bool OfferSingleStep { get; set; }

    /// <summary>
    /// Theme carries index 55 and HideCloseButton 54, although Theme is declared first. Write emits
    /// them in ID order, 54 then 55.
    /// </summary>
    [DataMember(Index = 55)]
    public PopupMessageTheme Theme
    {
      get {
        return _theme;
      }
      set {
        __isset.theme = true;
        this._theme = value;
      }
    }

    [DataMember(Index = 54)]
    public bool HideCloseButton
    {
      get {
        return _hideCloseButton;
      }
      set {
        __isset.hideCloseButton = true;
        this._hideCloseButton = value;
      }
    }

    /// <summary>
    /// Consumes fields until Stop, assigning through the properties, then verifies that every
    /// required field arrived. Optional fields go through their setters, so reading one also raises
    /// its __isset flag; optional fields absent from the stream keep their previous value and flag.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // One presence flag per required field. Optional fields have none here, because their
      // presence is tracked by the property setters instead.
      bool isset_popupMessageId = false;
      bool isset_displayOrder = false;
      bool isset_assetId = false;
      bool isset_templateIds = false;
      bool isset_triggerGroup = false;
      bool isset_eventIds = false;
      bool isset_eventPhases = false;
      bool isset_showRank = false;
      bool isset_hideRank = false;
      bool isset_triggerContext = false;
      bool isset_instant = false;
      bool isset_repeatSeconds = false;
      bool isset_maxShown = false;
      bool isset_disabled = false;
      bool isset_offerType = false;
      bool isset_offerId = false;
      bool isset_offerSingleStep = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          // A field whose ID is known but whose wire type differs is skipped. For a required field
          // this surfaces later as INVALID_DATA, because its flag stays false.
          case 1:
            if (field.Type == TType.String) {
              PopupMessageId = iprot.ReadString();
              isset_popupMessageId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
              isset_displayOrder = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              AssetId = iprot.ReadString();
              isset_assetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.List) {
              {
                // A new list replaces any existing TemplateIds. If field 12 appears twice in one
                // stream, only the last occurrence survives. An empty list (Count 0) still counts
                // as present.
                TemplateIds = new List<string>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  string _elem2;
                  _elem2 = iprot.ReadString();
                  TemplateIds.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
              isset_templateIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 13 is optional, so no local flag is set. Presence is recorded by the
          // TemplatePrefetch setter when the new list is assigned.
          case 13:
            if (field.Type == TType.List) {
              {
                TemplatePrefetch = new List<TemplatePrefetch>();
                TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  // Each element is a fresh struct filled by its own Read, which consumes that
                  // element's fields up to its Stop marker before the next element starts.
                  DORTATIA.Config.TemplatePrefetch _elem5 = new DORTATIA.Config.TemplatePrefetch();
                  _elem5 = new DORTATIA.Config.TemplatePrefetch();
                  _elem5.Read(iprot);
                  TemplatePrefetch.Add(_elem5);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.I32) {
              // The I32 is cast straight to the enum with no range check. An integer with no named
              // member is stored as-is and written back unchanged by Write.
              TriggerGroup = (PopupMessageTriggerGroup)iprot.ReadI32();
              isset_triggerGroup = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.List) {
              {
                EventIds = new List<string>();
                TList _list6 = iprot.ReadListBegin();
                for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
                {
                  string _elem8;
                  _elem8 = iprot.ReadString();
                  EventIds.Add(_elem8);
                }
                iprot.ReadListEnd();
              }
              isset_eventIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.I32) {
              EventPhases = (EventPhases)iprot.ReadI32();
              isset_eventPhases = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.I32) {
              ShowRank = iprot.ReadI32();
              isset_showRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.I32) {
              HideRank = iprot.ReadI32();
              isset_hideRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.String) {
              TriggerContext = iprot.ReadString();
              isset_triggerContext = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == TType.Bool) {
              Instant = iprot.ReadBool();
              isset_instant = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Optional field, assigned through the UnlockVipLevel setter, which raises
          // __isset.unlockVipLevel. There is nothing to add to the required checks below.
          case 27:
            if (field.Type == TType.I32) {
              UnlockVipLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 28:
            if (field.Type == TType.I32) {
              HideVipLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            if (field.Type == TType.I32) {
              ShowCondition = (ShowCondition)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.I32) {
              RepeatSeconds = iprot.ReadI32();
              isset_repeatSeconds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.I32) {
              MaxShown = iprot.ReadI32();
              isset_maxShown = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == TType.Bool) {
              Disabled = iprot.ReadBool();
              isset_disabled = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == TType.I32) {
              OfferType = (AvailableOfferType)iprot.ReadI32();
              isset_offerType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 51:
            if (field.Type == TType.String) {
              OfferId = iprot.ReadString();
              isset_offerId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 52:
            if (field.Type == TType.Bool) {
              OfferSingleStep = iprot.ReadBool();
              isset_offerSingleStep = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Case order does not matter: fields are matched by ID in whatever order the stream
          // delivers them.
          case 55:
            if (field.Type == TType.I32) {
              Theme = (PopupMessageTheme)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 54:
            if (field.Type == TType.Bool) {
              HideCloseButton = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so streams carrying extra fields still parse.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run only after ReadStructEnd, so the whole struct is consumed first. A
      // missing field then throws, leaving the properties already read assigned.
      if (!isset_popupMessageId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayOrder)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_assetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_templateIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_triggerGroup)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventPhases)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_showRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_hideRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_triggerContext)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_instant)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_repeatSeconds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_maxShown)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_disabled)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_offerType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_offerId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_offerSingleStep)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes required fields unconditionally and optional fields only when flagged, interleaved in
    /// ascending ID order, then Stop. One TField instance is reused for every header.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PopupMessage");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "popupMessageId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PopupMessageId);
      oprot.WriteFieldEnd();
      field.Name = "displayOrder";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DisplayOrder);
      oprot.WriteFieldEnd();
      field.Name = "assetId";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AssetId);
      oprot.WriteFieldEnd();
      field.Name = "templateIds";
      field.Type = TType.List;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      {
        // TemplateIds.Count is read directly, so a null TemplateIds throws here. An empty list
        // writes a zero-length list that Read accepts as present.
        oprot.WriteListBegin(new TList(TType.String, TemplateIds.Count));
        foreach (string _iter9 in TemplateIds)
        {
          oprot.WriteString(_iter9);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // Both checks are needed. A flag raised by assigning null would otherwise reach
      // TemplatePrefetch.Count and throw.
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        field.Name = "templatePrefetch";
        field.Type = TType.List;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TemplatePrefetch.Count));
          foreach (DORTATIA.Config.TemplatePrefetch _iter10 in TemplatePrefetch)
          {
            _iter10.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "triggerGroup";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)TriggerGroup);
      oprot.WriteFieldEnd();
      field.Name = "eventIds";
      field.Type = TType.List;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, EventIds.Count));
        foreach (string _iter11 in EventIds)
        {
          oprot.WriteString(_iter11);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "eventPhases";
      field.Type = TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)EventPhases);
      oprot.WriteFieldEnd();
      field.Name = "showRank";
      field.Type = TType.I32;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ShowRank);
      oprot.WriteFieldEnd();
      field.Name = "hideRank";
      field.Type = TType.I32;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(HideRank);
      oprot.WriteFieldEnd();
      field.Name = "triggerContext";
      field.Type = TType.String;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TriggerContext);
      oprot.WriteFieldEnd();
      field.Name = "instant";
      field.Type = TType.Bool;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Instant);
      oprot.WriteFieldEnd();
      // The optional ints are gated by their flags alone, so an assigned 0 is written and an
      // unassigned one is not.
      if (__isset.unlockVipLevel) {
        field.Name = "unlockVipLevel";
        field.Type = TType.I32;
        field.ID = 27;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UnlockVipLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.hideVipLevel) {
        field.Name = "hideVipLevel";
        field.Type = TType.I32;
        field.ID = 28;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HideVipLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.showCondition) {
        field.Name = "showCondition";
        field.Type = TType.I32;
        field.ID = 29;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)ShowCondition);
        oprot.WriteFieldEnd();
      }
      // Required fields resume here. repeatSeconds and maxShown are always written, even when 0.
      field.Name = "repeatSeconds";
      field.Type = TType.I32;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RepeatSeconds);
      oprot.WriteFieldEnd();
      field.Name = "maxShown";
      field.Type = TType.I32;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxShown);
      oprot.WriteFieldEnd();
      field.Name = "disabled";
      field.Type = TType.Bool;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Disabled);
      oprot.WriteFieldEnd();
      field.Name = "offerType";
      field.Type = TType.I32;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)OfferType);
      oprot.WriteFieldEnd();
      field.Name = "offerId";
      field.Type = TType.String;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(OfferId);
      oprot.WriteFieldEnd();
      field.Name = "offerSingleStep";
      field.Type = TType.Bool;
      field.ID = 52;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(OfferSingleStep);
      oprot.WriteFieldEnd();
      // HideCloseButton (54) is written before Theme (55) to keep ascending ID order, the reverse
      // of their property declaration order.
      if (__isset.hideCloseButton) {
        field.Name = "hideCloseButton";
        field.Type = TType.Bool;
        field.ID = 54;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(HideCloseButton);
        oprot.WriteFieldEnd();
      }
      if (__isset.theme) {
        field.Name = "theme";
        field.Type = TType.I32;
        field.ID = 55;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Theme);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line description in field order for display. Optional fields appear only under
    /// the same conditions Write uses.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PopupMessage(");
      __sb.Append(", PopupMessageId: ");
      __sb.Append(this.PopupMessageId);
      __sb.Append(", DisplayOrder: ");
      __sb.Append(this.DisplayOrder);
      __sb.Append(", AssetId: ");
      __sb.Append(this.AssetId);
      __sb.Append(", TemplateIds: ");
      // StringBuilder.Append(object) uses the list's own ToString, so the output shows the list
      // object rather than its string elements.
      __sb.Append(this.TemplateIds);
      // Same null-and-flag test as Write, so the text matches what would be serialized.
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        __sb.Append(", TemplatePrefetch: ");
        __sb.Append(this.TemplatePrefetch);
      }
      __sb.Append(", TriggerGroup: ");
      __sb.Append(this.TriggerGroup);
      __sb.Append(", EventIds: ");
      __sb.Append(this.EventIds);
      __sb.Append(", EventPhases: ");
      __sb.Append(this.EventPhases);
      __sb.Append(", ShowRank: ");
      __sb.Append(this.ShowRank);
      __sb.Append(", HideRank: ");
      __sb.Append(this.HideRank);
      __sb.Append(", TriggerContext: ");
      __sb.Append(this.TriggerContext);
      __sb.Append(", Instant: ");
      __sb.Append(this.Instant);
      // Optional members are shown only when flagged, so an unassigned UnlockVipLevel is left out
      // rather than printed as 0.
      if (__isset.unlockVipLevel) {
        __sb.Append(", UnlockVipLevel: ");
        __sb.Append(this.UnlockVipLevel);
      }
      if (__isset.hideVipLevel) {
        __sb.Append(", HideVipLevel: ");
        __sb.Append(this.HideVipLevel);
      }
      if (__isset.showCondition) {
        __sb.Append(", ShowCondition: ");
        __sb.Append(this.ShowCondition);
      }
      __sb.Append(", RepeatSeconds: ");
      __sb.Append(this.RepeatSeconds);
      __sb.Append(", MaxShown: ");
      __sb.Append(this.MaxShown);
      __sb.Append(", Disabled: ");
      __sb.Append(this.Disabled);
      __sb.Append(", OfferType: ");
      __sb.Append(this.OfferType);
      __sb.Append(", OfferId: ");
      __sb.Append(this.OfferId);
      __sb.Append(", OfferSingleStep: ");
      __sb.Append(this.OfferSingleStep);
      // Theme is appended before HideCloseButton here, following declaration order rather than the
      // ID order that Write uses.
      if (__isset.theme) {
        __sb.Append(", Theme: ");
        __sb.Append(this.Theme);
      }
      if (__isset.hideCloseButton) {
        __sb.Append(", HideCloseButton: ");
        __sb.Append(this.HideCloseButton);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
