using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// What evolving a hero into another costs.
  /// </summary>
  [Serializable]
  public partial class HeroEvolutionRecipe : TAbstractBase, TBase
  {
    private string _currencyId;
    private int _currencyCost;
    private List<string> _catalystIds;
    private List<int> _catalystAmounts;
    private string _sourceHeroId;

    /// <summary>
    /// Records which optional fields were assigned through their setters. Write and ToString emit
    /// an optional field only when its flag is set. Assigning null still sets the flag, but a null
    /// reference is left out anyway.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool currencyId;
      public bool currencyCost;
      public bool catalystIds;
      public bool catalystAmounts;
      public bool sourceHeroId;
    }

    public HeroEvolutionRecipe() {
    }

    /// <summary>
    /// Required along with TargetHeroId. Read throws if either is absent, and Write always emits
    /// both with no null check.
    /// </summary>
    [DataMember(Index = 1)]
    public string HeroEvolutionRecipeId { get; set; }

    [DataMember(Index = 2)]
    public string TargetHeroId { get; set; }

    [DataMember(Index = 3)]
    public string CurrencyId {
      get {
        return _currencyId;
      }
      set {
        __isset.currencyId = true;
        this._currencyId = value;
      }
    }

    /// <summary>
    /// A value type, so only the isset flag decides whether it is written. An explicitly set 0 is
    /// written; a 0 that was never assigned is not.
    /// </summary>
    [DataMember(Index = 4)]
    public int CurrencyCost {
      get {
        return _currencyCost;
      }
      set {
        __isset.currencyCost = true;
        this._currencyCost = value;
      }
    }

    [DataMember(Index = 5)]
    public List<string> CatalystIds {
      get {
        return _catalystIds;
      }
      set {
        __isset.catalystIds = true;
        this._catalystIds = value;
      }
    }

    [DataMember(Index = 6)]
    public List<int> CatalystAmounts {
      get {
        return _catalystAmounts;
      }
      set {
        __isset.catalystAmounts = true;
        this._catalystAmounts = value;
      }
    }

    /// <summary>
    /// The config hero that evolves (the recipe's key in Data.HeroEvolutionRecipes).
    /// </summary>
    [DataMember(Index = 7)]
    public string SourceHeroId {
      get {
        return _sourceHeroId;
      }
      set {
        __isset.sourceHeroId = true;
        this._sourceHeroId = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // Required fields are tracked in these locals, not in __isset. They are checked only after
      // the whole struct has been consumed.
      bool isset_heroEvolutionRecipeId = false;
      bool isset_targetHeroId = false;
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
            // A field with the expected id but the wrong wire type is skipped, not rejected. For a
            // required field, Read then throws later as if it were absent.
            if (field.Type == TType.String) {
              HeroEvolutionRecipeId = iprot.ReadString();
              isset_heroEvolutionRecipeId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              TargetHeroId = iprot.ReadString();
              isset_targetHeroId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              CurrencyId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              CurrencyCost = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.List) {
              {
                // A fresh list each time, so a repeated field id replaces the earlier elements
                // instead of appending to them.
                CatalystIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  CatalystIds.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.List) {
              {
                CatalystAmounts = new List<int>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  int _elem6;
                  _elem6 = iprot.ReadI32();
                  CatalystAmounts.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              SourceHeroId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field ids are skipped, so data written with extra fields still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_heroEvolutionRecipeId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_targetHeroId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("HeroEvolutionRecipe");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "heroEvolutionRecipeId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HeroEvolutionRecipeId);
      oprot.WriteFieldEnd();
      field.Name = "targetHeroId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TargetHeroId);
      oprot.WriteFieldEnd();
      if (CurrencyId != null && __isset.currencyId) {
        field.Name = "currencyId";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CurrencyId);
        oprot.WriteFieldEnd();
      }
      if (__isset.currencyCost) {
        field.Name = "currencyCost";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrencyCost);
        oprot.WriteFieldEnd();
      }
      if (CatalystIds != null && __isset.catalystIds) {
        field.Name = "catalystIds";
        field.Type = TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, CatalystIds.Count));
          foreach (string _iter7 in CatalystIds)
          {
            oprot.WriteString(_iter7);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (CatalystAmounts != null && __isset.catalystAmounts) {
        field.Name = "catalystAmounts";
        field.Type = TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.I32, CatalystAmounts.Count));
          foreach (int _iter8 in CatalystAmounts)
          {
            oprot.WriteI32(_iter8);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (SourceHeroId != null && __isset.sourceHeroId) {
        field.Name = "sourceHeroId";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(SourceHeroId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("HeroEvolutionRecipe(");
      __sb.Append(", HeroEvolutionRecipeId: ");
      __sb.Append(HeroEvolutionRecipeId);
      __sb.Append(", TargetHeroId: ");
      __sb.Append(TargetHeroId);
      if (CurrencyId != null && __isset.currencyId) {
        __sb.Append(", CurrencyId: ");
        __sb.Append(CurrencyId);
      }
      if (__isset.currencyCost) {
        __sb.Append(", CurrencyCost: ");
        __sb.Append(CurrencyCost);
      }
      if (CatalystIds != null && __isset.catalystIds) {
        __sb.Append(", CatalystIds: ");
        __sb.Append(CatalystIds);
      }
      if (CatalystAmounts != null && __isset.catalystAmounts) {
        __sb.Append(", CatalystAmounts: ");
        __sb.Append(CatalystAmounts);
      }
      if (SourceHeroId != null && __isset.sourceHeroId) {
        __sb.Append(", SourceHeroId: ");
        __sb.Append(SourceHeroId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
