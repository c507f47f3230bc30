/*
 * Describes one loot reward that can carry a hero, a currency amount and a catalyst amount, with
 * query helpers for callers and Thrift serialization on field IDs 1 to 5. Each property setter
 * raises its Isset flag, and Read assigns through those setters. Write and ToString emit only
 * flagged fields, so anything read from a stream is written back out. Nothing requires a reward to
 * hold exactly one kind, and each Is/Get helper looks only at its own fields.
 */
namespace DORTATIA.Protocol
{
  using System;
  using System.Text;
  using Thrift;
  using Thrift.Collections;
  using Thrift.Protocol;
  using Thrift.Transport;

  [Serializable]
  public partial class LootReward : TAbstractBase, TBase {
    private DORTATIA.Profile.Hero _hero;
    private string _currencyId;
    private int _currencyAmount;
    private string _catalystId;
    private int _catalystAmount;
    /// <summary>
    /// One flag per property, raised by its setter, records which fields were assigned or read.
    /// Write and ToString consult these flags.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool hero;
      public bool currencyId;
      public bool currencyAmount;
      public bool catalystId;
      public bool catalystAmount;
    }

    public LootReward() {
    }

    /// <summary>
    /// Only the hero part is given the config data. A reward without a hero does nothing here.
    /// </summary>
    public void Setup( DORTATIA.Config.Data data) {
      if (IsHero()) {
        Hero.Setup(data);
      }

    }

    public bool IsHero() {
      return Hero != null;
    }

    /// <summary>
    /// A null argument matches any currency, while a null or empty CurrencyId never counts as a
    /// currency. Example: with CurrencyId "gold", IsCurrency() and IsCurrency("gold") are true and
    /// IsCurrency("gems") is false, since Equals compares ordinally and case-sensitively.
    /// </summary>
    public bool IsCurrency( string currencyId = null) {
      return !string.IsNullOrEmpty( CurrencyId) && (currencyId == null || CurrencyId.Equals(currencyId));
    }

    /// <summary>
    /// Returns 0 instead of failing when the reward holds no currency or a different one, so
    /// callers can sum across rewards. Passing null returns the amount of whatever currency is
    /// present.
    /// </summary>
    public int GetCurrencyAmount( string currencyId) {
      var quantity = 0;
      if (IsCurrency( currencyId)) {
        quantity = CurrencyAmount;
      }

      return quantity;
    }

    /// <summary>
    /// Uses the same matching rule as IsCurrency, applied to CatalystId.
    /// </summary>
    public bool IsCatalyst( string catalystId = null) {
      return !string.IsNullOrEmpty( CatalystId) && (catalystId == null || CatalystId.Equals(catalystId));
    }

    /// <summary>
    /// The null default returns the amount for whichever catalyst the reward holds, or 0 if it has
    /// none.
    /// </summary>
    public int GetCatalystAmount( string catalystId = null) {
      var quantity = 0;
      if (IsCatalyst( catalystId)) {
        quantity = CatalystAmount;
      }

      return quantity;
    }

    public DORTATIA.Profile.Hero Hero {
      get {
        return _hero;
      }
      set {
        // Setting null still raises the flag. The serializers check for null separately.
        __isset.hero = true;
        this._hero = value;
      }
    }

    public string CurrencyId {
      get {
        return _currencyId;
      }
      set {
        __isset.currencyId = true;
        this._currencyId = value;
      }
    }

    public int CurrencyAmount {
      get {
        return _currencyAmount;
      }
      set {
        __isset.currencyAmount = true;
        this._currencyAmount = value;
      }
    }

    public string CatalystId {
      get {
        return _catalystId;
      }
      set {
        __isset.catalystId = true;
        this._catalystId = value;
      }
    }

    public int CatalystAmount {
      get {
        return _catalystAmount;
      }
      set {
        __isset.catalystAmount = true;
        this._catalystAmount = value;
      }
    }

    public void Read (TProtocol iprot) {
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
            if (field.Type == TType.Struct) {
              // A fresh Hero is created for each field 1 and filled from the stream.
              Hero = new DORTATIA.Profile.Hero();
              Hero.Read(iprot);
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
              CurrencyAmount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              CatalystId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              CatalystAmount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown field IDs are skipped, so a stream with extra fields still reads.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      // No field is required. An empty struct reads back as a reward with every flag false.
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LootReward");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Hero != null && __isset.hero) {
        field.Name = "hero";
        field.Type = TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Hero.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (CurrencyId != null && __isset.currencyId) {
        field.Name = "currencyId";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CurrencyId);
        oprot.WriteFieldEnd();
      }
      // Integer fields are written whenever they are flagged, including an explicit 0. Reference
      // fields also need a non-null value.
      if (__isset.currencyAmount) {
        field.Name = "currencyAmount";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrencyAmount);
        oprot.WriteFieldEnd();
      }
      if (CatalystId != null && __isset.catalystId) {
        field.Name = "catalystId";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CatalystId);
        oprot.WriteFieldEnd();
      }
      if (__isset.catalystAmount) {
        field.Name = "catalystAmount";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CatalystAmount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      var __sb = new StringBuilder("LootReward(");
      // This flag stops a separator from being placed before the first field that is printed.
      bool __first = true;
      if (Hero != null && __isset.hero) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("Hero: ");
        __sb.Append(Hero== null ? "<null>" : Hero.ToString());
      }
      if (CurrencyId != null && __isset.currencyId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CurrencyId: ");
        __sb.Append(CurrencyId);
      }
      if (__isset.currencyAmount) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CurrencyAmount: ");
        __sb.Append(CurrencyAmount);
      }
      if (CatalystId != null && __isset.catalystId) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CatalystId: ");
        __sb.Append(CatalystId);
      }
      if (__isset.catalystAmount) {
        if(!__first) { __sb.Append(", "); }
        __first = false;
        __sb.Append("CatalystAmount: ");
        __sb.Append(CatalystAmount);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
