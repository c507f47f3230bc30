using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.POW {
  /// <summary>
  /// One hero attack on one enemy, with the multipliers that made its damage. Gem and buff
  /// multipliers and the skill index are optional and written only when set.
  /// </summary>
  [Serializable]
  public class HeroAttack : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing fields for the optional members. Their setters also raise the matching __isset flag.
    /// </summary>
    private double _gemsMultiplier;
    private double _buffMultiplier;
    private sbyte _skillIdx;

    /// <summary>
    /// Records which optional fields have been assigned. Any assignment counts, even 0, and the
    /// setters only ever set a flag to true.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool gemsMultiplier;
      public bool buffMultiplier;
      public bool skillIdx;
    }

    /// <summary>
    /// A default instance has no optional flags set, so Write emits only the seven required fields.
    /// </summary>
    public HeroAttack() {
    }

    /// <summary>
    /// Sets only the required fields. The gem and buff multipliers and the skill index stay unset
    /// until they are assigned.
    /// </summary>
    public HeroAttack(sbyte heroIdx, sbyte enemyIdx, long startingHP, double attackPoints, double affinityMultiplier, double comboMultiplier, double blockedDamage) : this() {
      this.HeroIdx = heroIdx;
      this.EnemyIdx = enemyIdx;
      this.StartingHP = startingHP;
      this.AttackPoints = attackPoints;
      this.AffinityMultiplier = affinityMultiplier;
      this.ComboMultiplier = comboMultiplier;
      this.BlockedDamage = blockedDamage;
    }

    [DataMember(Index = 1)]
    public sbyte HeroIdx { get; set; }

    [DataMember(Index = 2)]
    public sbyte EnemyIdx { get; set; }

    [DataMember(Index = 3)]
    public long StartingHP { get; set; }

    [DataMember(Index = 4)]
    public double AttackPoints { get; set; }

    [DataMember(Index = 5)]
    public double AffinityMultiplier { get; set; }

    [DataMember(Index = 6)]
    public double ComboMultiplier { get; set; }

    [DataMember(Index = 7)]
    public double BlockedDamage { get; set; }

    [DataMember(Index = 8)]
    public double GemsMultiplier
    {
      get
      {
        return _gemsMultiplier;
      }
      set
      {
        __isset.gemsMultiplier = true;
        this._gemsMultiplier = value;
      }
    }

    [DataMember(Index = 9)]
    public double BuffMultiplier
    {
      get
      {
        return _buffMultiplier;
      }
      set
      {
        __isset.buffMultiplier = true;
        this._buffMultiplier = value;
      }
    }

    /// <summary>
    /// Its wire id is 20, so a new field must not reuse 20 or any of ids 1 to 9.
    /// </summary>
    [DataMember(Index = 20)]
    public sbyte SkillIdx
    {
      get
      {
        return _skillIdx;
      }
      set
      {
        __isset.skillIdx = true;
        this._skillIdx = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // Only the seven required fields have local flags and are checked after the loop. Optional
      // fields record their presence through the property setters.
      bool isset_heroIdx = false;
      bool isset_enemyIdx = false;
      bool isset_startingHP = false;
      bool isset_attackPoints = false;
      bool isset_affinityMultiplier = false;
      bool isset_comboMultiplier = false;
      bool isset_blockedDamage = false;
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
            // Indexes travel as signed bytes, so each one is limited to -128 through 127.
            if (field.Type == TType.Byte) {
              HeroIdx = iprot.ReadByte();
              isset_heroIdx = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Byte) {
              EnemyIdx = iprot.ReadByte();
              isset_enemyIdx = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I64) {
              StartingHP = iprot.ReadI64();
              isset_startingHP = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Double) {
              AttackPoints = iprot.ReadDouble();
              isset_attackPoints = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Double) {
              AffinityMultiplier = iprot.ReadDouble();
              isset_affinityMultiplier = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Double) {
              ComboMultiplier = iprot.ReadDouble();
              isset_comboMultiplier = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Double) {
              BlockedDamage = iprot.ReadDouble();
              isset_blockedDamage = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Double) {
              // Assigning through the property raises the gemsMultiplier flag, so a Read followed
              // by a Write keeps the field.
              GemsMultiplier = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Double) {
              BuffMultiplier = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.Byte) {
              SkillIdx = iprot.ReadByte();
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
      if (!isset_heroIdx)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_enemyIdx)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_startingHP)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attackPoints)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_affinityMultiplier)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_comboMultiplier)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_blockedDamage)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Required fields are always written. Optional ones are written only when flagged: a 0 that
    /// was never assigned is omitted, while an explicitly assigned 0 is sent.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("HeroAttack");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "heroIdx";
      field.Type = TType.Byte;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(HeroIdx);
      oprot.WriteFieldEnd();
      field.Name = "enemyIdx";
      field.Type = TType.Byte;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(EnemyIdx);
      oprot.WriteFieldEnd();
      field.Name = "startingHP";
      field.Type = TType.I64;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(StartingHP);
      oprot.WriteFieldEnd();
      field.Name = "attackPoints";
      field.Type = TType.Double;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(AttackPoints);
      oprot.WriteFieldEnd();
      field.Name = "affinityMultiplier";
      field.Type = TType.Double;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(AffinityMultiplier);
      oprot.WriteFieldEnd();
      field.Name = "comboMultiplier";
      field.Type = TType.Double;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(ComboMultiplier);
      oprot.WriteFieldEnd();
      field.Name = "blockedDamage";
      field.Type = TType.Double;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(BlockedDamage);
      oprot.WriteFieldEnd();
      if (__isset.gemsMultiplier) {
        field.Name = "gemsMultiplier";
        field.Type = TType.Double;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(GemsMultiplier);
        oprot.WriteFieldEnd();
      }
      if (__isset.buffMultiplier) {
        field.Name = "buffMultiplier";
        field.Type = TType.Double;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(BuffMultiplier);
        oprot.WriteFieldEnd();
      }
      if (__isset.skillIdx) {
        field.Name = "skillIdx";
        field.Type = TType.Byte;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(SkillIdx);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Optional members appear only when flagged, matching what Write would send.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("HeroAttack(");
      __sb.Append(", HeroIdx: ");
      __sb.Append(HeroIdx);
      __sb.Append(", EnemyIdx: ");
      __sb.Append(EnemyIdx);
      __sb.Append(", StartingHP: ");
      __sb.Append(StartingHP);
      __sb.Append(", AttackPoints: ");
      __sb.Append(AttackPoints);
      __sb.Append(", AffinityMultiplier: ");
      __sb.Append(AffinityMultiplier);
      __sb.Append(", ComboMultiplier: ");
      __sb.Append(ComboMultiplier);
      __sb.Append(", BlockedDamage: ");
      __sb.Append(BlockedDamage);
      if (__isset.gemsMultiplier) {
        __sb.Append(", GemsMultiplier: ");
        __sb.Append(GemsMultiplier);
      }
      if (__isset.buffMultiplier) {
        __sb.Append(", BuffMultiplier: ");
        __sb.Append(BuffMultiplier);
      }
      if (__isset.skillIdx) {
        __sb.Append(", SkillIdx: ");
        __sb.Append(SkillIdx);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
