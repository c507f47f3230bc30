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
  /// One step of raising the cap on owned heroes: how many it adds and what it costs.
  /// </summary>
  [Serializable]
  public partial class HeroMaxUpgrade : TAbstractBase, TBase
  {
    private string _currencyId;
    private int _currencyCost;

    /// <summary>
    /// Only the currency fields are optional. Amount has no flag and is always written.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool currencyId;
      public bool currencyCost;
    }

    public HeroMaxUpgrade() {
    }

    [DataMember(Index = 1)]
    public int Amount { get; set; }

    [DataMember(Index = 2)]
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
    /// Setting 0 still marks the cost as present, so Write emits it. A cost that was never assigned
    /// is left out.
    /// </summary>
    [DataMember(Index = 3)]
    public int CurrencyCost {
      get {
        return _currencyCost;
      }
      set {
        __isset.currencyCost = true;
        this._currencyCost = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // Amount is the one required field, and Read throws INVALID_DATA when the struct ends
      // without it. A missing currency id or cost leaves the property at null or 0 with its flag
      // unset.
      bool isset_amount = false;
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
            if (field.Type == TType.I32) {
              Amount = iprot.ReadI32();
              isset_amount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              CurrencyId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              CurrencyCost = iprot.ReadI32();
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
      if (!isset_amount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("HeroMaxUpgrade");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "amount";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Amount);
      oprot.WriteFieldEnd();
      // Null and never-set are both omitted, so a reader cannot tell them apart.
      if (CurrencyId != null && __isset.currencyId) {
        field.Name = "currencyId";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CurrencyId);
        oprot.WriteFieldEnd();
      }
      if (__isset.currencyCost) {
        field.Name = "currencyCost";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrencyCost);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("HeroMaxUpgrade(");
      __sb.Append(", Amount: ");
      __sb.Append(Amount);
      if (CurrencyId != null && __isset.currencyId) {
        __sb.Append(", CurrencyId: ");
        __sb.Append(CurrencyId);
      }
      if (__isset.currencyCost) {
        __sb.Append(", CurrencyCost: ");
        __sb.Append(CurrencyCost);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
