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
  /// Opens one crate the player holds (url "crate/redeem"); answered by the PurchasePack of what
  /// it held.
  /// </summary>
  [Serializable]
  public partial class CrateRedeemRequest : TAbstractBase, TBase
  {
    public CrateRedeemRequest() {
    }

    /// <summary>
    /// CrateId is the only field, and it is optional on the wire.
    /// </summary>
    public CrateRedeemRequest(string crateId) : this() {
      this.CrateId = crateId;
    }

    [DataMember(Index = 1)]
    public string CrateId { get; set; }

    /// <summary>
    /// Nothing is required here: an empty struct reads back as a request whose CrateId is null.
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
              // If field 1 repeats, the last value read wins.
              CrateId = iprot.ReadString();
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
      TStruct struc = new TStruct("CrateRedeemRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null CrateId is left out, so the request then goes out as an empty struct.
      if (CrateId != null) {
        field.Name = "crateId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CrateId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("CrateRedeemRequest(");
      __sb.Append("CrateId: ");
      __sb.Append(CrateId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
