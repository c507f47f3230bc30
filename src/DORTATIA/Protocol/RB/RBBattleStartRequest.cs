using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.RB
{
  /// <summary>
  /// Starts a battle against a raid boss (url "rb/battlestart"), normal or power attack, with a team.
  /// </summary>
  [Serializable]
  public partial class RBBattleStartRequest : TAbstractBase, TBase
  {
    private bool _powerAttack;
    private int _teamIndex;

    /// <summary>
    /// Value-type fields cannot be null, so these flags record assignment. Write sends powerAttack
    /// and teamIndex only when flagged.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool powerAttack;
      public bool teamIndex;
    }

    public RBBattleStartRequest() {
    }

    /// <summary>
    /// This sets PowerAttack through its setter, so a request built here always sends powerAttack,
    /// even when false. TeamIndex stays unsent until it is assigned.
    /// </summary>
    public RBBattleStartRequest(string raidBossId, bool powerAttack) : this() {
      this.RaidBossId = raidBossId;
      this.PowerAttack = powerAttack;
    }

    [DataMember(Index = 1)]
    public string RaidBossId { get; set; }

    [DataMember(Index = 2)]
    public bool PowerAttack {
      get {
        return _powerAttack;
      }
      // Any assignment flags the field, including assigning false.
      set {
        __isset.powerAttack = true;
        this._powerAttack = value;
      }
    }

    [DataMember(Index = 3)]
    public int TeamIndex {
      get {
        return _teamIndex;
      }
      set {
        __isset.teamIndex = true;
        this._teamIndex = value;
      }
    }

    /// <summary>
    /// Unknown ids and mismatched types are skipped. Only raidBossId is required. An absent
    /// powerAttack or teamIndex leaves false or 0 with its flag clear.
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
          case 2:
            if (field.Type == TType.Bool) {
              PowerAttack = iprot.ReadBool();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              TeamIndex = iprot.ReadI32();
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
      TStruct struc = new TStruct("RBBattleStartRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null RaidBossId omits field 1, which Read rejects.
      if (RaidBossId != null) {
        field.Name = "raidBossId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(RaidBossId);
        oprot.WriteFieldEnd();
      }
      if (__isset.powerAttack) {
        field.Name = "powerAttack";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(PowerAttack);
        oprot.WriteFieldEnd();
      }
      // Example: new RBBattleStartRequest("x", true) writes fields 1 and 2 only. Assigning
      // TeamIndex = 0 adds field 3.
      if (__isset.teamIndex) {
        field.Name = "teamIndex";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TeamIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RBBattleStartRequest(");
      __sb.Append("RaidBossId: ");
      __sb.Append(RaidBossId);
      __sb.Append(", PowerAttack: ");
      __sb.Append(PowerAttack);
      __sb.Append(", TeamIndex: ");
      __sb.Append(TeamIndex);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
