using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// One reward of a store offer.
  /// </summary>
  [Serializable]
  public partial class StoreOfferReward : TAbstractBase, TBase
  {
    public StoreOfferReward() {
    }

    [DataMember(Index = 1)]
    public LootReward Reward { get; set; }

    public void Read (TProtocol iprot)
    {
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
            if (field.Type == TType.Struct) {
              // A fresh LootReward is made for each field 1 read, so a reward read earlier is not
              // reused.
              Reward = new LootReward();
              Reward.Read(iprot);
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
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("StoreOfferReward");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null Reward leaves field 1 out, and it reads back as null.
      if (Reward != null) {
        field.Name = "reward";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Reward.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("StoreOfferReward(");
      __sb.Append("Reward: ");
      __sb.Append(Reward);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
