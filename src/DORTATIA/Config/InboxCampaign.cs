using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class InboxCampaign : TBase {
    private int _totalClaims;
    private List<TemplatePrefetch> _templatePrefetch;
    private List<TemplatePrefetch> _modalTemplatePrefetch;

    [DataMember(Index = 1)]
    public string InboxCampaignId { get; set; }
    [DataMember(Index = 10)]
    public int ShowRank { get; set; }
    [DataMember(Index = 11)]
    public int UnlockRank { get; set; }
    [DataMember(Index = 12)]
    public int HideRank { get; set; }
    [DataMember(Index = 13)]
    public int UnlockVipLevel { get; set; }
    [DataMember(Index = 14)]
    public int HideVipLevel { get; set; }
    [DataMember(Index = 15)]
    public bool VipActiveOnly { get; set; }

    [DataMember(Index = 20)]
    public List<string> EventIds { get; set; }
    [DataMember(Index = 21)]
    public EventPhases EventPhases { get; set; }

    [DataMember(Index = 30)]
    public InboxClaimerType InboxClaimerType { get; set; }
    [DataMember(Index = 31)]
    public List<string> InboxScheduleIds { get; set; }
    [DataMember(Index = 32)]
    public int ClaimIntervalMinutes { get; set; }

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool totalClaims;
      public bool templatePrefetch;
      public bool modalTemplatePrefetch;
    }

    [DataMember(Index = 33)]
    public int TotalClaims
    {
      get
      {
        return _totalClaims;
      }
      set
      {
        __isset.totalClaims = true;
        this._totalClaims = value;
      }
    }

    [DataMember(Index = 40)]
    public int DisplayOrder { get; set; }
    [DataMember(Index = 41)]
    public string AssetId { get; set; }
    [DataMember(Index = 42)]
    public List<string> TemplateIds { get; set; }
    [DataMember(Index = 43)]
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

    [DataMember(Index = 50)]
    public string ModalAssetId { get; set; }
    [DataMember(Index = 51)]
    public List<string> ModalTemplateIds { get; set; }
    [DataMember(Index = 52)]
    public List<TemplatePrefetch> ModalTemplatePrefetch
    {
      get
      {
        return _modalTemplatePrefetch;
      }
      set
      {
        __isset.modalTemplatePrefetch = true;
        this._modalTemplatePrefetch = value;
      }
    }


    public InboxCampaign() {
    }

    public InboxCampaign(string inboxCampaignId, int showRank, int unlockRank, int hideRank, int unlockVipLevel, int hideVipLevel, bool vipActiveOnly, List<string> eventIds, EventPhases eventPhases, InboxClaimerType inboxClaimerType, List<string> inboxScheduleIds, int claimIntervalMinutes, int displayOrder, string assetId, List<string> templateIds, string modalAssetId, List<string> modalTemplateIds) : this() {
      this.InboxCampaignId = inboxCampaignId;
      this.ShowRank = showRank;
      this.UnlockRank = unlockRank;
      this.HideRank = hideRank;
      this.UnlockVipLevel = unlockVipLevel;
      this.HideVipLevel = hideVipLevel;
      this.VipActiveOnly = vipActiveOnly;
      this.EventIds = eventIds;
      this.EventPhases = eventPhases;
      this.InboxClaimerType = inboxClaimerType;
      this.InboxScheduleIds = inboxScheduleIds;
      this.ClaimIntervalMinutes = claimIntervalMinutes;
      this.DisplayOrder = displayOrder;
      this.AssetId = assetId;
      this.TemplateIds = templateIds;
      this.ModalAssetId = modalAssetId;
      this.ModalTemplateIds = modalTemplateIds;
    }

    public void Read (TProtocol iprot)
    {
      bool isset_inboxCampaignId = false;
      bool isset_showRank = false;
      bool isset_unlockRank = false;
      bool isset_hideRank = false;
      bool isset_unlockVipLevel = false;
      bool isset_hideVipLevel = false;
      bool isset_vipActiveOnly = false;
      bool isset_eventIds = false;
      bool isset_eventPhases = false;
      bool isset_inboxClaimerType = false;
      bool isset_inboxScheduleIds = false;
      bool isset_claimIntervalMinutes = false;
      bool isset_displayOrder = false;
      bool isset_assetId = false;
      bool isset_templateIds = false;
      bool isset_modalAssetId = false;
      bool isset_modalTemplateIds = false;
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
              this.InboxCampaignId = iprot.ReadString();
              isset_inboxCampaignId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              this.ShowRank = iprot.ReadI32();
              isset_showRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              this.UnlockRank = iprot.ReadI32();
              isset_unlockRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              this.HideRank = iprot.ReadI32();
              isset_hideRank = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              this.UnlockVipLevel = iprot.ReadI32();
              isset_unlockVipLevel = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I32) {
              this.HideVipLevel = iprot.ReadI32();
              isset_hideVipLevel = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.Bool) {
              this.VipActiveOnly = iprot.ReadBool();
              isset_vipActiveOnly = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.List) {
              {
                this.EventIds = new List<string>();
                TList _list18 = iprot.ReadListBegin();
                for( int _i19 = 0; _i19 < _list18.Count; ++_i19)
                {
                  string _elem20;
                  _elem20 = iprot.ReadString();
                  this.EventIds.Add(_elem20);
                }
                iprot.ReadListEnd();
              }
              isset_eventIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.I32) {
              this.EventPhases = (EventPhases)iprot.ReadI32();
              isset_eventPhases = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.I32) {
              this.InboxClaimerType = (InboxClaimerType)iprot.ReadI32();
              isset_inboxClaimerType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.List) {
              {
                this.InboxScheduleIds = new List<string>();
                TList _list21 = iprot.ReadListBegin();
                for( int _i22 = 0; _i22 < _list21.Count; ++_i22)
                {
                  string _elem23;
                  _elem23 = iprot.ReadString();
                  this.InboxScheduleIds.Add(_elem23);
                }
                iprot.ReadListEnd();
              }
              isset_inboxScheduleIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.I32) {
              this.ClaimIntervalMinutes = iprot.ReadI32();
              isset_claimIntervalMinutes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == TType.I32) {
              this.TotalClaims = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == TType.I32) {
              this.DisplayOrder = iprot.ReadI32();
              isset_displayOrder = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 41:
            if (field.Type == TType.String) {
              this.AssetId = iprot.ReadString();
              isset_assetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 42:
            if (field.Type == TType.List) {
              {
                this.TemplateIds = new List<string>();
                TList _list24 = iprot.ReadListBegin();
                for( int _i25 = 0; _i25 < _list24.Count; ++_i25)
                {
                  string _elem26;
                  _elem26 = iprot.ReadString();
                  this.TemplateIds.Add(_elem26);
                }
                iprot.ReadListEnd();
              }
              isset_templateIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 43:
            if (field.Type == TType.List) {
              {
                this.TemplatePrefetch = new List<TemplatePrefetch>();
                TList _list27 = iprot.ReadListBegin();
                for( int _i28 = 0; _i28 < _list27.Count; ++_i28)
                {
                  TemplatePrefetch _elem29 = new TemplatePrefetch();
                  _elem29 = new TemplatePrefetch();
                  _elem29.Read(iprot);
                  this.TemplatePrefetch.Add(_elem29);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == TType.String) {
              this.ModalAssetId = iprot.ReadString();
              isset_modalAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 51:
            if (field.Type == TType.List) {
              {
                this.ModalTemplateIds = new List<string>();
                TList _list30 = iprot.ReadListBegin();
                for( int _i31 = 0; _i31 < _list30.Count; ++_i31)
                {
                  string _elem32;
                  _elem32 = iprot.ReadString();
                  this.ModalTemplateIds.Add(_elem32);
                }
                iprot.ReadListEnd();
              }
              isset_modalTemplateIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 52:
            if (field.Type == TType.List) {
              {
                this.ModalTemplatePrefetch = new List<TemplatePrefetch>();
                TList _list33 = iprot.ReadListBegin();
                for( int _i34 = 0; _i34 < _list33.Count; ++_i34)
                {
                  TemplatePrefetch _elem35 = new TemplatePrefetch();
                  _elem35 = new TemplatePrefetch();
                  _elem35.Read(iprot);
                  this.ModalTemplatePrefetch.Add(_elem35);
                }
                iprot.ReadListEnd();
              }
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
      if (!isset_inboxCampaignId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_showRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_unlockRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_hideRank)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_unlockVipLevel)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_hideVipLevel)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_vipActiveOnly)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventPhases)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_inboxClaimerType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_inboxScheduleIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_claimIntervalMinutes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayOrder)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_assetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_templateIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_modalAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_modalTemplateIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("InboxCampaign");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "inboxCampaignId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(InboxCampaignId);
      oprot.WriteFieldEnd();
      field.Name = "showRank";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ShowRank);
      oprot.WriteFieldEnd();
      field.Name = "unlockRank";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(UnlockRank);
      oprot.WriteFieldEnd();
      field.Name = "hideRank";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(HideRank);
      oprot.WriteFieldEnd();
      field.Name = "unlockVipLevel";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(UnlockVipLevel);
      oprot.WriteFieldEnd();
      field.Name = "hideVipLevel";
      field.Type = TType.I32;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(HideVipLevel);
      oprot.WriteFieldEnd();
      field.Name = "vipActiveOnly";
      field.Type = TType.Bool;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(VipActiveOnly);
      oprot.WriteFieldEnd();
      field.Name = "eventIds";
      field.Type = TType.List;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, EventIds.Count));
        foreach (string _iter36 in EventIds)
        {
          oprot.WriteString(_iter36);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "eventPhases";
      field.Type = TType.I32;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)EventPhases);
      oprot.WriteFieldEnd();
      field.Name = "inboxClaimerType";
      field.Type = TType.I32;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)InboxClaimerType);
      oprot.WriteFieldEnd();
      field.Name = "inboxScheduleIds";
      field.Type = TType.List;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, InboxScheduleIds.Count));
        foreach (string _iter37 in InboxScheduleIds)
        {
          oprot.WriteString(_iter37);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "claimIntervalMinutes";
      field.Type = TType.I32;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ClaimIntervalMinutes);
      oprot.WriteFieldEnd();
      if (__isset.totalClaims) {
        field.Name = "totalClaims";
        field.Type = TType.I32;
        field.ID = 33;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TotalClaims);
        oprot.WriteFieldEnd();
      }
      field.Name = "displayOrder";
      field.Type = TType.I32;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DisplayOrder);
      oprot.WriteFieldEnd();
      field.Name = "assetId";
      field.Type = TType.String;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AssetId);
      oprot.WriteFieldEnd();
      field.Name = "templateIds";
      field.Type = TType.List;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, TemplateIds.Count));
        foreach (string _iter38 in TemplateIds)
        {
          oprot.WriteString(_iter38);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        field.Name = "templatePrefetch";
        field.Type = TType.List;
        field.ID = 43;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter39 in TemplatePrefetch)
          {
            _iter39.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "modalAssetId";
      field.Type = TType.String;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ModalAssetId);
      oprot.WriteFieldEnd();
      field.Name = "modalTemplateIds";
      field.Type = TType.List;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, ModalTemplateIds.Count));
        foreach (string _iter40 in ModalTemplateIds)
        {
          oprot.WriteString(_iter40);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      if (ModalTemplatePrefetch != null && __isset.modalTemplatePrefetch) {
        field.Name = "modalTemplatePrefetch";
        field.Type = TType.List;
        field.ID = 52;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, ModalTemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter41 in ModalTemplatePrefetch)
          {
            _iter41.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("InboxCampaign(");
      __sb.Append(", InboxCampaignId: ");
      __sb.Append(InboxCampaignId);
      __sb.Append(", ShowRank: ");
      __sb.Append(ShowRank);
      __sb.Append(", UnlockRank: ");
      __sb.Append(UnlockRank);
      __sb.Append(", HideRank: ");
      __sb.Append(HideRank);
      __sb.Append(", UnlockVipLevel: ");
      __sb.Append(UnlockVipLevel);
      __sb.Append(", HideVipLevel: ");
      __sb.Append(HideVipLevel);
      __sb.Append(", VipActiveOnly: ");
      __sb.Append(VipActiveOnly);
      __sb.Append(", EventIds: ");
      __sb.Append(EventIds);
      __sb.Append(", EventPhases: ");
      __sb.Append(EventPhases);
      __sb.Append(", InboxClaimerType: ");
      __sb.Append(InboxClaimerType);
      __sb.Append(", InboxScheduleIds: ");
      __sb.Append(InboxScheduleIds);
      __sb.Append(", ClaimIntervalMinutes: ");
      __sb.Append(ClaimIntervalMinutes);
      if (__isset.totalClaims) {
        __sb.Append(", TotalClaims: ");
        __sb.Append(TotalClaims);
      }
      __sb.Append(", DisplayOrder: ");
      __sb.Append(DisplayOrder);
      __sb.Append(", AssetId: ");
      __sb.Append(AssetId);
      __sb.Append(", TemplateIds: ");
      __sb.Append(TemplateIds);
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        __sb.Append(", TemplatePrefetch: ");
        __sb.Append(TemplatePrefetch);
      }
      __sb.Append(", ModalAssetId: ");
      __sb.Append(ModalAssetId);
      __sb.Append(", ModalTemplateIds: ");
      __sb.Append(ModalTemplateIds);
      if (ModalTemplatePrefetch != null && __isset.modalTemplatePrefetch) {
        __sb.Append(", ModalTemplatePrefetch: ");
        __sb.Append(ModalTemplatePrefetch);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
