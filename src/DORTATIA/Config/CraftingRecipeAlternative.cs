using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Definition for CraftingRecipeAlternative.
  /// </summary>
  #if !SILVERLIGHT && !NETFX_CORE
  [Serializable]
  #endif
  public class CraftingRecipeAlternative : TAbstractBase, TBase
  {
    [DataMember(Index = 1)]
    public string CraftingRecipeId { get; set; }
    [DataMember(Index = 11)]
    public LootItemType IngredientType { get; set; }
    [DataMember(Index = 12)]
    public string IngredientId { get; set; }
    [DataMember(Index = 13)]
    public List<string> AlternativeIds { get; set; }

    public CraftingRecipeAlternative() {
    }

    public CraftingRecipeAlternative(string craftingRecipeId, LootItemType ingredientType, string ingredientId, List<string> alternativeIds) : this() {
      this.CraftingRecipeId = craftingRecipeId;
      this.IngredientType = ingredientType;
      this.IngredientId = ingredientId;
      this.AlternativeIds = alternativeIds;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_craftingRecipeId = false;
      bool isset_ingredientType = false;
      bool isset_ingredientId = false;
      bool isset_alternativeIds = false;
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
              CraftingRecipeId = iprot.ReadString();
              isset_craftingRecipeId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              IngredientType = (LootItemType)iprot.ReadI32();
              isset_ingredientType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              IngredientId = iprot.ReadString();
              isset_ingredientId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.List) {
              {
                AlternativeIds = new List<string>();
                TList _list32 = iprot.ReadListBegin();
                for( int _i33 = 0; _i33 < _list32.Count; ++_i33)
                {
                  string _elem34;
                  _elem34 = iprot.ReadString();
                  AlternativeIds.Add(_elem34);
                }
                iprot.ReadListEnd();
              }
              isset_alternativeIds = true;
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
      if (!isset_craftingRecipeId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_ingredientType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_ingredientId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_alternativeIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("CraftingRecipeAlternative");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "craftingRecipeId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(CraftingRecipeId);
      oprot.WriteFieldEnd();
      field.Name = "ingredientType";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)IngredientType);
      oprot.WriteFieldEnd();
      field.Name = "ingredientId";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(IngredientId);
      oprot.WriteFieldEnd();
      field.Name = "alternativeIds";
      field.Type = TType.List;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, AlternativeIds.Count));
        foreach (string _iter35 in AlternativeIds)
        {
          oprot.WriteString(_iter35);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("CraftingRecipeAlternative(");
      __sb.Append(", CraftingRecipeId: ");
      __sb.Append(CraftingRecipeId);
      __sb.Append(", IngredientType: ");
      __sb.Append(IngredientType);
      __sb.Append(", IngredientId: ");
      __sb.Append(IngredientId);
      __sb.Append(", AlternativeIds: ");
      __sb.Append(AlternativeIds);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
