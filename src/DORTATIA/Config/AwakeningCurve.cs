using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config {
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class AwakeningCurve : TAbstractBase, TBase {

    public AwakeningCurve() {
    }

    public AwakeningCurve(string awakeningCurveId, string display, string currencyId, int currencyCost, double statMultiplier) : this() {
      this.AwakeningCurveId = awakeningCurveId;
      this.Display = display;
      this.CurrencyId = currencyId;
      this.CurrencyCost = currencyCost;
      this.StatMultiplier = statMultiplier;
    }

    [DataMember(Index = 1)]
    public string AwakeningCurveId { get; set; }

    [DataMember(Index = 10)]
    public string Display { get; set; }

    [DataMember(Index = 11)]
    public string CurrencyId { get; set; }

    [DataMember(Index = 12)]
    public int CurrencyCost { get; set; }

    [DataMember(Index = 13)]
    public double StatMultiplier { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_awakeningCurveId = false;
      bool isset_display = false;
      bool isset_currencyId = false;
      bool isset_currencyCost = false;
      bool isset_statMultiplier = false;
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
              AwakeningCurveId = iprot.ReadString();
              isset_awakeningCurveId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              Display = iprot.ReadString();
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              CurrencyId = iprot.ReadString();
              isset_currencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              CurrencyCost = iprot.ReadI32();
              isset_currencyCost = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.Double) {
              StatMultiplier = iprot.ReadDouble();
              isset_statMultiplier = true;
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
      if (!isset_awakeningCurveId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_currencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_currencyCost)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_statMultiplier)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("AwakeningCurve");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "awakeningCurveId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AwakeningCurveId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Display);
      oprot.WriteFieldEnd();
      field.Name = "currencyId";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(CurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "currencyCost";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CurrencyCost);
      oprot.WriteFieldEnd();
      field.Name = "statMultiplier";
      field.Type = TType.Double;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(StatMultiplier);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("AwakeningCurve(");
      __sb.Append(", AwakeningCurveId: ");
      __sb.Append(AwakeningCurveId);
      __sb.Append(", Display: ");
      __sb.Append(Display);
      __sb.Append(", CurrencyId: ");
      __sb.Append(CurrencyId);
      __sb.Append(", CurrencyCost: ");
      __sb.Append(CurrencyCost);
      __sb.Append(", StatMultiplier: ");
      __sb.Append(StatMultiplier);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
