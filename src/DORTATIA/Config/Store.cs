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
  /// A store screen: the currencies it shows, when it is open, and how it restocks.
  /// </summary>
  [Serializable]
  public partial class Store : IConfigSetup, TAbstractBase, TBase
  {
    private LocalizedString _display;
    private List<string> _currencyIds;
    private List<string> _eventIds;
    private EventPhases _eventPhases;
    private int _showRank;
    private int _hideRank;
    private double _restockTimerMinutes;
    private bool _canBeRestockedManually;
    private LocalizedString _outOfStockMessage;
    private string _unaffordableMessage;

    /// <summary>
    /// Records which optional fields were assigned through their setters; Write and ToString
    /// consult it. Read assigns through the same setters, so a field read from the stream counts as
    /// set. Nothing in this class lowers a flag once it is raised.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool display;
      public bool currencyIds;
      public bool eventIds;
      public bool eventPhases;
      public bool showRank;
      public bool hideRank;
      public bool restockTimerMinutes;
      public bool canBeRestockedManually;
      public bool outOfStockMessage;
      public bool unaffordableMessage;
    }

    public Store() {
    }

    /// <summary>
    /// StoreId is the one required field. It has no Isset flag, Write always emits it as field 1,
    /// and Read throws when the stream lacks it.
    /// </summary>
    [DataMember(Index = 1)]
    public string StoreId { get; set; }

    [DataMember(Index = 2)]
    public LocalizedString Display {
      get {
        return _display;
      }
      set {
        __isset.display = true;
        this._display = value;
      }
    }

    [DataMember(Index = 3)]
    public List<string> CurrencyIds {
      get {
        return _currencyIds;
      }
      set {
        __isset.currencyIds = true;
        this._currencyIds = value;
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

    [DataMember(Index = 8)]
    public double RestockTimerMinutes {
      get {
        return _restockTimerMinutes;
      }
      set {
        __isset.restockTimerMinutes = true;
        this._restockTimerMinutes = value;
      }
    }

    [DataMember(Index = 9)]
    public bool CanBeRestockedManually {
      get {
        return _canBeRestockedManually;
      }
      set {
        __isset.canBeRestockedManually = true;
        this._canBeRestockedManually = value;
      }
    }

    [DataMember(Index = 10)]
    public LocalizedString OutOfStockMessage {
      get {
        return _outOfStockMessage;
      }
      set {
        __isset.outOfStockMessage = true;
        this._outOfStockMessage = value;
      }
    }

    [DataMember(Index = 11)]
    public string UnaffordableMessage {
      get {
        return _unaffordableMessage;
      }
      set {
        __isset.unaffordableMessage = true;
        this._unaffordableMessage = value;
      }
    }

    /// <summary>
    /// Fills this instance in place. Fields absent from the stream keep their earlier values and
    /// flags, and a field sent twice ends with the last value. If reading throws partway, the
    /// fields already read stay assigned.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_storeId = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // Stop ends the struct. Every other field is consumed by its case or by Skip, which keeps
        // the stream aligned for the next field.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A known id arriving with another wire type is skipped, not rejected, and leaves the
            // property as it was.
            if (field.Type == TType.String) {
              StoreId = iprot.ReadString();
              isset_storeId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // The new LocalizedString is assigned before it reads, so a failure inside its Read
              // may leave Display partly filled.
              Display = new LocalizedString();
              Display.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // Each occurrence of the field starts a new list, so a repeated field replaces the
                // earlier list rather than extending it. An empty list on the wire yields an empty
                // list, not null.
                CurrencyIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  CurrencyIds.Add(_elem3);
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
              // The cast keeps whatever int arrives, including values that no EventPhases member
              // names.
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
          case 8:
            if (field.Type == TType.Double) {
              RestockTimerMinutes = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Bool) {
              CanBeRestockedManually = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Struct) {
              OutOfStockMessage = new LocalizedString();
              OutOfStockMessage.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              UnaffordableMessage = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown ids are skipped, so data carrying fields this class doesn't define still
          // reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // This is checked only after ReadStructEnd, so the whole struct has been consumed even when
      // this throws.
      if (!isset_storeId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits fields in id order. An optional field goes out only when its flag is set and, for a
    /// reference, when it isn't null. Assigning null therefore drops the field from the output.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Store");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "storeId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(StoreId);
      oprot.WriteFieldEnd();
      if (Display != null && __isset.display) {
        field.Name = "display";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Display.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (CurrencyIds != null && __isset.currencyIds) {
        field.Name = "currencyIds";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The element count precedes the elements and comes from Count, so the list must not
          // change while it is being written.
          oprot.WriteListBegin(new TList(TType.String, CurrencyIds.Count));
          foreach (string _iter7 in CurrencyIds)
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
      // Value-type fields test only the flag. A 0 or false that was assigned is still written,
      // while one never assigned is omitted.
      if (__isset.eventPhases) {
        field.Name = "eventPhases";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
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
      if (__isset.restockTimerMinutes) {
        field.Name = "restockTimerMinutes";
        field.Type = TType.Double;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(RestockTimerMinutes);
        oprot.WriteFieldEnd();
      }
      if (__isset.canBeRestockedManually) {
        field.Name = "canBeRestockedManually";
        field.Type = TType.Bool;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(CanBeRestockedManually);
        oprot.WriteFieldEnd();
      }
      if (OutOfStockMessage != null && __isset.outOfStockMessage) {
        field.Name = "outOfStockMessage";
        field.Type = TType.Struct;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        OutOfStockMessage.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (UnaffordableMessage != null && __isset.unaffordableMessage) {
        field.Name = "unaffordableMessage";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UnaffordableMessage);
        oprot.WriteFieldEnd();
      }
      // The reader's field loop stops only at this marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows the same fields Write would emit, under the same conditions.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Store(");
      __sb.Append(", StoreId: ");
      __sb.Append(StoreId);
      if (Display != null && __isset.display) {
        __sb.Append(", Display: ");
        __sb.Append(Display == null ? "<null>" : Display.ToString());
      }
      if (CurrencyIds != null && __isset.currencyIds) {
        __sb.Append(", CurrencyIds: ");
        __sb.Append(CurrencyIds);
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
      if (__isset.restockTimerMinutes) {
        __sb.Append(", RestockTimerMinutes: ");
        __sb.Append(RestockTimerMinutes);
      }
      if (__isset.canBeRestockedManually) {
        __sb.Append(", CanBeRestockedManually: ");
        __sb.Append(CanBeRestockedManually);
      }
      if (OutOfStockMessage != null && __isset.outOfStockMessage) {
        __sb.Append(", OutOfStockMessage: ");
        __sb.Append(OutOfStockMessage == null ? "<null>" : OutOfStockMessage.ToString());
      }
      if (UnaffordableMessage != null && __isset.unaffordableMessage) {
        __sb.Append(", UnaffordableMessage: ");
        __sb.Append(UnaffordableMessage);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// A store refers to its currencies by id only.
    /// </summary>
    public void Setup(Data data) {
    }

  }
}
