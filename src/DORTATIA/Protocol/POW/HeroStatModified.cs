using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.POW
{
  /// <summary>
  /// One modifier applied to a hero stat: the skill that applied it and the amount.
  /// </summary>
  [Serializable]
  public partial class HeroStatModified : TAbstractBase, TBase
  {

    public HeroStatModified() {
    }

    [DataMember(Index = 1)]
    public string SkillId { get; set; }

    [DataMember(Index = 2)]
    public double Amount { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_skillId = false;
      bool isset_amount = false;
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
              SkillId = iprot.ReadString();
              isset_skillId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Double) {
              Amount = iprot.ReadDouble();
              isset_amount = true;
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
      if (!isset_skillId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_amount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("HeroStatModified");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "skillId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SkillId);
      oprot.WriteFieldEnd();
      field.Name = "amount";
      field.Type = TType.Double;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(Amount);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("HeroStatModified(");
      __sb.Append(", SkillId: ");
      __sb.Append(SkillId);
      __sb.Append(", Amount: ");
      __sb.Append(Amount);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
