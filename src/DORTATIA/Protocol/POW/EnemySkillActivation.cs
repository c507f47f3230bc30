/*
 * Carries one enemy skill activation as a Thrift struct with two required bytes, the enemy index
 * and the skill index, and no optional fields or isset flags. Write always emits both, so unset
 * values go out as 0. Read throws INVALID_DATA if either byte-typed field is missing, checking
 * field 1 before field 2.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


namespace DORTATIA.Protocol.POW {
  [Serializable]
  public class EnemySkillActivation : TAbstractBase, TBase
  {

    public EnemySkillActivation() {
    }

    /// <summary>
    /// The only constructor that sets both required values; the parameterless one leaves them at 0.
    /// </summary>
    public EnemySkillActivation(sbyte enemyIdx, sbyte skillIdx) : this() {
      this.EnemyIdx = enemyIdx;
      this.SkillIdx = skillIdx;
    }

    [DataMember(Index = 1)]
    public sbyte EnemyIdx { get; set; }

    [DataMember(Index = 2)]
    public sbyte SkillIdx { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_enemyIdx = false;
      // Each required field has its own local flag, so a message carrying only one of them is
      // still rejected.
      bool isset_skillIdx = false;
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
          case 2:
            if (field.Type == TType.Byte) {
              SkillIdx = iprot.ReadByte();
              isset_skillIdx = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so extra fields from a sender are ignored.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Both checks come after ReadStructEnd, so the struct is fully consumed even when it is
      // rejected, and values already read remain on the instance.
      if (!isset_enemyIdx)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_skillIdx)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("EnemySkillActivation");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "enemyIdx";
      field.Type = TType.Byte;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(EnemyIdx);
      oprot.WriteFieldEnd();
      field.Name = "skillIdx";
      field.Type = TType.Byte;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(SkillIdx);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("EnemySkillActivation(");
      __sb.Append(", EnemyIdx: ");
      __sb.Append(EnemyIdx);
      __sb.Append(", SkillIdx: ");
      __sb.Append(SkillIdx);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
