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
  /// A gacha offer in a store: what it costs (currency or in-app purchase), what it draws from, and
  /// when it is shown, unlocked and restocked.
  /// </summary>
  [Serializable]
  public partial class GachaOffer : IConfigSetup, TAbstractBase, TBase
  {
    /// <summary>
    /// Optional fields live behind properties whose setters also raise the matching __isset flag.
    /// Write and ToString emit such a field only when that flag is set, and for reference types
    /// only when the value is also non-null.
    /// </summary>
    private string _currencyId;
    private int _currencyCost;
    private bool _isIAP;
    private string _iapProductId;
    private string _lootBoxId;
    private int _lootBoxDraws;
    private List<string> _gachaPackIds;
    private string _animAssetId;
    private List<string> _eventIds;
    private EventPhases _eventPhases;
    private int _showRank;
    private int _hideRank;
    private int _unlockVipLevel;
    private int _hideVipLevel;
    private bool _doesNotRestock;
    private List<string> _unlockGachaOfferIds;

    private string _packAssetId;

    /// <summary>
    /// A flag stays false only while its property has never been assigned. Assigning 0, false or
    /// null still marks the field as set. For int and bool fields, clearing the flag by hand is the
    /// only way to leave them out of Write again.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool packAssetId;
      public bool currencyId;
      public bool currencyCost;
      public bool isIAP;
      public bool iapProductId;
      public bool lootBoxId;
      public bool lootBoxDraws;
      public bool gachaPackIds;
      public bool animAssetId;
      public bool eventIds;
      public bool eventPhases;
      public bool showRank;
      public bool hideRank;
      public bool unlockVipLevel;
      public bool hideVipLevel;
      public bool doesNotRestock;
      public bool unlockGachaOfferIds;
    }

    public GachaOffer() {
    }

    /// <summary>
    /// GachaOfferId and Name have no __isset flag. Read requires both of them, and Write always
    /// emits them.
    /// </summary>
    [DataMember(Index = 1)]
    public string GachaOfferId { get; set; }

    [DataMember(Index = 2)]
    public string Name { get; set; }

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
    public bool IsIAP {
      get {
        return _isIAP;
      }
      set {
        __isset.isIAP = true;
        this._isIAP = value;
      }
    }

    [DataMember(Index = 6)]
    public string IapProductId {
      get {
        return _iapProductId;
      }
      set {
        __isset.iapProductId = true;
        this._iapProductId = value;
      }
    }

    [DataMember(Index = 7)]
    public string LootBoxId {
      get {
        return _lootBoxId;
      }
      set {
        __isset.lootBoxId = true;
        this._lootBoxId = value;
      }
    }

    [DataMember(Index = 8)]
    public int LootBoxDraws {
      get {
        return _lootBoxDraws;
      }
      set {
        __isset.lootBoxDraws = true;
        this._lootBoxDraws = value;
      }
    }

    /// <summary>
    /// Setup keeps this order in GachaPacks. If a new list is assigned after Setup, GachaPacks goes
    /// stale until Setup runs again.
    /// </summary>
    [DataMember(Index = 9)]
    public List<string> GachaPackIds {
      get {
        return _gachaPackIds;
      }
      set {
        __isset.gachaPackIds = true;
        this._gachaPackIds = value;
      }
    }

    [DataMember(Index = 10)]
    public string AnimAssetId {
      get {
        return _animAssetId;
      }
      set {
        __isset.animAssetId = true;
        this._animAssetId = value;
      }
    }

    [DataMember(Index = 11)]
    public List<string> EventIds {
      get {
        return _eventIds;
      }
      set {
        __isset.eventIds = true;
        this._eventIds = value;
      }
    }

    /// <summary>
    /// Sent on the wire as its int value. Read casts whatever int arrives, including numbers with
    /// no named member.
    /// </summary>
    [DataMember(Index = 12)]
    public EventPhases EventPhases {
      get {
        return _eventPhases;
      }
      set {
        __isset.eventPhases = true;
        this._eventPhases = value;
      }
    }

    [DataMember(Index = 13)]
    public int ShowRank {
      get {
        return _showRank;
      }
      set {
        __isset.showRank = true;
        this._showRank = value;
      }
    }

    [DataMember(Index = 14)]
    public int HideRank {
      get {
        return _hideRank;
      }
      set {
        __isset.hideRank = true;
        this._hideRank = value;
      }
    }

    [DataMember(Index = 15)]
    public int UnlockVipLevel {
      get {
        return _unlockVipLevel;
      }
      set {
        __isset.unlockVipLevel = true;
        this._unlockVipLevel = value;
      }
    }

    [DataMember(Index = 16)]
    public int HideVipLevel {
      get {
        return _hideVipLevel;
      }
      set {
        __isset.hideVipLevel = true;
        this._hideVipLevel = value;
      }
    }

    [DataMember(Index = 17)]
    public bool DoesNotRestock {
      get {
        return _doesNotRestock;
      }
      set {
        __isset.doesNotRestock = true;
        this._doesNotRestock = value;
      }
    }

    [DataMember(Index = 18)]
    public List<string> UnlockGachaOfferIds {
      get {
        return _unlockGachaOfferIds;
      }
      set {
        __isset.unlockGachaOfferIds = true;
        this._unlockGachaOfferIds = value;
      }
    }

    /// <summary>
    /// The asset id of the pack image the store shows for the offer (see PackAsset).
    /// </summary>
    [DataMember(Index = 19)]
    public string PackAssetId {
      get {
        return _packAssetId;
      }
      set {
        __isset.packAssetId = true;
        this._packAssetId = value;
      }
    }

    /// <summary>
    /// Fields may arrive in any order until the Stop marker. A field whose wire type does not match
    /// its ID is skipped rather than failed, and unknown IDs are skipped as well. If a field
    /// appears twice, the later value wins.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These are tracked locally because the two required properties have no __isset flag.
      bool isset_gachaOfferId = false;
      bool isset_name = false;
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
              GachaOfferId = iprot.ReadString();
              isset_gachaOfferId = true;
            } else { 
              // A required field sent with the wrong type is skipped here, so the check below
              // treats it as missing.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Name = iprot.ReadString();
              isset_name = true;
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
            if (field.Type == TType.Bool) {
              IsIAP = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              IapProductId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              LootBoxId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              LootBoxDraws = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.List) {
              {
                // Each occurrence gets a fresh list, so only the elements of the last list field
                // read are kept. The header count drives the loop, and a count of 0 gives an
                // empty, non-null list.
                GachaPackIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  GachaPackIds.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              AnimAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                EventIds = new List<string>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  string _elem6;
                  _elem6 = iprot.ReadString();
                  EventIds.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              EventPhases = (EventPhases)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              ShowRank = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              HideRank = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I32) {
              UnlockVipLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I32) {
              HideVipLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.Bool) {
              DoesNotRestock = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.List) {
              {
                UnlockGachaOfferIds = new List<string>();
                TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  string _elem9;
                  _elem9 = iprot.ReadString();
                  UnlockGachaOfferIds.Add(_elem9);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.String) {
              PackAssetId = iprot.ReadString();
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
      // These checks run only after ReadStructEnd. The protocol has therefore already consumed the
      // whole struct when the exception is thrown.
      if (!isset_gachaOfferId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_name)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Fields are written in ID order. The IDs and wire types here must match the cases in Read, or
    /// Read silently skips the field instead of failing.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GachaOffer");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "gachaOfferId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GachaOfferId);
      oprot.WriteFieldEnd();
      field.Name = "name";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Name);
      oprot.WriteFieldEnd();
      // Reference fields need both a non-null value and the flag. A property set to null keeps its
      // flag but is left out.
      if (CurrencyId != null && __isset.currencyId) {
        field.Name = "currencyId";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CurrencyId);
        oprot.WriteFieldEnd();
      }
      // Value fields depend on the flag alone, so a 0 or false that was read or assigned is
      // written back.
      if (__isset.currencyCost) {
        field.Name = "currencyCost";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurrencyCost);
        oprot.WriteFieldEnd();
      }
      if (__isset.isIAP) {
        field.Name = "isIAP";
        field.Type = TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsIAP);
        oprot.WriteFieldEnd();
      }
      if (IapProductId != null && __isset.iapProductId) {
        field.Name = "iapProductId";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(IapProductId);
        oprot.WriteFieldEnd();
      }
      if (LootBoxId != null && __isset.lootBoxId) {
        field.Name = "lootBoxId";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LootBoxId);
        oprot.WriteFieldEnd();
      }
      if (__isset.lootBoxDraws) {
        field.Name = "lootBoxDraws";
        field.Type = TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LootBoxDraws);
        oprot.WriteFieldEnd();
      }
      if (GachaPackIds != null && __isset.gachaPackIds) {
        field.Name = "gachaPackIds";
        field.Type = TType.List;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          // The element count goes into the header before the elements, and Read loops on exactly
          // that count.
          oprot.WriteListBegin(new TList(TType.String, GachaPackIds.Count));
          foreach (string _iter10 in GachaPackIds)
          {
            oprot.WriteString(_iter10);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (AnimAssetId != null && __isset.animAssetId) {
        field.Name = "animAssetId";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AnimAssetId);
        oprot.WriteFieldEnd();
      }
      if (EventIds != null && __isset.eventIds) {
        field.Name = "eventIds";
        field.Type = TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, EventIds.Count));
          foreach (string _iter11 in EventIds)
          {
            oprot.WriteString(_iter11);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.eventPhases) {
        field.Name = "eventPhases";
        field.Type = TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)EventPhases);
        oprot.WriteFieldEnd();
      }
      if (__isset.showRank) {
        field.Name = "showRank";
        field.Type = TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ShowRank);
        oprot.WriteFieldEnd();
      }
      if (__isset.hideRank) {
        field.Name = "hideRank";
        field.Type = TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HideRank);
        oprot.WriteFieldEnd();
      }
      if (__isset.unlockVipLevel) {
        field.Name = "unlockVipLevel";
        field.Type = TType.I32;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UnlockVipLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.hideVipLevel) {
        field.Name = "hideVipLevel";
        field.Type = TType.I32;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HideVipLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.doesNotRestock) {
        field.Name = "doesNotRestock";
        field.Type = TType.Bool;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(DoesNotRestock);
        oprot.WriteFieldEnd();
      }
      if (UnlockGachaOfferIds != null && __isset.unlockGachaOfferIds) {
        field.Name = "unlockGachaOfferIds";
        field.Type = TType.List;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, UnlockGachaOfferIds.Count));
          foreach (string _iter12 in UnlockGachaOfferIds)
          {
            oprot.WriteString(_iter12);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (PackAssetId != null && __isset.packAssetId) {
        field.Name = "packAssetId";
        field.Type = TType.String;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PackAssetId);
        oprot.WriteFieldEnd();
      }
      // Read's loop ends only at this Stop marker. Without it, the reader would run on into
      // whatever follows.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Optional fields appear here under the same presence rule as Write.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GachaOffer(");
      __sb.Append(", GachaOfferId: ");
      __sb.Append(GachaOfferId);
      __sb.Append(", Name: ");
      __sb.Append(Name);
      if (CurrencyId != null && __isset.currencyId) {
        __sb.Append(", CurrencyId: ");
        __sb.Append(CurrencyId);
      }
      if (__isset.currencyCost) {
        __sb.Append(", CurrencyCost: ");
        __sb.Append(CurrencyCost);
      }
      if (__isset.isIAP) {
        __sb.Append(", IsIAP: ");
        __sb.Append(IsIAP);
      }
      if (IapProductId != null && __isset.iapProductId) {
        __sb.Append(", IapProductId: ");
        __sb.Append(IapProductId);
      }
      if (LootBoxId != null && __isset.lootBoxId) {
        __sb.Append(", LootBoxId: ");
        __sb.Append(LootBoxId);
      }
      if (__isset.lootBoxDraws) {
        __sb.Append(", LootBoxDraws: ");
        __sb.Append(LootBoxDraws);
      }
      if (GachaPackIds != null && __isset.gachaPackIds) {
        __sb.Append(", GachaPackIds: ");
        __sb.Append(GachaPackIds);
      }
      if (AnimAssetId != null && __isset.animAssetId) {
        __sb.Append(", AnimAssetId: ");
        __sb.Append(AnimAssetId);
      }
      if (EventIds != null && __isset.eventIds) {
        __sb.Append(", EventIds: ");
        __sb.Append(EventIds);
      }
      if (__isset.eventPhases) {
        __sb.Append(", EventPhases: ");
        __sb.Append(EventPhases);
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
      if (__isset.doesNotRestock) {
        __sb.Append(", DoesNotRestock: ");
        __sb.Append(DoesNotRestock);
      }
      if (UnlockGachaOfferIds != null && __isset.unlockGachaOfferIds) {
        __sb.Append(", UnlockGachaOfferIds: ");
        __sb.Append(UnlockGachaOfferIds);
      }
      if (PackAssetId != null && __isset.packAssetId) {
        __sb.Append(", PackAssetId: ");
        __sb.Append(PackAssetId);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Resolved in Setup from GachaPackIds, in that order; never written by Write.
    /// </summary>
    public List<GachaPack> GachaPacks { get; private set; }

    /// <summary>
    /// Rebuilds GachaPacks on every call, replacing the previous list. With no GachaPackIds the
    /// result is empty, never null. Every id must resolve in data.GachaPacks, and a duplicate id
    /// adds that pack twice.
    /// </summary>
    public void Setup(Data data) {
      GachaPacks = new List<GachaPack>();
      if (GachaPackIds != null) {
        foreach (var gachaPackId in GachaPackIds) {
          GachaPacks.Add(data.GachaPacks[gachaPackId]);
        }
      }
    }

  }
}
