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
  /// An offer of gems sold through a store product.
  /// </summary>
  [Serializable]
  public partial class GemOffer : TAbstractBase, TBase
  {
    private ShowCondition _showCondition;
    private int _showRank;
    private int _hideRank;
    private int _unlockVipLevel;
    private int _hideVipLevel;

    private string _packImageAssetId;

    /// <summary>
    /// Marks which optional fields were assigned, and Write and ToString emit only marked fields.
    /// OfferId and StoreProductId have no flag and are always written.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool packImageAssetId;
      public bool showCondition;
      public bool showRank;
      public bool hideRank;
      public bool unlockVipLevel;
      public bool hideVipLevel;
    }

    public GemOffer() {
    }

    /// <summary>
    /// Required: Read throws when the input lacks it, and Write emits it with no check.
    /// </summary>
    [DataMember(Index = 1)]
    public string OfferId { get; set; }

    [DataMember(Index = 2)]
    public string StoreProductId { get; set; }

    [DataMember(Index = 3)]
    public ShowCondition ShowCondition {
      get {
        return _showCondition;
      }
      set {
        // Every setter marks its field as set, even for the type's default, so assigning 0 still
        // makes Write emit it.
        __isset.showCondition = true;
        this._showCondition = value;
      }
    }

    [DataMember(Index = 4)]
    public int ShowRank {
      get {
        return _showRank;
      }
      set {
        __isset.showRank = true;
        this._showRank = value;
      }
    }

    [DataMember(Index = 5)]
    public int HideRank {
      get {
        return _hideRank;
      }
      set {
        __isset.hideRank = true;
        this._hideRank = value;
      }
    }

    [DataMember(Index = 6)]
    public int UnlockVipLevel {
      get {
        return _unlockVipLevel;
      }
      set {
        __isset.unlockVipLevel = true;
        this._unlockVipLevel = value;
      }
    }

    [DataMember(Index = 7)]
    public int HideVipLevel {
      get {
        return _hideVipLevel;
      }
      set {
        __isset.hideVipLevel = true;
        this._hideVipLevel = value;
      }
    }

    /// <summary>
    /// The asset id of the pack image the store shows for the offer.
    /// </summary>
    [DataMember(Index = 8)]
    public string PackImageAssetId {
      get {
        return _packImageAssetId;
      }
      set {
        __isset.packImageAssetId = true;
        this._packImageAssetId = value;
      }
    }

    /// <summary>
    /// Read does not reset the object. On a reused instance, fields missing from the input keep
    /// their old values and flags, and a field repeated in the input ends with its last value.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_offerId = false;
      bool isset_storeProductId = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Unknown field ids and fields with a mismatched wire type are skipped, not rejected, so
        // input with extra fields still reads.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              OfferId = iprot.ReadString();
              isset_offerId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              StoreProductId = iprot.ReadString();
              isset_storeProductId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              // The cast does not check the value against ShowCondition's members; any int is
              // stored as it is.
              ShowCondition = (ShowCondition)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              ShowRank = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              HideRank = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              UnlockVipLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              HideVipLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              PackImageAssetId = iprot.ReadString();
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
      // Required fields are checked only after the whole struct is consumed, so when this throws
      // the object is already partly filled.
      if (!isset_offerId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_storeProductId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GemOffer");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, so each block sets Name, Type and ID again before
      // writing.
      TField field = new TField();
      field.Name = "offerId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(OfferId);
      oprot.WriteFieldEnd();
      field.Name = "storeProductId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(StoreProductId);
      oprot.WriteFieldEnd();
      if (__isset.showCondition) {
        field.Name = "showCondition";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)ShowCondition);
        oprot.WriteFieldEnd();
      }
      if (__isset.showRank) {
        field.Name = "showRank";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ShowRank);
        oprot.WriteFieldEnd();
      }
      if (__isset.hideRank) {
        field.Name = "hideRank";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HideRank);
        oprot.WriteFieldEnd();
      }
      if (__isset.unlockVipLevel) {
        field.Name = "unlockVipLevel";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UnlockVipLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.hideVipLevel) {
        field.Name = "hideVipLevel";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HideVipLevel);
        oprot.WriteFieldEnd();
      }
      // A string field is written only when it is both flagged and non-null, so a null assigned
      // through the setter is left out even though its flag is true.
      if (PackImageAssetId != null && __isset.packImageAssetId) {
        field.Name = "packImageAssetId";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PackImageAssetId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Unmarked fields are left out, so an unset int and an int set to 0 print differently.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GemOffer(");
      __sb.Append(", OfferId: ");
      __sb.Append(OfferId);
      __sb.Append(", StoreProductId: ");
      __sb.Append(StoreProductId);
      if (__isset.showCondition) {
        __sb.Append(", ShowCondition: ");
        __sb.Append(ShowCondition);
      }
      if (__isset.showRank) {
        __sb.Append(", ShowRank: ");
        __sb.Append(ShowRank);
      }
      if (__isset.hideRank) {
        __sb.Append(", HideRank: ");
        __sb.Append(HideRank);
      }
      if (__isset.unlockVipLevel) {
        __sb.Append(", UnlockVipLevel: ");
        __sb.Append(UnlockVipLevel);
      }
      if (__isset.hideVipLevel) {
        __sb.Append(", HideVipLevel: ");
        __sb.Append(HideVipLevel);
      }
      if (PackImageAssetId != null && __isset.packImageAssetId) {
        __sb.Append(", PackImageAssetId: ");
        __sb.Append(PackImageAssetId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
