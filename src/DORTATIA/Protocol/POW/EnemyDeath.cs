/*
 * Carries one enemy-death event as a Thrift struct holding only a required enemy index. Write
 * always emits field 1. Read accepts fields in any order, skips unknown or mistyped ones, and
 * throws a TProtocolException with INVALID_DATA if no byte-typed field 1 was seen.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


namespace DORTATIA.Protocol.POW {
  [Serializable]
  public class EnemyDeath : TAbstractBase, TBase
  {

    public EnemyDeath() {
    }

    public EnemyDeath(sbyte enemyIdx) : this() {
      this.EnemyIdx = enemyIdx;
    }

    /// <summary>
    /// No isset flag exists for it, so an unset value goes out as 0.
    /// </summary>
    [DataMember(Index = 1)]
    public sbyte EnemyIdx { get; set; }

    public void Read (TProtocol iprot)
    {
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
              // A field 1 sent with a non-byte type is skipped and then counts as missing, so the
              // read ends in INVALID_DATA.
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
      if (!isset_enemyIdx)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("EnemyDeath");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "enemyIdx";
      field.Type = TType.Byte;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(EnemyIdx);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("EnemyDeath(");
      __sb.Append(", EnemyIdx: ");
      __sb.Append(EnemyIdx);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
