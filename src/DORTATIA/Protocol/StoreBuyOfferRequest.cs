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
  /// Confirms an app-store purchase of an offer with the server (url "store/buyofferiap"): the
  /// store's product id, the store's purchase record (receipt fields) and the offer bought.
  /// </summary>
  [Serializable]
  public partial class StoreBuyOfferRequest : TAbstractBase, TBase
  {
    public StoreBuyOfferRequest() {
    }

    [DataMember(Index = 1)]
    public string VendorProductId { get; set; }

    [DataMember(Index = 2)]
    public Dictionary<string, string> ProductExtra { get; set; }

    [DataMember(Index = 3)]
    public string OfferId { get; set; }

    [DataMember(Index = 4)]
    public DORTATIA.Config.PurchasableOfferType OfferType { get; set; }

    /// <summary>
    /// No field is required; a field that is missing or has another type keeps the value the
    /// property had.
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
              VendorProductId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Map) {
              {
                // A new dictionary for each field 2 read. A key that appears twice keeps its last
                // value, because the indexer overwrites.
                ProductExtra = new Dictionary<string, string>();
                TMap _map = iprot.ReadMapBegin();
                for (int _i = 0; _i < _map.Count; ++_i)
                {
                  string _key = iprot.ReadString();
                  string _val = iprot.ReadString();
                  ProductExtra[_key] = _val;
                }
                iprot.ReadMapEnd();
              }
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
          case 4:
            if (field.Type == TType.I32) {
              // The cast keeps any number, so an OfferType with no matching enum member is read
              // without error.
              OfferType = (DORTATIA.Config.PurchasableOfferType)iprot.ReadI32();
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
      TStruct struc = new TStruct("StoreBuyOfferRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Null fields are left out of the struct, and Read then leaves them null.
      if (VendorProductId != null) {
        field.Name = "vendorProductId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(VendorProductId);
        oprot.WriteFieldEnd();
      }
      if (ProductExtra != null) {
        field.Name = "productExtra";
        field.Type = TType.Map;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The count is written first, from ProductExtra.Count, then each key followed by its
          // value.
          oprot.WriteMapBegin(new TMap(TType.String, TType.String, ProductExtra.Count));
          foreach (string _iter in ProductExtra.Keys)
          {
            oprot.WriteString(_iter);
            oprot.WriteString(ProductExtra[_iter]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (OfferId != null) {
        field.Name = "offerId";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(OfferId);
        oprot.WriteFieldEnd();
      }
      // Written always, even when OfferType was never set; then it is the enum's zero value.
      field.Name = "offerType";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)OfferType);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("StoreBuyOfferRequest(");
      __sb.Append("VendorProductId: ");
      __sb.Append(VendorProductId);
      __sb.Append(", ProductExtra: ");
      // Append(object) calls the dictionary's ToString, which gives its type name, not its
      // entries.
      __sb.Append(ProductExtra);
      __sb.Append(", OfferId: ");
      __sb.Append(OfferId);
      __sb.Append(", OfferType: ");
      __sb.Append(OfferType);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
