using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.RB
{
  /// <summary>
  /// Deals a battle's damage to its raid boss (url "rb/battleattack").
  /// </summary>
  [Serializable]
  public partial class RBBattleAttackRequest : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing field so the setter marks __isset.damage. It holds 0 until assigned.
    /// </summary>
    private int _damage;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool damage;
    }

    public RBBattleAttackRequest() {
    }

    /// <summary>
    /// Damage stays unset, so Write leaves field 2 out until Damage is assigned.
    /// </summary>
    public RBBattleAttackRequest(string battleInstanceId) : this() {
      this.BattleInstanceId = battleInstanceId;
    }

    [DataMember(Index = 1)]
    public string BattleInstanceId { get; set; }

    /// <summary>
    /// The isset flag separates "no damage sent" from a damage of 0.
    /// </summary>
    [DataMember(Index = 2)]
    public int Damage {
      get {
        return _damage;
      }
      set {
        __isset.damage = true;
        this._damage = value;
      }
    }

    /// <summary>
    /// Only BattleInstanceId is required. Damage may be absent, in which case __isset.damage stays
    /// false.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_BattleInstanceId = false;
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
              BattleInstanceId = iprot.ReadString();
              isset_BattleInstanceId = true;
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Damage = iprot.ReadI32();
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
      if (!isset_BattleInstanceId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RBBattleAttackRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Omitted when null. Reading such bytes back throws INVALID_DATA, because Read requires
      // field 1.
      if (BattleInstanceId != null) {
        field.Name = "battleInstanceId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BattleInstanceId);
        oprot.WriteFieldEnd();
      }
      // Written only once Damage has been assigned, whatever the value, so an explicit 0 is still
      // sent.
      if (__isset.damage) {
        field.Name = "damage";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Damage);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RBBattleAttackRequest(");
      __sb.Append("BattleInstanceId: ");
      __sb.Append(BattleInstanceId);
      __sb.Append(", Damage: ");
      // Damage is printed even when unset, which shows it as 0.
      __sb.Append(Damage);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
