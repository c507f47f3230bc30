/*
 * Carries one enemy attack as a Thrift struct: a required enemy index plus an optional buff
 * multiplier, damage and skill index. Each optional value lives in a private field whose setter
 * also raises the matching flag in __isset. Write checks those flags to decide which optional
 * fields go on the wire, and Read fills the same properties, so their flags rise as fields arrive.
 * Read throws a TProtocolException with INVALID_DATA when no byte-typed field 1 was seen.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


namespace DORTATIA.Protocol.POW {
  [Serializable]
  public class EnemyAttack : TAbstractBase, TBase
  {
    private double _buffMultiplier;
    private double _damage;
    private sbyte _skillIdx;
    /// <summary>
    /// Public, so callers can inspect a flag or clear it directly; clearing one keeps the stored
    /// value but drops that field from Write and ToString.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool buffMultiplier;
      public bool damage;
      public bool skillIdx;
    }

    /// <summary>
    /// BuffMultiplier starts at 1 and is already flagged, so a new instance writes field 3 as 1.0
    /// even if nobody assigns it. A Read whose message lacks field 3 leaves it at 1.
    /// </summary>
    public EnemyAttack() {
      this._buffMultiplier = 1;
      this.__isset.buffMultiplier = true;
    }

    public EnemyAttack(sbyte enemyIdx) : this() {
      this.EnemyIdx = enemyIdx;
    }

    /// <summary>
    /// Required field with no isset flag: Write always emits it, so an instance built by the
    /// parameterless constructor sends 0.
    /// </summary>
    [DataMember(Index = 1)]
    public sbyte EnemyIdx { get; set; }

    [DataMember(Index = 3)]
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

    [DataMember(Index = 10)]
    public double Damage
    {
      get
      {
        return _damage;
      }
      set
      {
        __isset.damage = true;
        this._damage = value;
      }
    }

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
      // Only the required field needs a local flag; optional arrivals are recorded in __isset by
      // the property setters.
      bool isset_enemyIdx = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // A Stop field marks the end of the struct on the wire and ends the loop.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Byte) {
              EnemyIdx = iprot.ReadByte();
              isset_enemyIdx = true;
            } else { 
              // A known ID with an unexpected type is skipped rather than rejected, so the
              // property keeps whatever value it had.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Double) {
              BuffMultiplier = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Double) {
              Damage = iprot.ReadDouble();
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
          // Unknown IDs are skipped, so a message carrying extra fields can still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Checked after ReadStructEnd, so the whole struct is consumed before INVALID_DATA is
      // thrown, and fields already assigned stay assigned.
      if (!isset_enemyIdx)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("EnemyAttack");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "enemyIdx";
      field.Type = TType.Byte;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(EnemyIdx);
      oprot.WriteFieldEnd();
      // Optional fields are written in ascending ID order and only when flagged. For example, new
      // EnemyAttack(2) with Damage = 5 writes IDs 1, 3 (1.0) and 10, but not 20.
      if (__isset.buffMultiplier) {
        field.Name = "buffMultiplier";
        field.Type = TType.Double;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(BuffMultiplier);
        oprot.WriteFieldEnd();
      }
      if (__isset.damage) {
        field.Name = "damage";
        field.Type = TType.Double;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Damage);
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

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("EnemyAttack(");
      __sb.Append(", EnemyIdx: ");
      __sb.Append(EnemyIdx);
      if (__isset.buffMultiplier) {
        __sb.Append(", BuffMultiplier: ");
        __sb.Append(BuffMultiplier);
      }
      if (__isset.damage) {
        __sb.Append(", Damage: ");
        __sb.Append(Damage);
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
