using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.Pvp
{
  /// <summary>
  /// Continues the pvp battle after a defeat (pvp/battlecontinue), boosted when IsPowerAttack.
  /// </summary>
  [Serializable]
  public class BattleContinueRequest : TAbstractBase, TBase
  {

    public BattleContinueRequest() {
    }

    public BattleContinueRequest(string battleInstanceId, bool isPowerAttack) : this() {
      this.BattleInstanceId = battleInstanceId;
      this.IsPowerAttack = isPowerAttack;
    }

    [DataMember(Index = 1)]
    public string BattleInstanceId { get; set; }

    [DataMember(Index = 2)]
    public bool IsPowerAttack { get; set; }

    /// <summary>
    /// Both fields are required. A field that is missing, or sent with another type, makes Read
    /// throw INVALID_DATA.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_battleInstanceId = false;
      bool isset_isPowerAttack = false;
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
          case 2:
            if (field.Type == TType.Bool) {
              IsPowerAttack = iprot.ReadBool();
              isset_isPowerAttack = true;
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
      // The checks run after ReadStructEnd, so the whole struct including its stop marker is
      // consumed before any throw.
      if (!isset_battleInstanceId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_isPowerAttack)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("BattleContinueRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "battleInstanceId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(BattleInstanceId);
      oprot.WriteFieldEnd();
      // IsPowerAttack is always written. If it was never assigned, it goes out as false, and the
      // reader takes that as a real value.
      field.Name = "isPowerAttack";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(IsPowerAttack);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("BattleContinueRequest(");
      __sb.Append("BattleInstanceId: ");
      __sb.Append(BattleInstanceId);
      __sb.Append(", IsPowerAttack: ");
      __sb.Append(IsPowerAttack);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
