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
  /// An in-app purchase: the app store's product id and the offer it buys.
  /// </summary>
  [Serializable]
  public partial class IAPProduct : TAbstractBase, TBase
  {
    private string _offerId;

    /// <summary>
    /// Only OfferId is optional. A product with no offer still reads and writes, and its Offer
    /// property then returns null.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool offerId;
    }

    public IAPProduct() {
    }

    [DataMember(Index = 1)]
    public string IapProductId { get; set; }

    [DataMember(Index = 2)]
    public string VendorProductId { get; set; }

    [DataMember(Index = 3)]
    public string OfferId {
      get {
        return _offerId;
      }
      set {
        __isset.offerId = true;
        this._offerId = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // Both ids are required. Read throws INVALID_DATA if either is missing or arrived with a
      // non-string type.
      bool isset_iapProductId = false;
      bool isset_vendorProductId = false;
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
              IapProductId = iprot.ReadString();
              isset_iapProductId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              VendorProductId = iprot.ReadString();
              isset_vendorProductId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              OfferId = iprot.ReadString();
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
      if (!isset_iapProductId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_vendorProductId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("IAPProduct");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "iapProductId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(IapProductId);
      oprot.WriteFieldEnd();
      field.Name = "vendorProductId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(VendorProductId);
      oprot.WriteFieldEnd();
      // Skipped when null even if set, so a null OfferId reads back as unset.
      if (OfferId != null && __isset.offerId) {
        field.Name = "offerId";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(OfferId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("IAPProduct(");
      __sb.Append(", IapProductId: ");
      __sb.Append(IapProductId);
      __sb.Append(", VendorProductId: ");
      __sb.Append(VendorProductId);
      if (OfferId != null && __isset.offerId) {
        __sb.Append(", OfferId: ");
        __sb.Append(OfferId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
