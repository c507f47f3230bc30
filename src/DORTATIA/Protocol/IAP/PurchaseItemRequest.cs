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
  /// Buys a store product (url "iap/purchase"). Exactly one payload is set: the platform's
  /// purchase record, or the currency payload for a product paid in a currency.
  /// </summary>
  [Serializable]
  public partial class PurchaseItemRequest : TAbstractBase, TBase
  {
    public PurchaseItemRequest() {
    }

    /// <summary>
    /// There is one payload field per source, ids 1 to 4. A reader sets only the ones present on
    /// the wire and leaves the rest as they were.
    /// </summary>
    [DataMember(Index = 1)]
    public PurchaseItemPayloadEditor EditorPayload { get; set; }

    [DataMember(Index = 2)]
    public PurchaseItemPayloadApple ApplePayload { get; set; }

    [DataMember(Index = 3)]
    public PurchaseItemPayloadGoogle GooglePayload { get; set; }

    [DataMember(Index = 4)]
    public PurchaseItemPayloadCurrency CurrencyPayload { get; set; }

    /// <summary>
    /// A payload absent on the wire keeps whatever this instance held before. Each one present gets
    /// a new object.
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
            // The nested struct is read in place from the same protocol. A non-struct under this
            // id is skipped whole.
            if (field.Type == TType.Struct) {
              EditorPayload = new PurchaseItemPayloadEditor();
              EditorPayload.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              ApplePayload = new PurchaseItemPayloadApple();
              ApplePayload.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              GooglePayload = new PurchaseItemPayloadGoogle();
              GooglePayload.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              CurrencyPayload = new PurchaseItemPayloadCurrency();
              CurrencyPayload.Read(iprot);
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
    /// Every non-null payload is written, and nothing here checks that only one is set. The
    /// one-payload rule rests on whoever fills the request.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PurchaseItemRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (EditorPayload != null) {
        field.Name = "editorPayload";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        EditorPayload.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (ApplePayload != null) {
        field.Name = "applePayload";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        ApplePayload.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (GooglePayload != null) {
        field.Name = "googlePayload";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        GooglePayload.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (CurrencyPayload != null) {
        field.Name = "currencyPayload";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        CurrencyPayload.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PurchaseItemRequest(");
      __sb.Append("EditorPayload: ");
      __sb.Append(EditorPayload);
      __sb.Append(", ApplePayload: ");
      __sb.Append(ApplePayload);
      __sb.Append(", GooglePayload: ");
      __sb.Append(GooglePayload);
      __sb.Append(", CurrencyPayload: ");
      __sb.Append(CurrencyPayload);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
