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
  /// The rewards of one purchase and the kind of offer that gave them.
  /// </summary>
  [Serializable]
  public partial class PurchasePack : TAbstractBase, TBase
  {
    public PurchasePack() {
    }

    [DataMember(Index = 1)]
    public DORTATIA.Config.OfferType RewardType { get; set; }

    [DataMember(Index = 2)]
    public List<PurchaseReward> Rewards { get; set; }

    /// <summary>
    /// The gacha pack drawn, for a gacha offer.
    /// </summary>
    [DataMember(Index = 3)]
    public string GachaPackId { get; set; }

    /// <summary>
    /// No field is required. A missing RewardType keeps its default, and missing Rewards or
    /// GachaPackId stay null.
    /// </summary>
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
            if (field.Type == TType.I32) {
              // The int is cast without a range check, so unknown offer kinds survive as raw
              // values.
              RewardType = (DORTATIA.Config.OfferType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                // A new list for each field 2 on the wire, filled in wire order. If the field is
                // repeated, only the last list is kept.
                Rewards = new List<PurchaseReward>();
                TList _list = iprot.ReadListBegin();
                for (int _i = 0; _i < _list.Count; ++_i)
                {
                  PurchaseReward _elem = new PurchaseReward();
                  _elem.Read(iprot);
                  Rewards.Add(_elem);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              GachaPackId = iprot.ReadString();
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
      TStruct struc = new TStruct("PurchasePack");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "rewardType";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // RewardType is always written, while Rewards and GachaPackId go out only when non-null.
      oprot.WriteI32((int)RewardType);
      oprot.WriteFieldEnd();
      if (Rewards != null) {
        field.Name = "rewards";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The list header takes Rewards.Count before the elements are written. Changing the list
          // during Write makes the foreach throw.
          oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
          foreach (PurchaseReward _iter in Rewards)
          {
            _iter.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (GachaPackId != null) {
        field.Name = "gachaPackId";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GachaPackId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PurchasePack(");
      __sb.Append("RewardType: ");
      __sb.Append(RewardType);
      __sb.Append(", Rewards: ");
      __sb.Append(Rewards);
      __sb.Append(", GachaPackId: ");
      __sb.Append(GachaPackId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
