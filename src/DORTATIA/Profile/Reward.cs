using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using DORTATIA.Config;

namespace DORTATIA.Profile
{
  /// <summary>
  /// One granted reward: the item's id, its amount and what kind of loot it is.
  /// </summary>
  [Serializable]
  public partial class Reward : TAbstractBase, TBase
  {

    public Reward() {
    }

    /// <summary>
    /// Sets all three required fields. The parameterless constructor leaves Id null and Amount and
    /// Type at zero, and Write still sends them.
    /// </summary>
    public Reward(string id, int amount, LootItemType type) : this() {
      this.Id = id;
      this.Amount = amount;
      this.Type = type;
    }

    [DataMember(Index = 1)]
    public string Id { get; set; }

    [DataMember(Index = 2)]
    public int Amount { get; set; }

    [DataMember(Index = 3)]
    public LootItemType Type { get; set; }

    /// <summary>
    /// Same rules as Relic.Read: fields in any order, unknown or mistyped fields skipped, and all
    /// three fields required, else INVALID_DATA.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_id = false;
      bool isset_amount = false;
      bool isset_type = false;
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
              Id = iprot.ReadString();
              isset_id = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Amount = iprot.ReadI32();
              isset_amount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              // Any int is cast without checking that LootItemType defines it, so an unknown kind
              // is kept as a bare number instead of failing the read.
              Type = (LootItemType)iprot.ReadI32();
              isset_type = true;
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
      if (!isset_id)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_amount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_type)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Reward");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
      field.Name = "amount";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Amount);
      oprot.WriteFieldEnd();
      field.Name = "type";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      // The enum's underlying number is what gets stored, so renumbering LootItemType members
      // changes the meaning of rewards already written.
      oprot.WriteI32((int)Type);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Reward(");
      __sb.Append(", Id: ");
      __sb.Append(Id);
      __sb.Append(", Amount: ");
      __sb.Append(Amount);
      __sb.Append(", Type: ");
      __sb.Append(Type);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
