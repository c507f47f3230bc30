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
  /// The rewards of a confirmed app-store purchase.
  /// </summary>
  [Serializable]
  public partial class StoreBuyOfferResponse : TAbstractBase, TBase
  {
    public StoreBuyOfferResponse() {
    }

    [DataMember(Index = 1)]
    public List<StoreOfferReward> Rewards { get; set; }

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
            if (field.Type == TType.List) {
              {
                // A new list for each field 1 read. An empty list reads back as empty, while a
                // missing field leaves Rewards null.
                Rewards = new List<StoreOfferReward>();
                TList _list = iprot.ReadListBegin();
                for (int _i = 0; _i < _list.Count; ++_i)
                {
                  // Each element is read as a whole struct in list order, so the rewards keep the
                  // server's order.
                  StoreOfferReward _elem = new StoreOfferReward();
                  _elem.Read(iprot);
                  Rewards.Add(_elem);
                }
                iprot.ReadListEnd();
              }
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
      TStruct struc = new TStruct("StoreBuyOfferResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null Rewards leaves field 1 out, and it reads back as null, not as an empty list.
      if (Rewards != null) {
        field.Name = "rewards";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The element type is declared as Struct, and the count comes from Rewards.Count before
          // any element is written.
          oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
          foreach (StoreOfferReward _iter in Rewards)
          {
            _iter.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("StoreBuyOfferResponse(");
      __sb.Append("Rewards: ");
      __sb.Append(Rewards);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
