/*
 * Carries a snapshot of one enemy as a Thrift struct: a required enemy index plus optional 64-bit
 * hp, max hp, attack and turn count. Optional values are set through properties that raise their
 * flags in __isset. Write sends only the flagged ones, in ascending ID order from 12 to 15, so a
 * partial snapshot can carry just the values being reported. Read accepts fields in any order,
 * skips unknown or mistyped ones, and throws INVALID_DATA after the struct if field 1 is absent.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


namespace DORTATIA.Protocol.POW {
  [Serializable]
  public class EnemyState : TAbstractBase, TBase
  {
    private long _hp;
    private long _maxHp;
    private long _attack;
    private long _turnCount;
    /// <summary>
    /// A flag turns true on any assignment, even of 0, so Hp = 0 is written while an unassigned Hp
    /// is not.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool hp;
      public bool maxHp;
      public bool attack;
      public bool turnCount;
    }

    public EnemyState() {
    }

    public EnemyState(sbyte enemyIdx) : this() {
      this.EnemyIdx = enemyIdx;
    }

    /// <summary>
    /// Required and flagless; always written, as 0 if never set.
    /// </summary>
    [DataMember(Index = 1)]
    public sbyte EnemyIdx { get; set; }

    [DataMember(Index = 12)]
    public long Hp
    {
      get
      {
        return _hp;
      }
      set
      {
        __isset.hp = true;
        this._hp = value;
      }
    }

    [DataMember(Index = 13)]
    public long MaxHp
    {
      get
      {
        return _maxHp;
      }
      set
      {
        __isset.maxHp = true;
        this._maxHp = value;
      }
    }

    [DataMember(Index = 14)]
    public long Attack
    {
      get
      {
        return _attack;
      }
      set
      {
        __isset.attack = true;
        this._attack = value;
      }
    }

    [DataMember(Index = 15)]
    public long TurnCount
    {
      get
      {
        return _turnCount;
      }
      set
      {
        __isset.turnCount = true;
        this._turnCount = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // Optional fields need no local flag here because their setters record arrival in __isset.
      bool isset_enemyIdx = false;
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
            if (field.Type == TType.Byte) {
              EnemyIdx = iprot.ReadByte();
              isset_enemyIdx = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Each optional case checks for I64 before reading; a mistyped field is skipped and its
          // old value and flag are kept.
          case 12:
            if (field.Type == TType.I64) {
              Hp = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I64) {
              MaxHp = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I64) {
              Attack = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I64) {
              TurnCount = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs other than 1 and 12 to 15 are skipped.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_enemyIdx)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("EnemyState");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "enemyIdx";
      field.Type = TType.Byte;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(EnemyIdx);
      oprot.WriteFieldEnd();
      // For example, an instance with Hp = 40 and MaxHp = 100 writes IDs 1, 12 (40) and 13 (100),
      // omitting 14 and 15.
      if (__isset.hp) {
        field.Name = "hp";
        field.Type = TType.I64;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Hp);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxHp) {
        field.Name = "maxHp";
        field.Type = TType.I64;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(MaxHp);
        oprot.WriteFieldEnd();
      }
      if (__isset.attack) {
        field.Name = "attack";
        field.Type = TType.I64;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Attack);
        oprot.WriteFieldEnd();
      }
      if (__isset.turnCount) {
        field.Name = "turnCount";
        field.Type = TType.I64;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(TurnCount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists EnemyIdx always and the optional values only when flagged, matching what Write would
    /// send.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("EnemyState(");
      __sb.Append(", EnemyIdx: ");
      __sb.Append(EnemyIdx);
      if (__isset.hp) {
        __sb.Append(", Hp: ");
        __sb.Append(Hp);
      }
      if (__isset.maxHp) {
        __sb.Append(", MaxHp: ");
        __sb.Append(MaxHp);
      }
      if (__isset.attack) {
        __sb.Append(", Attack: ");
        __sb.Append(Attack);
      }
      if (__isset.turnCount) {
        __sb.Append(", TurnCount: ");
        __sb.Append(TurnCount);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
