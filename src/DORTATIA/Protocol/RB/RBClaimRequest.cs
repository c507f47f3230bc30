using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.RB
{
  /// <summary>
  /// Claims (or dismisses) a finished raid boss (url "rb/claim").
  /// </summary>
  [Serializable]
  public partial class RBClaimRequest : TAbstractBase, TBase
  {

    public RBClaimRequest() {
    }

    public RBClaimRequest(string raidBossId) : this() {
      this.RaidBossId = raidBossId;
    }

    [DataMember(Index = 1)]
    public string RaidBossId { get; set; }

    /// <summary>
    /// Unknown ids and mismatched types are skipped. If raidBossId never arrived, including when it
    /// came with a type other than string, this throws INVALID_DATA after the struct ends.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_RaidBossId = false;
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
              RaidBossId = iprot.ReadString();
              isset_RaidBossId = true;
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
      if (!isset_RaidBossId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RBClaimRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Null omits the only field, leaving an empty struct that Read rejects. Set RaidBossId
      // first, as the one-argument constructor does.
      if (RaidBossId != null) {
        field.Name = "raidBossId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(RaidBossId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RBClaimRequest(");
      __sb.Append("RaidBossId: ");
      __sb.Append(RaidBossId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
