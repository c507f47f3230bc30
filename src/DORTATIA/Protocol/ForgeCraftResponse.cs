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
  /// What crafting gave (url "forge/craftall"): the rewards of every recipe crafted.
  /// </summary>
  [Serializable]
  public partial class ForgeCraftResponse : TAbstractBase, TBase
  {
    public ForgeCraftResponse() {
    }

    [DataMember(Index = 1)]
    public List<PurchaseReward> Rewards { get; set; }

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
                // Assigned before the elements are read. If an element's Read throws, Rewards
                // keeps the rewards read before it.
                Rewards = new List<PurchaseReward>();
                TList _list = iprot.ReadListBegin();
                for (int _i = 0; _i < _list.Count; ++_i)
                {
                  // Each reward reads its own nested struct, so its rules apply per element.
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
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ForgeCraftResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null list leaves the field out, and the reader then keeps Rewards null. An empty list is
      // written with count 0 and reads back as an empty list.
      if (Rewards != null) {
        field.Name = "rewards";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // Takes the count from the list before writing any element. The list must stay unchanged
          // until WriteListEnd.
          oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
          foreach (PurchaseReward _iter in Rewards)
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
      StringBuilder __sb = new StringBuilder("ForgeCraftResponse(");
      __sb.Append("Rewards: ");
      // Appending a List writes its type name, not the rewards.
      __sb.Append(Rewards);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
