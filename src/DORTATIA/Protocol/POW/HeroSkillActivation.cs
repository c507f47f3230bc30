using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.POW {
  /// <summary>
  /// A team hero's skill activated: ledger indexes of the hero and of the skill.
  /// </summary>
  [Serializable]
  public class HeroSkillActivation : TAbstractBase, TBase
  {

    public HeroSkillActivation() {
    }

    /// <summary>
    /// Both indexes are sbyte, so each fits in -128 to 127 on the wire.
    /// </summary>
    public HeroSkillActivation(sbyte heroIdx, sbyte skillIdx) : this() {
      this.HeroIdx = heroIdx;
      this.SkillIdx = skillIdx;
    }

    [DataMember(Index = 1)]
    public sbyte HeroIdx { get; set; }

    [DataMember(Index = 2)]
    public sbyte SkillIdx { get; set; }

    /// <summary>
    /// Both indexes are required. If one is missing, or is sent as any type other than Byte, Read
    /// throws INVALID_DATA once the stop field is reached.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_heroIdx = false;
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
              HeroIdx = iprot.ReadByte();
              isset_heroIdx = true;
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
          // Unknown ids are skipped, so extra fields from another sender do not stop the parse.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_heroIdx)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_skillIdx)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Both fields are always written, in id order. The final stop field is what Read's loop waits
    /// for.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("HeroSkillActivation");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "heroIdx";
      field.Type = TType.Byte;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteByte(HeroIdx);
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
      StringBuilder __sb = new StringBuilder("HeroSkillActivation(");
      __sb.Append(", HeroIdx: ");
      __sb.Append(HeroIdx);
      __sb.Append(", SkillIdx: ");
      __sb.Append(SkillIdx);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
