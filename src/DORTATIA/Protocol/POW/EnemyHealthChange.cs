/*
 * Carries one change to an enemy's health as a Thrift struct: a required enemy index plus optional
 * starting value, change, hero skill index, enemy skill index and hero index. Each optional
 * value's setter raises its flag in __isset. Write and ToString output an optional field only when
 * its flag is up, so an unflagged value is absent rather than sent as 0. Read routes each incoming
 * field ID to the matching setter, skips unknown or mistyped fields, and throws INVALID_DATA if
 * field 1 never arrived.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


namespace DORTATIA.Protocol.POW {
  [Serializable]
  public class EnemyHealthChange : TAbstractBase, TBase
  {
    private long _startingValue;
    private long _change;
    private sbyte _heroSkillIdx;
    private sbyte _enemySkillIdx;
    private sbyte _heroIdx;
    /// <summary>
    /// All flags start false and the parameterless constructor sets none, so a field is flagged
    /// only by an assignment through its property, made either by a caller or by Read.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool startingValue;
      public bool change;
      public bool heroSkillIdx;
      public bool enemySkillIdx;
      public bool heroIdx;
    }

    public EnemyHealthChange() {
    }

    public EnemyHealthChange(sbyte enemyIdx) : this() {
      this.EnemyIdx = enemyIdx;
    }

    /// <summary>
    /// Has no flag; always written, even when left at 0.
    /// </summary>
    [DataMember(Index = 1)]
    public sbyte EnemyIdx { get; set; }

    [DataMember(Index = 12)]
    public long StartingValue
    {
      get
      {
        return _startingValue;
      }
      set
      {
        __isset.startingValue = true;
        this._startingValue = value;
      }
    }

    [DataMember(Index = 13)]
    public long Change
    {
      get
      {
        return _change;
      }
      set
      {
        __isset.change = true;
        this._change = value;
      }
    }

    [DataMember(Index = 21)]
    public sbyte HeroSkillIdx
    {
      get
      {
        return _heroSkillIdx;
      }
      set
      {
        __isset.heroSkillIdx = true;
        this._heroSkillIdx = value;
      }
    }

    [DataMember(Index = 22)]
    public sbyte EnemySkillIdx
    {
      get
      {
        return _enemySkillIdx;
      }
      set
      {
        __isset.enemySkillIdx = true;
        this._enemySkillIdx = value;
      }
    }

    [DataMember(Index = 23)]
    public sbyte HeroIdx
    {
      get
      {
        return _heroIdx;
      }
      set
      {
        __isset.heroIdx = true;
        this._heroIdx = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // Only the required field needs a local flag; optional arrivals are recorded in __isset by
      // the setters.
      bool isset_enemyIdx = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // The loop takes fields in whatever order they arrive until a Stop type appears.
        field = iprot.ReadFieldBegin();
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
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // StartingValue and Change are 64-bit on the wire. A field 12 or 13 sent with any other
          // type is skipped, and on a fresh instance it stays unflagged.
          case 12:
            if (field.Type == TType.I64) {
              StartingValue = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I64) {
              Change = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.Byte) {
              HeroSkillIdx = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.Byte) {
              EnemySkillIdx = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.Byte) {
              HeroIdx = iprot.ReadByte();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Matches each ReadFieldBegin with ReadFieldEnd, skipped fields included.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Read never resets earlier state, so a field absent from this message keeps any value and
      // flag it had before the call.
      if (!isset_enemyIdx)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("EnemyHealthChange");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "enemyIdx";
      field.Type = TType.Byte;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(EnemyIdx);
      oprot.WriteFieldEnd();
      // For example, an instance with only Change = -30 set writes field 1 and field 13 (-30), and
      // nothing for 12, 21, 22 or 23.
      if (__isset.startingValue) {
        field.Name = "startingValue";
        field.Type = TType.I64;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(StartingValue);
        oprot.WriteFieldEnd();
      }
      if (__isset.change) {
        field.Name = "change";
        field.Type = TType.I64;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Change);
        oprot.WriteFieldEnd();
      }
      if (__isset.heroSkillIdx) {
        field.Name = "heroSkillIdx";
        field.Type = TType.Byte;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(HeroSkillIdx);
        oprot.WriteFieldEnd();
      }
      if (__isset.enemySkillIdx) {
        field.Name = "enemySkillIdx";
        field.Type = TType.Byte;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(EnemySkillIdx);
        oprot.WriteFieldEnd();
      }
      if (__isset.heroIdx) {
        field.Name = "heroIdx";
        field.Type = TType.Byte;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteByte(HeroIdx);
        oprot.WriteFieldEnd();
      }
      // Stop closes the field list; Read relies on it to leave its loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("EnemyHealthChange(");
      __sb.Append(", EnemyIdx: ");
      __sb.Append(EnemyIdx);
      if (__isset.startingValue) {
        __sb.Append(", StartingValue: ");
        __sb.Append(StartingValue);
      }
      if (__isset.change) {
        __sb.Append(", Change: ");
        __sb.Append(Change);
      }
      if (__isset.heroSkillIdx) {
        __sb.Append(", HeroSkillIdx: ");
        __sb.Append(HeroSkillIdx);
      }
      if (__isset.enemySkillIdx) {
        __sb.Append(", EnemySkillIdx: ");
        __sb.Append(EnemySkillIdx);
      }
      if (__isset.heroIdx) {
        __sb.Append(", HeroIdx: ");
        __sb.Append(HeroIdx);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
