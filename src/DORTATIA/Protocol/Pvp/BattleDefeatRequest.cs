using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.Pvp
{
  /// <summary>
  /// Gives up the pvp battle (pvp/battledefeat); the loss is counted on the activity.
  /// </summary>
  [Serializable]
  public class BattleDefeatRequest : TAbstractBase, TBase
  {

    public BattleDefeatRequest() {
    }

    public BattleDefeatRequest(string battleInstanceId) : this() {
      this.BattleInstanceId = battleInstanceId;
    }

    [DataMember(Index = 1)]
    public string BattleInstanceId { get; set; }

    /// <summary>
    /// BattleInstanceId is required. Read throws INVALID_DATA when field 1 is absent or not a
    /// string.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_battleInstanceId = false;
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
              BattleInstanceId = iprot.ReadString();
              isset_battleInstanceId = true;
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
      // This is checked only after the struct end, so the stream is past the stop marker when the
      // exception is raised.
      if (!isset_battleInstanceId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("BattleDefeatRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Field 1 is written without any null check on BattleInstanceId.
      field.Name = "battleInstanceId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(BattleInstanceId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("BattleDefeatRequest(");
      __sb.Append("BattleInstanceId: ");
      __sb.Append(BattleInstanceId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
