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
  /// A gift that guild members can send one another.
  /// </summary>
  [Serializable]
  public partial class Gift : IConfigSetup, TAbstractBase, TBase
  {
    private string _iconAssetId;
    private int _minRarityId;

    /// <summary>
    /// Only IconAssetId and MinRarityId have flags; GiftId and Display are required and always
    /// written.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool iconAssetId;
      public bool minRarityId;
    }

    public Gift() {
    }

    [DataMember(Index = 1)]
    public string GiftId { get; set; }

    [DataMember(Index = 2)]
    public string Display { get; set; }

    [DataMember(Index = 3)]
    public string IconAssetId {
      get {
        return _iconAssetId;
      }
      set {
        __isset.iconAssetId = true;
        this._iconAssetId = value;
      }
    }

    /// <summary>
    /// Unset, this reads as 0; __isset.minRarityId tells that apart from a configured 0.
    /// </summary>
    [DataMember(Index = 4)]
    public int MinRarityId {
      get {
        return _minRarityId;
      }
      set {
        __isset.minRarityId = true;
        this._minRarityId = value;
      }
    }

    /// <summary>
    /// Unknown ids and type mismatches are skipped, and a repeated field keeps its last value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_giftId = false;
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
              GiftId = iprot.ReadString();
              isset_giftId = true;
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
              IconAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              MinRarityId = iprot.ReadI32();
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
      // Both GiftId and Display must arrive. The check runs after the struct end, so earlier
      // fields are already assigned when it throws.
      if (!isset_giftId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Gift");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "giftId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GiftId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Display);
      oprot.WriteFieldEnd();
      // A null icon id is left out even when its flag is set.
      if (IconAssetId != null && __isset.iconAssetId) {
        field.Name = "iconAssetId";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(IconAssetId);
        oprot.WriteFieldEnd();
      }
      if (__isset.minRarityId) {
        field.Name = "minRarityId";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MinRarityId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Gift(");
      __sb.Append(", GiftId: ");
      __sb.Append(GiftId);
      __sb.Append(", Display: ");
      __sb.Append(Display);
      if (IconAssetId != null && __isset.iconAssetId) {
        __sb.Append(", IconAssetId: ");
        __sb.Append(IconAssetId);
      }
      // An unset MinRarityId is omitted, while one set to 0 prints.
      if (__isset.minRarityId) {
        __sb.Append(", MinRarityId: ");
        __sb.Append(MinRarityId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Resolved in Setup from IconAssetId; never written by Write.
    /// </summary>
    public Asset GiftAsset { get; private set; }

    /// <summary>
    /// Run after Read. GiftAsset is resolved once, so changing IconAssetId later does not update it
    /// until Setup runs again, and a missing icon id gives a null asset.
    /// </summary>
    public void Setup(Data data) {
      GiftAsset = IconAssetId != null ? data.Assets[IconAssetId] : null;
    }

  }
}
