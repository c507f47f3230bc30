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
  /// Crafts several recipes in one request (url "forge/craftall").
  /// </summary>
  [Serializable]
  public partial class ForgeCraftAllRequest : TAbstractBase, TBase
  {
    public ForgeCraftAllRequest() {
    }

    /// <summary>
    /// Keeps the caller's list itself, not a copy. Changes made to it later show up in what Write
    /// sends.
    /// </summary>
    public ForgeCraftAllRequest(List<string> craftingRecipeIds) : this() {
      this.CraftingRecipeIds = craftingRecipeIds;
    }

    [DataMember(Index = 1)]
    public List<string> CraftingRecipeIds { get; set; }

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
                // A fresh list replaces any earlier one, so a repeated field 1 keeps only its last
                // occurrence. A zero count still gives an empty, non-null list.
                CraftingRecipeIds = new List<string>();
                TList _list = iprot.ReadListBegin();
                for (int _i = 0; _i < _list.Count; ++_i)
                {
                  // If Read fails partway, the property keeps the ids read so far.
                  string _elem = iprot.ReadString();
                  CraftingRecipeIds.Add(_elem);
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
      TStruct struc = new TStruct("ForgeCraftAllRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null list leaves the field out, so the reader keeps CraftingRecipeIds null. An empty
      // list is sent with count 0 and reads back empty.
      if (CraftingRecipeIds != null) {
        field.Name = "craftingRecipeIds";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The count goes in the header before the elements. The list must not change while Write
          // runs, or the count and the elements disagree.
          oprot.WriteListBegin(new TList(TType.String, CraftingRecipeIds.Count));
          foreach (string _iter in CraftingRecipeIds)
          {
            oprot.WriteString(_iter);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ForgeCraftAllRequest(");
      __sb.Append("CraftingRecipeIds: ");
      // Appending a List writes its type name, not the ids.
      __sb.Append(CraftingRecipeIds);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
