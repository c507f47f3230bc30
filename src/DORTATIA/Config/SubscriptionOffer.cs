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
  /// A subscription sold through an in-app purchase.
  /// </summary>
  [Serializable]
  public partial class SubscriptionOffer : TAbstractBase, TBase
  {
    private string _display;
    private string _details;
    private string _iapProductId;

    /// <summary>
    /// Flags for the three optional strings. A setter raises its flag even for null, and Write
    /// still skips a null value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool display;
      public bool details;
      public bool iapProductId;
    }

    public SubscriptionOffer() {
    }

    /// <summary>
    /// Required: Read throws without it, and Write always emits it as field 1.
    /// </summary>
    [DataMember(Index = 1)]
    public string OfferId { get; set; }

    [DataMember(Index = 2)]
    public string Display {
      get {
        return _display;
      }
      set {
        __isset.display = true;
        this._display = value;
      }
    }

    [DataMember(Index = 3)]
    public string Details {
      get {
        return _details;
      }
      set {
        __isset.details = true;
        this._details = value;
      }
    }

    [DataMember(Index = 4)]
    public string IapProductId {
      get {
        return _iapProductId;
      }
      set {
        __isset.iapProductId = true;
        this._iapProductId = value;
      }
    }

    /// <summary>
    /// Reads in place. Absent fields keep their earlier values, unknown ids and mistyped known ids
    /// are skipped, and the OfferId check runs after the struct end is consumed.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // OfferId has no Isset entry, so this local records whether it arrived.
      bool isset_offerId = false;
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
              OfferId = iprot.ReadString();
              isset_offerId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Display = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Details = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              IapProductId = iprot.ReadString();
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
      if (!isset_offerId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SubscriptionOffer");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "offerId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(OfferId);
      oprot.WriteFieldEnd();
      // Display, Details and IapProductId are omitted when never assigned or null, so a reader
      // cannot tell those two cases apart.
      if (Display != null && __isset.display) {
        field.Name = "display";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Display);
        oprot.WriteFieldEnd();
      }
      if (Details != null && __isset.details) {
        field.Name = "details";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Details);
        oprot.WriteFieldEnd();
      }
      if (IapProductId != null && __isset.iapProductId) {
        field.Name = "iapProductId";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(IapProductId);
        oprot.WriteFieldEnd();
      }
      // Stop marks the end of fields for the reader.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Follows Write's conditions, so a field Write would omit is also missing from the text.
      StringBuilder __sb = new StringBuilder("SubscriptionOffer(");
      __sb.Append(", OfferId: ");
      __sb.Append(OfferId);
      if (Display != null && __isset.display) {
        __sb.Append(", Display: ");
        __sb.Append(Display);
      }
      if (Details != null && __isset.details) {
        __sb.Append(", Details: ");
        __sb.Append(Details);
      }
      if (IapProductId != null && __isset.iapProductId) {
        __sb.Append(", IapProductId: ");
        __sb.Append(IapProductId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
