using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class FortunesFavor : TAbstractBase, TBase
  {

    public FortunesFavor()
    {
    }

    public FortunesFavor(string fortunesFavorId, int chanceOfAppearance, FortunesFavorBonusType bonusType, List<int> bonusValues) : this() {
      this.FortunesFavorId = fortunesFavorId;
      this.ChanceOfAppearance = chanceOfAppearance;
      this.BonusType = bonusType;
      this.BonusValues = bonusValues;
    }


    [DataMember(Index = 1)]
    public string FortunesFavorId { get; set; }

    [DataMember(Index = 2)]
    public int ChanceOfAppearance { get; set; }

    [DataMember(Index = 3)]
    public FortunesFavorBonusType BonusType { get; set; }

    [DataMember(Index = 4)]
    public List<int> BonusValues { get; set; }

    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      bool fieldFortunesFavorId = false;
      bool fieldChanceOfAppearance = false;
      bool fieldBonusType = false;
      bool fieldBonusValues = false;
      while (true) {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              FortunesFavorId = iprot.ReadString();
              fieldFortunesFavorId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              ChanceOfAppearance = iprot.ReadI32();
              fieldChanceOfAppearance = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              BonusType = (FortunesFavorBonusType)iprot.ReadI32();
              fieldBonusType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List) {
              {
                BonusValues = new List<int>();
                TList _list86 = iprot.ReadListBegin();
                for( int _i87 = 0; _i87 < _list86.Count; ++_i87)
                {
                  int _elem88;
                  _elem88 = iprot.ReadI32();
                  BonusValues.Add(_elem88);
                }
                iprot.ReadListEnd();
              }
              fieldBonusValues = true;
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
      if (!fieldFortunesFavorId) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!fieldChanceOfAppearance) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!fieldBonusType) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!fieldBonusValues) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("FortunesFavor");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "fortunesFavorId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(FortunesFavorId);
      oprot.WriteFieldEnd();
      field.Name = "chanceOfAppearance";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ChanceOfAppearance);
      oprot.WriteFieldEnd();
      field.Name = "bonusType";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)BonusType);
      oprot.WriteFieldEnd();
      field.Name = "bonusValues";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, BonusValues.Count));
        foreach (int _iter89 in BonusValues)
        {
          oprot.WriteI32(_iter89);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("FortunesFavor(");
      __sb.Append(", FortunesFavorId: ");
      __sb.Append(FortunesFavorId);
      __sb.Append(", ChanceOfAppearance: ");
      __sb.Append(ChanceOfAppearance);
      __sb.Append(", BonusType: ");
      __sb.Append(BonusType);
      __sb.Append(", BonusValues: ");
      __sb.Append(BonusValues);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
