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
  /// One item given by a purchase.
  /// </summary>
  [Serializable]
  public partial class PurchaseReward : TAbstractBase, TBase
  {
    public PurchaseReward() {
    }

    /// <summary>
    /// HighlightReward is left false and the two optional strings stay null. So Write sends false
    /// for field 4 and omits fields 5 and 6.
    /// </summary>
    public PurchaseReward(DORTATIA.Config.LootItemType itemType, string itemId, int itemAmount) : this() {
      this.ItemType = itemType;
      this.ItemId = itemId;
      this.ItemAmount = itemAmount;
    }

    [DataMember(Index = 1)]
    public DORTATIA.Config.LootItemType ItemType { get; set; }

    [DataMember(Index = 2)]
    public string ItemId { get; set; }

    [DataMember(Index = 3)]
    public int ItemAmount { get; set; }

    [DataMember(Index = 4)]
    public bool HighlightReward { get; set; }

    [DataMember(Index = 5)]
    public string LootBoxGroupId { get; set; }

    [DataMember(Index = 6)]
    public string RevealFXOverride { get; set; }

    /// <summary>
    /// Nothing is required. A missing field keeps its default: ItemAmount 0, HighlightReward false,
    /// strings null, ItemType its default value.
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
              // The cast keeps any int, including ones that match no LootItemType member.
              ItemType = (DORTATIA.Config.LootItemType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              ItemId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              ItemAmount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              HighlightReward = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              LootBoxGroupId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              RevealFXOverride = iprot.ReadString();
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
      TStruct struc = new TStruct("PurchaseReward");
      oprot.WriteStructBegin(struc);
      // Fields go out in ID order 1 to 6. Read matches by ID, so it accepts any order.
      TField field = new TField();
      field.Name = "itemType";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)ItemType);
      oprot.WriteFieldEnd();
      if (ItemId != null) {
        field.Name = "itemId";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ItemId);
        oprot.WriteFieldEnd();
      }
      // ItemAmount is always written, so an unset amount goes out as an explicit 0. The reader
      // cannot tell it from a real zero.
      field.Name = "itemAmount";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ItemAmount);
      oprot.WriteFieldEnd();
      // HighlightReward is likewise always sent, false included.
      field.Name = "highlightReward";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(HighlightReward);
      oprot.WriteFieldEnd();
      // The optional strings are dropped only when null. An empty string is still written and read
      // back as empty.
      if (LootBoxGroupId != null) {
        field.Name = "lootBoxGroupId";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LootBoxGroupId);
        oprot.WriteFieldEnd();
      }
      if (RevealFXOverride != null) {
        field.Name = "revealFXOverride";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(RevealFXOverride);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PurchaseReward(");
      __sb.Append("ItemType: ");
      __sb.Append(ItemType);
      __sb.Append(", ItemId: ");
      __sb.Append(ItemId);
      __sb.Append(", ItemAmount: ");
      __sb.Append(ItemAmount);
      __sb.Append(", HighlightReward: ");
      __sb.Append(HighlightReward);
      __sb.Append(", LootBoxGroupId: ");
      __sb.Append(LootBoxGroupId);
      __sb.Append(", RevealFXOverride: ");
      __sb.Append(RevealFXOverride);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
