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
  /// A purchase made in the editor, with no app store.
  /// </summary>
  [Serializable]
  public partial class PurchaseItemPayloadEditor : TAbstractBase, TBase
  {
    public PurchaseItemPayloadEditor() {
    }

    /// <summary>
    /// Field id 1 on the wire. A null id is left out by Write, so a reader sees no field and leaves
    /// it null.
    /// </summary>
    [DataMember(Index = 1)]
    public string StoreProductId { get; set; }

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
            // A field 1 of any other type is skipped unread, so StoreProductId keeps whatever it
            // held before.
            if (field.Type == TType.String) {
              StoreProductId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field ids are skipped with their whole value, so data from a peer that sends
          // more fields still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PurchaseItemPayloadEditor");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (StoreProductId != null) {
        field.Name = "storeProductId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(StoreProductId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PurchaseItemPayloadEditor(");
      __sb.Append("StoreProductId: ");
      __sb.Append(StoreProductId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
