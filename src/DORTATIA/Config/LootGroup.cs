/*
 * Carries one loot group config record, an ID, an item type and a list of item ID strings, and
 * moves it to and from a Thrift protocol stream. Read takes each field whose ID and wire type
 * match, decodes the list element by element, skips anything else, and throws INVALID_DATA unless
 * all three fields arrived. Write sends the three fields in ID order with the list length first,
 * so its output satisfies Read.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{

  /// <summary>
  /// defines a list of loot items that can be dropped
  /// </summary>
  [Serializable]
  public class LootGroup : TAbstractBase, TBase
  {

    [DataMember(Index = 1)]
    public string LootGroupId { get; set; }

    [DataMember(Index = 10)]
    public LootItemType ItemType { get; set; }

    /// <summary>
    /// Sent as a Thrift list of strings with field ID 11; Write needs it non-null because it reads
    /// Count.
    /// </summary>
    [DataMember(Index = 11)]
    public List<string> ItemIds { get; set; }
    public LootGroup() {
    }

    /// <summary>
    /// Stores the list reference it is given without copying it.
    /// </summary>
    public LootGroup(string lootGroupId, LootItemType itemType, List<string> itemIds) : this() {
      this.LootGroupId = lootGroupId;
      this.ItemType = itemType;
      this.ItemIds = itemIds;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_lootGroupId = false;
      bool isset_itemType = false;
      bool isset_itemIds = false;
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
            if (field.Type == TType.String) {
              LootGroupId = iprot.ReadString();
              isset_lootGroupId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              ItemType = (LootItemType)iprot.ReadI32();
              isset_itemType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                // A new list replaces any earlier one, so a repeated ID 11 keeps only the last
                // list.
                ItemIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
                // Reads exactly as many strings as the list header announces; a count of 0 yields
                // an empty list that still counts as present.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3 = null;
                  _elem3 = iprot.ReadString();
                  ItemIds.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
              isset_itemIds = true;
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
      if (!isset_lootGroupId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      // The three fields are required and checked in ID order, so an empty ItemIds passes but an
      // absent one fails.
      if (!isset_itemType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_itemIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LootGroup");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "lootGroupId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LootGroupId);
      oprot.WriteFieldEnd();
      field.Name = "itemType";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)ItemType);
      oprot.WriteFieldEnd();
      field.Name = "itemIds";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        // The header declares String elements and the current Count, e.g. three IDs give a header
        // of count 3 followed by three strings.
        oprot.WriteListBegin(new TList(TType.String, ItemIds.Count));
        foreach (string _iter4 in ItemIds)
        {
          oprot.WriteString(_iter4);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("LootGroup(");
      __sb.Append(", LootGroupId: ");
      __sb.Append(LootGroupId);
      __sb.Append(", ItemType: ");
      __sb.Append(ItemType);
      __sb.Append(", ItemIds: ");
      // Appends the list object's own ToString result, which for List<string> is its type name
      // rather than the item IDs.
      __sb.Append(ItemIds);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
