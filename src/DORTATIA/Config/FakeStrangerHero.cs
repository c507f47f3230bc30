using System;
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
  public class FakeStrangerHero : TAbstractBase, TBase
  {

    public FakeStrangerHero()
    {
    }

    public FakeStrangerHero(AffinityID affinityId, int rarityId, string heroId) : this() {
      this.AffinityId = affinityId;
      this.RarityId = rarityId;
      this.HeroId = heroId;
    }


    [DataMember(Index = 10)]
    public AffinityID AffinityId { get; set; }

    [DataMember(Index = 11)]
    public int RarityId { get; set; }

    [DataMember(Index = 12)]
    public string HeroId { get; set; }

    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      bool fieldAffinityId = false;
      bool fieldRarityId = false;
      bool fieldHeroId = false;
      while (true) {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 10:
            if (field.Type == TType.I32) {
              AffinityId = (AffinityID)iprot.ReadI32();
              fieldAffinityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              RarityId = iprot.ReadI32();
              fieldRarityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              HeroId = iprot.ReadString();
              fieldHeroId = true;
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
      if (!fieldAffinityId) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!fieldRarityId) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!fieldHeroId) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("FakeStrangerHero");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "affinityId";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)AffinityId);
      oprot.WriteFieldEnd();
      field.Name = "rarityId";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RarityId);
      oprot.WriteFieldEnd();
      field.Name = "heroId";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HeroId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("FakeStrangerHero(");
      __sb.Append(", AffinityId: ");
      __sb.Append(AffinityId);
      __sb.Append(", RarityId: ");
      __sb.Append(RarityId);
      __sb.Append(", HeroId: ");
      __sb.Append(HeroId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
