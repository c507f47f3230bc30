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
  /// The player's amount of one configured currency. Recharging currencies also carry their cap and
  /// the time of the last recharge step.
  /// </summary>
  [Serializable]
  public partial class Currency : TAbstractBase, TBase
  {
    private int _max;
    private DateTimeUTC _lastRechargeTime;

    /// <summary>
    /// Flags only for Max and LastRechargeTime. ConfigCurrencyId and Amount are required.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool max;
      public bool lastRechargeTime;
    }

    public Currency() {
    }

    [DataMember(Index = 1)]
    public string ConfigCurrencyId { get; set; }

    [DataMember(Index = 2)]
    public long Amount { get; set; }

    [DataMember(Index = 3)]
    public int Max {
      get {
        return _max;
      }
      set {
        __isset.max = true;
        this._max = value;
      }
    }

    [DataMember(Index = 4)]
    public DateTimeUTC LastRechargeTime {
      get {
        return _lastRechargeTime;
      }
      set {
        __isset.lastRechargeTime = true;
        this._lastRechargeTime = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // Both ids are checked after ReadStructEnd. A currency without its config id or amount
      // throws INVALID_DATA once the struct has been consumed.
      bool isset_configCurrencyId = false;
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
            if (field.Type == TType.String) {
              ConfigCurrencyId = iprot.ReadString();
              isset_configCurrencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Amount is i64 on the wire. Any other type is skipped, isset_amount stays false, and
            // the read throws.
            if (field.Type == TType.I64) {
              Amount = iprot.ReadI64();
              isset_amount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Max = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              // The new DateTimeUTC is assigned, which sets its flag, before its fields are read.
              // If the nested read fails, a partly read value is left in place.
              LastRechargeTime = new DateTimeUTC();
              LastRechargeTime.Read(iprot);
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
      if (!isset_configCurrencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_amount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Currency");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "configCurrencyId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ConfigCurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "amount";
      field.Type = TType.I64;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Amount);
      oprot.WriteFieldEnd();
      // Max is a value type, so only the flag decides. A Max never assigned is left out, while one
      // set to 0 is written as 0.
      if (__isset.max) {
        field.Name = "max";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Max);
        oprot.WriteFieldEnd();
      }
      // The recharge time is written only when assigned and non-null. Without it,
      // GetEstimatedAmountNow returns the stored Amount.
      if (LastRechargeTime != null && __isset.lastRechargeTime) {
        field.Name = "lastRechargeTime";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        LastRechargeTime.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Currency(");
      __sb.Append(", ConfigCurrencyId: ");
      __sb.Append(ConfigCurrencyId);
      __sb.Append(", Amount: ");
      __sb.Append(Amount);
      if (__isset.max) {
        __sb.Append(", Max: ");
        __sb.Append(Max);
      }
      if (LastRechargeTime != null && __isset.lastRechargeTime) {
        __sb.Append(", LastRechargeTime: ");
        __sb.Append(LastRechargeTime == null ? "<null>" : LastRechargeTime.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
