using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// Buys a store offer paid in a currency (url "store/purchase").
  /// </summary>
  [Serializable]
  public partial class PurchaseOfferRequest : TAbstractBase, TBase
  {
    public PurchaseOfferRequest() {
    }

    public PurchaseOfferRequest(string offerId, DORTATIA.Config.OfferType offerType) : this() {
      this.OfferId = offerId;
      this.OfferType = offerType;
    }

    [DataMember(Index = 1)]
    public string OfferId { get; set; }

    [DataMember(Index = 2)]
    public DORTATIA.Config.OfferType OfferType { get; set; }

    /// <summary>
    /// Neither field is required here. A missing OfferId stays null, and a missing OfferType keeps
    /// its default value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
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
          case 1:
            if (field.Type == TType.String) {
              OfferId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              // The int is cast with no range check. A number outside OfferType's named members is
              // kept as it is.
              OfferType = (DORTATIA.Config.OfferType)iprot.ReadI32();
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
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PurchaseOfferRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // OfferId is omitted when null, and the reader then sees null.
      if (OfferId != null) {
        field.Name = "offerId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(OfferId);
        oprot.WriteFieldEnd();
      }
      // OfferType is always written, as its int value, even when it was never assigned.
      field.Name = "offerType";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)OfferType);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PurchaseOfferRequest(");
      __sb.Append("OfferId: ");
      __sb.Append(OfferId);
      __sb.Append(", OfferType: ");
      __sb.Append(OfferType);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
