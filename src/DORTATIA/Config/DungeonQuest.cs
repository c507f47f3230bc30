namespace DORTATIA.Config
{
  #if UNITY_5_3_OR_NEWER
  using System;
  #endif
  using System.Collections;
  using System.Collections.Generic;
  #if UNITY_5_3_OR_NEWER
  using UnityEngine;
  #endif
  using System.Text;
  using Thrift;
  using Thrift.Collections;
  using Thrift.Protocol;
  using Thrift.Transport;
  #if UNITY_5_3_OR_NEWER
  using System.Linq;
  using System;
  #elif !SILVERLIGHT
  #endif


  #if UNITY_5_3_OR_NEWER
  [System.Serializable]
  #endif
  public partial class DungeonQuest : ISituationProvider, TAbstractBase, TBase
  {
    #if !SILVERLIGHT
    [System.Serializable]
    #endif
    public struct Isset {
      public bool unlockVipLevel;
      public bool hideVipLevel;
      public bool templatePrefetch;
      public bool totemTemplatePrefetch;
      public bool localizedRewardDisplay;
    }

    private int _unlockVipLevel;
    private int _hideVipLevel;
    private List<TemplatePrefetch> _templatePrefetch;
    private List<TemplatePrefetch> _totemTemplatePrefetch;
    private string _localizedRewardDisplay;

    [DataMember(Index = 1)]
    public string DungeonQuestId { get; set; }

    [DataMember(Index = 10)]
    public int DisplayOrder { get; set; }

    [DataMember(Index = 11)]
    public List<string> EventIds { get; set; }

    [DataMember(Index = 12)]
    public EventPhases EventPhases { get; set; }

    [DataMember(Index = 13)]
    public MissionAvailability Availability { get; set; }

    [DataMember(Index = 14)]
    public int ShowRank { get; set; }

    [DataMember(Index = 15)]
    public int UnlockRank { get; set; }

    [DataMember(Index = 16)]
    public int HideRank { get; set; }

    [DataMember(Index = 40)]
    public int UnlockVipLevel
    {
      get
      {
        return _unlockVipLevel;
      }
      set
      {
        __isset.unlockVipLevel = true;
        this._unlockVipLevel = value;
      }
    }

    [DataMember(Index = 41)]
    public int HideVipLevel
    {
      get
      {
        return _hideVipLevel;
      }
      set
      {
        __isset.hideVipLevel = true;
        this._hideVipLevel = value;
      }
    }

    [DataMember(Index = 17)]
    public string AssetId { get; set; }

    [DataMember(Index = 30)]
    public List<string> TemplateIds { get; set; }

    [DataMember(Index = 31)]
    public List<TemplatePrefetch> TemplatePrefetch
    {
      get
      {
        return _templatePrefetch;
      }
      set
      {
        __isset.templatePrefetch = true;
        this._templatePrefetch = value;
      }
    }

    [DataMember(Index = 32)]
    public List<string> TotemTemplateIds { get; set; }

    [DataMember(Index = 33)]
    public List<TemplatePrefetch> TotemTemplatePrefetch
    {
      get
      {
        return _totemTemplatePrefetch;
      }
      set
      {
        __isset.totemTemplatePrefetch = true;
        this._totemTemplatePrefetch = value;
      }
    }

    [DataMember(Index = 18)]
    public string Display { get; set; }

    [DataMember(Index = 22)]
    public List<string> GachaOfferIds { get; set; }

    [DataMember(Index = 23)]
    public string LocalizedRewardDisplay
    {
      get
      {
        return _localizedRewardDisplay;
      }
      set
      {
        __isset.localizedRewardDisplay = true;
        this._localizedRewardDisplay = value;
      }
    }

    [DataMember(Index = 24)]
    public LocalizedString RewardDisplay { get; set; }

    [DataMember(Index = 50)]
    public string TotemAssetId { get; set; }

    [DataMember(Index = 51)]
    public string MissionRowAssetId { get; set; }

    [DataMember(Index = 60)]
    public List<string> SituationIds { get; set; }

    [DataMember(Index = 61)]
    public List<string> DisplayCurrencyIds { get; set; }

    public Isset __isset;

    public DungeonQuest() {
    }

    public DungeonQuest(string dungeonQuestId, int displayOrder, List<string> eventIds, EventPhases eventPhases, MissionAvailability availability, int showRank, int unlockRank, int hideRank, string assetId, List<string> templateIds, List<string> totemTemplateIds, string display, List<string> gachaOfferIds, LocalizedString rewardDisplay, string totemAssetId, string missionRowAssetId, List<string> situationIds, List<string> displayCurrencyIds) : this() {
      this.DungeonQuestId = dungeonQuestId;
      this.DisplayOrder = displayOrder;
      this.EventIds = eventIds;
      this.EventPhases = eventPhases;
      this.Availability = availability;
      this.ShowRank = showRank;
      this.UnlockRank = unlockRank;
      this.HideRank = hideRank;
      this.AssetId = assetId;
      this.TemplateIds = templateIds;
      this.TotemTemplateIds = totemTemplateIds;
      this.Display = display;
      this.GachaOfferIds = gachaOfferIds;
      this.RewardDisplay = rewardDisplay;
      this.TotemAssetId = totemAssetId;
      this.MissionRowAssetId = missionRowAssetId;
      this.SituationIds = situationIds;
      this.DisplayCurrencyIds = displayCurrencyIds;
    }

    #region ISituationProvider implementation

    public IEnumerable<string> GetAttackerSituationIds ()
    {
      return SituationIds;
    }

    public IEnumerable<string> GetDefenderSituationIds ()
    {
      return new HashSet<string>();
    }

    #endregion

    public void Read (TProtocol iprot)
    {
      bool isset_dungeonQuestId = false;
      bool isset_displayOrder = false;
      bool isset_eventIds = false;
      bool isset_eventPhases = false;
      bool isset_availability = false;
      bool isset_showRank = false;
      bool isset_unlockRank = false;
      bool isset_hideRank = false;
      bool isset_assetId = false;
      bool isset_templateIds = false;
      bool isset_totemTemplateIds = false;
      bool isset_display = false;
      bool isset_gachaOfferIds = false;
      bool isset_rewardDisplay = false;
      bool isset_totemAssetId = false;
      bool isset_missionRowAssetId = false;
      bool isset_situationIds = false;
      bool isset_displayCurrencyIds = false;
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
              DungeonQuestId = iprot.ReadString();
              isset_dungeonQuestId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
              isset_displayOrder = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                EventIds = new List<string>();
                TList _list217 = iprot.ReadListBegin();
                for( int _i218 = 0; _i218 < _list217.Count; ++_i218)
                {
                  string _elem219 = null;
                  _elem219 = iprot.ReadString();
                  EventIds.Add(_elem219);
                }
                iprot.ReadListEnd();
              }
              isset_eventIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              EventPhases = (EventPhases)iprot.ReadI32();
              isset_eventPhases = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              Availability = (MissionAvailability)iprot.ReadI32();
              isset_availability = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              ShowRank = iprot.ReadI32();
              isset_showRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I32) {
              UnlockRank = iprot.ReadI32();
              isset_unlockRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I32) {
              HideRank = iprot.ReadI32();
              isset_hideRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == TType.I32) {
              UnlockVipLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 41:
            if (field.Type == TType.I32) {
              HideVipLevel = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.String) {
              AssetId = iprot.ReadString();
              isset_assetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.List) {
              {
                TemplateIds = new List<string>();
                TList _list220 = iprot.ReadListBegin();
                for( int _i221 = 0; _i221 < _list220.Count; ++_i221)
                {
                  string _elem222 = null;
                  _elem222 = iprot.ReadString();
                  TemplateIds.Add(_elem222);
                }
                iprot.ReadListEnd();
              }
              isset_templateIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.List) {
              {
                TemplatePrefetch = new List<TemplatePrefetch>();
                TList _list223 = iprot.ReadListBegin();
                for( int _i224 = 0; _i224 < _list223.Count; ++_i224)
                {
                  TemplatePrefetch _elem225 = new TemplatePrefetch();
                  _elem225.Read(iprot);
                  TemplatePrefetch.Add(_elem225);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.List) {
              {
                TotemTemplateIds = new List<string>();
                TList _list226 = iprot.ReadListBegin();
                for( int _i227 = 0; _i227 < _list226.Count; ++_i227)
                {
                  string _elem228 = null;
                  _elem228 = iprot.ReadString();
                  TotemTemplateIds.Add(_elem228);
                }
                iprot.ReadListEnd();
              }
              isset_totemTemplateIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == TType.List) {
              {
                TotemTemplatePrefetch = new List<TemplatePrefetch>();
                TList _list229 = iprot.ReadListBegin();
                for( int _i230 = 0; _i230 < _list229.Count; ++_i230)
                {
                  TemplatePrefetch _elem231 = new TemplatePrefetch();
                  _elem231.Read(iprot);
                  TotemTemplatePrefetch.Add(_elem231);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.String) {
              Display = iprot.ReadString();
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.List) {
              {
                GachaOfferIds = new List<string>();
                TList _list232 = iprot.ReadListBegin();
                for( int _i233 = 0; _i233 < _list232.Count; ++_i233)
                {
                  string _elem234 = null;
                  _elem234 = iprot.ReadString();
                  GachaOfferIds.Add(_elem234);
                }
                iprot.ReadListEnd();
              }
              isset_gachaOfferIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.String) {
              LocalizedRewardDisplay = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.Struct) {
              RewardDisplay = new LocalizedString();
              RewardDisplay.Read(iprot);
              isset_rewardDisplay = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == TType.String) {
              TotemAssetId = iprot.ReadString();
              isset_totemAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 51:
            if (field.Type == TType.String) {
              MissionRowAssetId = iprot.ReadString();
              isset_missionRowAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 60:
            if (field.Type == TType.List) {
              {
                SituationIds = new List<string>();
                TList _list235 = iprot.ReadListBegin();
                for( int _i236 = 0; _i236 < _list235.Count; ++_i236)
                {
                  string _elem237 = null;
                  _elem237 = iprot.ReadString();
                  SituationIds.Add(_elem237);
                }
                iprot.ReadListEnd();
              }
              isset_situationIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 61:
            if (field.Type == TType.List) {
              {
                DisplayCurrencyIds = new List<string>();
                TList _list238 = iprot.ReadListBegin();
                for( int _i239 = 0; _i239 < _list238.Count; ++_i239)
                {
                  string _elem240 = null;
                  _elem240 = iprot.ReadString();
                  DisplayCurrencyIds.Add(_elem240);
                }
                iprot.ReadListEnd();
              }
              isset_displayCurrencyIds = true;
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
      if (!isset_dungeonQuestId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayOrder)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventPhases)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_availability)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_showRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_unlockRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_hideRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_assetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_templateIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_totemTemplateIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_gachaOfferIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rewardDisplay)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_totemAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_missionRowAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_situationIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayCurrencyIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("DungeonQuest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "dungeonQuestId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DungeonQuestId);
      oprot.WriteFieldEnd();
      field.Name = "displayOrder";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DisplayOrder);
      oprot.WriteFieldEnd();
      field.Name = "eventIds";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, EventIds.Count));
        foreach (string _iter241 in EventIds)
        {
          oprot.WriteString(_iter241);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "eventPhases";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)EventPhases);
      oprot.WriteFieldEnd();
      field.Name = "availability";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Availability);
      oprot.WriteFieldEnd();
      field.Name = "showRank";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ShowRank);
      oprot.WriteFieldEnd();
      field.Name = "unlockRank";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(UnlockRank);
      oprot.WriteFieldEnd();
      field.Name = "hideRank";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(HideRank);
      oprot.WriteFieldEnd();
      field.Name = "assetId";
      field.Type = TType.String;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AssetId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.String;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Display);
      oprot.WriteFieldEnd();
      field.Name = "gachaOfferIds";
      field.Type = TType.List;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, GachaOfferIds.Count));
        foreach (string _iter242 in GachaOfferIds)
        {
          oprot.WriteString(_iter242);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      if (LocalizedRewardDisplay != null && __isset.localizedRewardDisplay) {
        field.Name = "localizedRewardDisplay";
        field.Type = TType.String;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedRewardDisplay);
        oprot.WriteFieldEnd();
      }
      field.Name = "rewardDisplay";
      field.Type = TType.Struct;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      RewardDisplay.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "templateIds";
      field.Type = TType.List;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, TemplateIds.Count));
        foreach (string _iter243 in TemplateIds)
        {
          oprot.WriteString(_iter243);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        field.Name = "templatePrefetch";
        field.Type = TType.List;
        field.ID = 31;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter244 in TemplatePrefetch)
          {
            _iter244.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "totemTemplateIds";
      field.Type = TType.List;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, TotemTemplateIds.Count));
        foreach (string _iter245 in TotemTemplateIds)
        {
          oprot.WriteString(_iter245);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      if (TotemTemplatePrefetch != null && __isset.totemTemplatePrefetch) {
        field.Name = "totemTemplatePrefetch";
        field.Type = TType.List;
        field.ID = 33;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TotemTemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter246 in TotemTemplatePrefetch)
          {
            _iter246.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.unlockVipLevel) {
        field.Name = "unlockVipLevel";
        field.Type = TType.I32;
        field.ID = 40;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(UnlockVipLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.hideVipLevel) {
        field.Name = "hideVipLevel";
        field.Type = TType.I32;
        field.ID = 41;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(HideVipLevel);
        oprot.WriteFieldEnd();
      }
      field.Name = "totemAssetId";
      field.Type = TType.String;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TotemAssetId);
      oprot.WriteFieldEnd();
      field.Name = "missionRowAssetId";
      field.Type = TType.String;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(MissionRowAssetId);
      oprot.WriteFieldEnd();
      field.Name = "situationIds";
      field.Type = TType.List;
      field.ID = 60;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, SituationIds.Count));
        foreach (string _iter247 in SituationIds)
        {
          oprot.WriteString(_iter247);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "displayCurrencyIds";
      field.Type = TType.List;
      field.ID = 61;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, DisplayCurrencyIds.Count));
        foreach (string _iter248 in DisplayCurrencyIds)
        {
          oprot.WriteString(_iter248);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("DungeonQuest(");
      __sb.Append(", DungeonQuestId: ");
      __sb.Append(DungeonQuestId);
      __sb.Append(", DisplayOrder: ");
      __sb.Append(DisplayOrder);
      __sb.Append(", EventIds: ");
      __sb.Append(EventIds);
      __sb.Append(", EventPhases: ");
      __sb.Append(EventPhases);
      __sb.Append(", Availability: ");
      __sb.Append(Availability);
      __sb.Append(", ShowRank: ");
      __sb.Append(ShowRank);
      __sb.Append(", UnlockRank: ");
      __sb.Append(UnlockRank);
      __sb.Append(", HideRank: ");
      __sb.Append(HideRank);
      if (__isset.unlockVipLevel) {
        __sb.Append(", UnlockVipLevel: ");
        __sb.Append(UnlockVipLevel);
      }
      if (__isset.hideVipLevel) {
        __sb.Append(", HideVipLevel: ");
        __sb.Append(HideVipLevel);
      }
      __sb.Append(", AssetId: ");
      __sb.Append(AssetId);
      __sb.Append(", TemplateIds: ");
      __sb.Append(TemplateIds);
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        __sb.Append(", TemplatePrefetch: ");
        __sb.Append(TemplatePrefetch);
      }
      __sb.Append(", TotemTemplateIds: ");
      __sb.Append(TotemTemplateIds);
      if (TotemTemplatePrefetch != null && __isset.totemTemplatePrefetch) {
        __sb.Append(", TotemTemplatePrefetch: ");
        __sb.Append(TotemTemplatePrefetch);
      }
      __sb.Append(", Display: ");
      __sb.Append(Display);
      __sb.Append(", GachaOfferIds: ");
      __sb.Append(GachaOfferIds);
      if (LocalizedRewardDisplay != null && __isset.localizedRewardDisplay) {
        __sb.Append(", LocalizedRewardDisplay: ");
        __sb.Append(LocalizedRewardDisplay);
      }
      __sb.Append(", RewardDisplay: ");
      __sb.Append(RewardDisplay== null ? "<null>" : RewardDisplay.ToString());
      __sb.Append(", TotemAssetId: ");
      __sb.Append(TotemAssetId);
      __sb.Append(", MissionRowAssetId: ");
      __sb.Append(MissionRowAssetId);
      __sb.Append(", SituationIds: ");
      __sb.Append(SituationIds);
      __sb.Append(", DisplayCurrencyIds: ");
      __sb.Append(DisplayCurrencyIds);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
