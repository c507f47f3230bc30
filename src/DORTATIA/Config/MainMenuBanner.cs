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
  /// A banner on the main menu, shown to players in a rank range while its events run.
  /// </summary>
  [Serializable]
  public partial class MainMenuBanner : IConfigSetup, TAbstractBase, TBase
  {
    private int _displayOrder;
    /// <summary>
    /// These lists are replaced whole by Read, never appended to, so a repeated field id keeps only
    /// the last list.
    /// </summary>
    private List<string> _templateIds;
    private List<string> _eventIds;
    private EventPhases _eventPhases;
    private int _showRank;
    private int _hideRank;

    /// <summary>
    /// Setters raise these flags and nothing clears them. Write and ToString emit only flagged
    /// members.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool displayOrder;
      public bool templateIds;
      public bool eventIds;
      public bool eventPhases;
      public bool showRank;
      public bool hideRank;
    }

    public MainMenuBanner() {
    }

    /// <summary>
    /// The id is required: Read throws when it is absent, and Write always writes it.
    /// </summary>
    [DataMember(Index = 1)]
    public string MainMenuBannerId { get; set; }

    [DataMember(Index = 2)]
    public int DisplayOrder {
      get {
        return _displayOrder;
      }
      set {
        __isset.displayOrder = true;
        this._displayOrder = value;
      }
    }

    [DataMember(Index = 3)]
    public List<string> TemplateIds {
      get {
        return _templateIds;
      }
      set {
        __isset.templateIds = true;
        this._templateIds = value;
      }
    }

    [DataMember(Index = 4)]
    public List<string> EventIds {
      get {
        return _eventIds;
      }
      set {
        __isset.eventIds = true;
        this._eventIds = value;
      }
    }

    [DataMember(Index = 5)]
    public EventPhases EventPhases {
      get {
        return _eventPhases;
      }
      set {
        __isset.eventPhases = true;
        this._eventPhases = value;
      }
    }

    [DataMember(Index = 6)]
    public int ShowRank {
      get {
        return _showRank;
      }
      set {
        __isset.showRank = true;
        this._showRank = value;
      }
    }

    [DataMember(Index = 7)]
    public int HideRank {
      get {
        return _hideRank;
      }
      set {
        __isset.hideRank = true;
        this._hideRank = value;
      }
    }

    /// <summary>
    /// Unknown ids and mismatched wire types are skipped. A missing id throws only after the whole
    /// struct has been consumed.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_mainMenuBannerId = false;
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
            if (field.Type == TType.String) {
              MainMenuBannerId = iprot.ReadString();
              isset_mainMenuBannerId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // A fresh list goes through the setter, which flags the field even when the list
                // header counts 0 elements.
                TemplateIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
                // The element count comes from the list header.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  TemplateIds.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List) {
              {
                EventIds = new List<string>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  string _elem6;
                  _elem6 = iprot.ReadString();
                  EventIds.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              // The cast does not check range, so an unknown phase value is kept as its raw int.
              EventPhases = (EventPhases)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              ShowRank = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              HideRank = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_mainMenuBannerId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MainMenuBanner");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "mainMenuBannerId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(MainMenuBannerId);
      oprot.WriteFieldEnd();
      if (__isset.displayOrder) {
        field.Name = "displayOrder";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DisplayOrder);
        oprot.WriteFieldEnd();
      }
      // A list is written only when it is both flagged and non-null. An empty list is written with
      // a count of 0.
      if (TemplateIds != null && __isset.templateIds) {
        field.Name = "templateIds";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The header count is taken before iterating, so the list must not change while it is
          // being written.
          oprot.WriteListBegin(new TList(TType.String, TemplateIds.Count));
          foreach (string _iter7 in TemplateIds)
          {
            oprot.WriteString(_iter7);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (EventIds != null && __isset.eventIds) {
        field.Name = "eventIds";
        field.Type = TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, EventIds.Count));
          foreach (string _iter8 in EventIds)
          {
            oprot.WriteString(_iter8);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.eventPhases) {
        field.Name = "eventPhases";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        // The enum is written as its raw int, which is what Read casts back.
        oprot.WriteI32((int)EventPhases);
        oprot.WriteFieldEnd();
      }
      if (__isset.showRank) {
        field.Name = "showRank";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ShowRank);
        oprot.WriteFieldEnd();
      }
      if (__isset.hideRank) {
        field.Name = "hideRank";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HideRank);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MainMenuBanner(");
      __sb.Append(", MainMenuBannerId: ");
      __sb.Append(MainMenuBannerId);
      if (__isset.displayOrder) {
        __sb.Append(", DisplayOrder: ");
        __sb.Append(DisplayOrder);
      }
      if (TemplateIds != null && __isset.templateIds) {
        __sb.Append(", TemplateIds: ");
        // The list is appended as an object, so the text holds the list's own ToString output
        // rather than the ids.
        __sb.Append(TemplateIds);
      }
      if (EventIds != null && __isset.eventIds) {
        __sb.Append(", EventIds: ");
        __sb.Append(EventIds);
      }
      if (__isset.eventPhases) {
        __sb.Append(", EventPhases: ");
        __sb.Append(EventPhases);
      }
      if (__isset.showRank) {
        __sb.Append(", ShowRank: ");
        __sb.Append(ShowRank);
      }
      if (__isset.hideRank) {
        __sb.Append(", HideRank: ");
        __sb.Append(HideRank);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// A banner refers to its templates and events by id only.
    /// </summary>
    public void Setup(Data data) {
    }

  }
}
