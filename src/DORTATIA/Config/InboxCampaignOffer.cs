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
  /// An offer delivered through an inbox campaign, bought with currency or an in-app purchase.
  /// </summary>
  [Serializable]
  public partial class InboxCampaignOffer : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing fields for the optional members, so that each setter can also raise its flag in
    /// __isset.
    /// </summary>
    private string _display;
    private string _details;
    private string _buySceneId;
    private string _currencyId;
    private int _currencyCost;
    private string _iapProductId;
    private ShowCondition _showCondition;
    private int _showRank;
    private int _hideRank;
    private int _unlockVipLevel;
    private int _hideVipLevel;

    private string _packImageAssetId;

    /// <summary>
    /// Every optional setter raises its flag here, and nothing lowers it. Write and ToString emit
    /// only flagged members. A flagged int is written even when it is 0.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool packImageAssetId;
      public bool display;
      public bool details;
      public bool buySceneId;
      public bool currencyId;
      public bool currencyCost;
      public bool iapProductId;
      public bool showCondition;
      public bool showRank;
      public bool hideRank;
      public bool unlockVipLevel;
      public bool hideVipLevel;
    }

    public InboxCampaignOffer() {
    }

    /// <summary>
    /// OfferId and InboxCampaignId carry no flag because they are required. Read throws without
    /// them, and Write always writes them.
    /// </summary>
    [DataMember(Index = 1)]
    public string OfferId { get; set; }

    [DataMember(Index = 2)]
    public string InboxCampaignId { get; set; }

    [DataMember(Index = 3)]
    public string Display {
      get {
        return _display;
      }
      set {
        __isset.display = true;
        this._display = value;
      }
    }

    [DataMember(Index = 4)]
    public string Details {
      get {
        return _details;
      }
      set {
        __isset.details = true;
        this._details = value;
      }
    }

    [DataMember(Index = 5)]
    public string BuySceneId {
      get {
        return _buySceneId;
      }
      set {
        __isset.buySceneId = true;
        this._buySceneId = value;
      }
    }

    [DataMember(Index = 6)]
    public string CurrencyId {
      get {
        return _currencyId;
      }
      set {
        __isset.currencyId = true;
        this._currencyId = value;
      }
    }

    [DataMember(Index = 7)]
    public int CurrencyCost {
      get {
        return _currencyCost;
      }
      set {
        __isset.currencyCost = true;
        this._currencyCost = value;
      }
    }

    [DataMember(Index = 8)]
    public string IapProductId {
      get {
        return _iapProductId;
      }
      set {
        __isset.iapProductId = true;
        this._iapProductId = value;
      }
    }

    [DataMember(Index = 9)]
    public ShowCondition ShowCondition {
      get {
        return _showCondition;
      }
      set {
        __isset.showCondition = true;
        this._showCondition = value;
      }
    }

    [DataMember(Index = 10)]
    public int ShowRank {
      get {
        return _showRank;
      }
      set {
        __isset.showRank = true;
        this._showRank = value;
      }
    }

    [DataMember(Index = 11)]
    public int HideRank {
      get {
        return _hideRank;
      }
      set {
        __isset.hideRank = true;
        this._hideRank = value;
      }
    }

    [DataMember(Index = 12)]
    public int UnlockVipLevel {
      get {
        return _unlockVipLevel;
      }
      set {
        __isset.unlockVipLevel = true;
        this._unlockVipLevel = value;
      }
    }

    [DataMember(Index = 13)]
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
    [DataMember(Index = 14)]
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
    /// Fields may arrive in any order. An unknown id, or a known id on the wrong wire type, is
    /// skipped rather than rejected. If the same id appears twice, the last value wins.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_offerId = false;
      bool isset_inboxCampaignId = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // Stop ends the struct. Write closes it with WriteFieldStop for this loop to find.
        if (field.Type == TType.Stop) { 
          break;
        }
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
              InboxCampaignId = iprot.ReadString();
              isset_inboxCampaignId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Display = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Details = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              BuySceneId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              CurrencyId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              CurrencyCost = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              IapProductId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              // The cast does not check range, so an int that names no ShowCondition member is
              // kept as it is.
              ShowCondition = (ShowCondition)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              ShowRank = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              HideRank = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              UnlockVipLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              HideVipLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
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
        // ReadFieldEnd runs for every field, skipped ones included, so the protocol stays in step.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The required fields are checked only after the whole struct is consumed. When this throws,
      // the fields already read stay assigned on this object.
      if (!isset_offerId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_inboxCampaignId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Fields are written in id order. The two required ids come first and unconditionally.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("InboxCampaignOffer");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "offerId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(OfferId);
      oprot.WriteFieldEnd();
      field.Name = "inboxCampaignId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(InboxCampaignId);
      oprot.WriteFieldEnd();
      // An optional string is written only when it is both flagged and non-null, so a null
      // assigned through the setter is left out.
      if (Display != null && __isset.display) {
        field.Name = "display";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Display);
        oprot.WriteFieldEnd();
      }
      if (Details != null && __isset.details) {
        field.Name = "details";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Details);
        oprot.WriteFieldEnd();
      }
      if (BuySceneId != null && __isset.buySceneId) {
        field.Name = "buySceneId";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BuySceneId);
        oprot.WriteFieldEnd();
      }
      if (CurrencyId != null && __isset.currencyId) {
        field.Name = "currencyId";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CurrencyId);
        oprot.WriteFieldEnd();
      }
      // The cost is written whenever it is flagged, so an explicit 0 survives a round trip.
      // AffordableInventory treats a cost of 0 as unlimited.
      if (__isset.currencyCost) {
        field.Name = "currencyCost";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrencyCost);
        oprot.WriteFieldEnd();
      }
      if (IapProductId != null && __isset.iapProductId) {
        field.Name = "iapProductId";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(IapProductId);
        oprot.WriteFieldEnd();
      }
      // The enum is written as its raw int, which is what Read casts back.
      if (__isset.showCondition) {
        field.Name = "showCondition";
        field.Type = TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)ShowCondition);
        oprot.WriteFieldEnd();
      }
      if (__isset.showRank) {
        field.Name = "showRank";
        field.Type = TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ShowRank);
        oprot.WriteFieldEnd();
      }
      if (__isset.hideRank) {
        field.Name = "hideRank";
        field.Type = TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HideRank);
        oprot.WriteFieldEnd();
      }
      if (__isset.unlockVipLevel) {
        field.Name = "unlockVipLevel";
        field.Type = TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UnlockVipLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.hideVipLevel) {
        field.Name = "hideVipLevel";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HideVipLevel);
        oprot.WriteFieldEnd();
      }
      if (PackImageAssetId != null && __isset.packImageAssetId) {
        field.Name = "packImageAssetId";
        field.Type = TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PackImageAssetId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Unset optional members are left out of the text, in the same way that Write leaves them out.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("InboxCampaignOffer(");
      __sb.Append(", OfferId: ");
      __sb.Append(OfferId);
      __sb.Append(", InboxCampaignId: ");
      __sb.Append(InboxCampaignId);
      if (Display != null && __isset.display) {
        __sb.Append(", Display: ");
        __sb.Append(Display);
      }
      if (Details != null && __isset.details) {
        __sb.Append(", Details: ");
        __sb.Append(Details);
      }
      if (BuySceneId != null && __isset.buySceneId) {
        __sb.Append(", BuySceneId: ");
        __sb.Append(BuySceneId);
      }
      if (CurrencyId != null && __isset.currencyId) {
        __sb.Append(", CurrencyId: ");
        __sb.Append(CurrencyId);
      }
      if (__isset.currencyCost) {
        __sb.Append(", CurrencyCost: ");
        __sb.Append(CurrencyCost);
      }
      if (IapProductId != null && __isset.iapProductId) {
        __sb.Append(", IapProductId: ");
        __sb.Append(IapProductId);
      }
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
