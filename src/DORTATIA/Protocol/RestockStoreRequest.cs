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
  /// Restocks a store by hand (url "store/restock"): its offers' full stock is for sale again.
  /// </summary>
  [Serializable]
  public partial class RestockStoreRequest : TAbstractBase, TBase
  {
    public RestockStoreRequest() {
    }

    [DataMember(Index = 1)]
    public string StoreId { get; set; }

    /// <summary>
    /// No field is required. A missing or non-string storeId is skipped and leaves StoreId null
    /// without an error.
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
              StoreId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // This runs for skipped fields too, keeping each field begin paired with its end.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RestockStoreRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null StoreId omits field 1 and writes an empty struct, which Read accepts.
      if (StoreId != null) {
        field.Name = "storeId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(StoreId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RestockStoreRequest(");
      __sb.Append("StoreId: ");
      __sb.Append(StoreId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
