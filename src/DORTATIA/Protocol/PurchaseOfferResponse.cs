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
  /// What a bought offer gave.
  /// </summary>
  [Serializable]
  public partial class PurchaseOfferResponse : TAbstractBase, TBase
  {
    public PurchaseOfferResponse() {
    }

    [DataMember(Index = 1)]
    public PurchasePack Pack { get; set; }

    /// <summary>
    /// Pack is optional. When field 1 is absent or has another type, Pack stays null.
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
            if (field.Type == TType.Struct) {
              // The nested struct reads its own fields up to its stop marker, and then this loop
              // continues.
              Pack = new PurchasePack();
              Pack.Read(iprot);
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
      TStruct struc = new TStruct("PurchaseOfferResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null Pack writes no field 1, so the reader gets no pack, not an empty one.
      if (Pack != null) {
        field.Name = "pack";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Pack.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PurchaseOfferResponse(");
      __sb.Append("Pack: ");
      // A null Pack appends nothing after the label.
      __sb.Append(Pack);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
