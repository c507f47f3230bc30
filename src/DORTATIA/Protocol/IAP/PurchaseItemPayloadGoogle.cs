using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.IAP
{
  /// <summary>
  /// A Google Play purchase: the product and the store's signed purchase record.
  /// </summary>
  [Serializable]
  public partial class PurchaseItemPayloadGoogle : TAbstractBase, TBase
  {
    public PurchaseItemPayloadGoogle() {
    }

    /// <summary>
    /// The app store's product id.
    /// </summary>
    [DataMember(Index = 1)]
    public string ProductId { get; set; }

    /// <summary>
    /// The store's purchase record as received. It is kept as text rather than parsed, because the
    /// signature is checked against these exact characters.
    /// </summary>
    [DataMember(Index = 2)]
    public string OriginalJson { get; set; }

    /// <summary>
    /// The store's signature over OriginalJson. It only holds for OriginalJson exactly as received.
    /// </summary>
    [DataMember(Index = 3)]
    public string Signature { get; set; }

    [DataMember(Index = 4)]
    public string OrderId { get; set; }

    /// <summary>
    /// Fields are matched by id, not by position. A field with a known id but the wrong type is
    /// skipped, and its property stays as it was.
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
              ProductId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              OriginalJson = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Signature = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              OrderId = iprot.ReadString();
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

    /// <summary>
    /// Each null property is left out, and a reader then sees it as absent and gets null. Fields go
    /// out in id order, 1 to 4.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PurchaseItemPayloadGoogle");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (ProductId != null) {
        field.Name = "productId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ProductId);
        oprot.WriteFieldEnd();
      }
      if (OriginalJson != null) {
        field.Name = "originalJson";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(OriginalJson);
        oprot.WriteFieldEnd();
      }
      if (Signature != null) {
        field.Name = "signature";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Signature);
        oprot.WriteFieldEnd();
      }
      if (OrderId != null) {
        field.Name = "orderId";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(OrderId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PurchaseItemPayloadGoogle(");
      __sb.Append("ProductId: ");
      __sb.Append(ProductId);
      __sb.Append(", OriginalJson: ");
      __sb.Append(OriginalJson);
      __sb.Append(", Signature: ");
      __sb.Append(Signature);
      __sb.Append(", OrderId: ");
      __sb.Append(OrderId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
