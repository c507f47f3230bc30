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
  /// A currency the player can hold, with its icons and, for energy-like currencies, the recharge rate.
  /// </summary>
  [Serializable]
  public partial class Currency : IConfigSetup, TAbstractBase, TBase
  {
    private string _assetId;
    private string _smallAssetId;
    private string _largeAssetId;
    /// <summary>
    /// The isset flag tells an unset rate from a rate of 0.
    /// </summary>
    private int _rechargeRate;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool assetId;
      public bool smallAssetId;
      public bool largeAssetId;
      public bool rechargeRate;
    }

    public Currency() {
    }

    [DataMember(Index = 1)]
    public string CurrencyId { get; set; }

    [DataMember(Index = 2)]
    public string Display { get; set; }

    [DataMember(Index = 3)]
    public string AssetId {
      get {
        return _assetId;
      }
      set {
        __isset.assetId = true;
        this._assetId = value;
      }
    }

    [DataMember(Index = 4)]
    public string SmallAssetId {
      get {
        return _smallAssetId;
      }
      set {
        __isset.smallAssetId = true;
        this._smallAssetId = value;
      }
    }

    [DataMember(Index = 5)]
    public string LargeAssetId {
      get {
        return _largeAssetId;
      }
      set {
        __isset.largeAssetId = true;
        this._largeAssetId = value;
      }
    }

    [DataMember(Index = 6)]
    public int RechargeRate {
      get {
        return _rechargeRate;
      }
      set {
        __isset.rechargeRate = true;
        this._rechargeRate = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // CurrencyId and Display are required; the three asset ids and the rate are optional.
      bool isset_currencyId = false;
      bool isset_display = false;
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
              CurrencyId = iprot.ReadString();
              isset_currencyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Display = iprot.ReadString();
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              // Setting through the property raises the matching isset flag, which Write and
              // ToString check.
              AssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              SmallAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              LargeAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Any non-I32 type is skipped, so RechargeRate stays unset instead of reading as an
            // assigned 0.
            if (field.Type == TType.I32) {
              RechargeRate = iprot.ReadI32();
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
      // Checked after ReadStructEnd, so the whole struct is consumed before the exception. A
      // required field sent with the wrong type counts as missing.
      if (!isset_currencyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Currency");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "currencyId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(CurrencyId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Display);
      oprot.WriteFieldEnd();
      if (AssetId != null && __isset.assetId) {
        field.Name = "assetId";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AssetId);
        oprot.WriteFieldEnd();
      }
      // Each asset id is written only when it was assigned and is non-null. Assigning null omits
      // it just as never assigning does.
      if (SmallAssetId != null && __isset.smallAssetId) {
        field.Name = "smallAssetId";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(SmallAssetId);
        oprot.WriteFieldEnd();
      }
      if (LargeAssetId != null && __isset.largeAssetId) {
        field.Name = "largeAssetId";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LargeAssetId);
        oprot.WriteFieldEnd();
      }
      // Written whenever flagged, including a rate of 0.
      if (__isset.rechargeRate) {
        field.Name = "rechargeRate";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RechargeRate);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Currency(");
      __sb.Append(", CurrencyId: ");
      __sb.Append(CurrencyId);
      __sb.Append(", Display: ");
      __sb.Append(Display);
      if (AssetId != null && __isset.assetId) {
        __sb.Append(", AssetId: ");
        __sb.Append(AssetId);
      }
      if (SmallAssetId != null && __isset.smallAssetId) {
        __sb.Append(", SmallAssetId: ");
        __sb.Append(SmallAssetId);
      }
      if (LargeAssetId != null && __isset.largeAssetId) {
        __sb.Append(", LargeAssetId: ");
        __sb.Append(LargeAssetId);
      }
      if (__isset.rechargeRate) {
        __sb.Append(", RechargeRate: ");
        __sb.Append(RechargeRate);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Resolved in Setup from AssetId and LargeAssetId; never written by Write.
    /// </summary>
    public Asset Asset { get; private set; }
    /// <summary>
    /// Null when LargeAssetId is null.
    /// </summary>
    public Asset LargeAsset { get; private set; }

    /// <summary>
    /// Only AssetId and LargeAssetId are resolved. SmallAssetId stays an id and has no Asset
    /// property.
    /// </summary>
    public void Setup(Data data) {
      // A non-null id goes straight to the data.Assets indexer, so the assets must be loaded
      // before Setup runs.
      Asset = AssetId != null ? data.Assets[AssetId] : null;
      LargeAsset = LargeAssetId != null ? data.Assets[LargeAssetId] : null;
    }

  }
}
