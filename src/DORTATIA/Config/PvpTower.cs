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
  /// One tower of a PvP group: its floors and the art shown for it.
  /// </summary>
  [Serializable]
  public partial class PvpTower : IConfigSetup, TAbstractBase, TBase
  {
    private LocalizedString _display;
    private string _assetId;
    private string _animatedNodeAssetId;
    private string _battleIntroAssetId;
    private List<string> _pvpFloorIds;
    private List<string> _templateIds;
    private List<TemplatePrefetch> _templatePrefetch;

    /// <summary>
    /// Setters of the optional fields raise their flag even for null. PvpTowerId, PvpGroupId and
    /// TowerIndex have no flag and are required by Read.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool display;
      public bool assetId;
      public bool animatedNodeAssetId;
      public bool battleIntroAssetId;
      public bool pvpFloorIds;
      public bool templateIds;
      public bool templatePrefetch;
    }

    public PvpTower() {
    }

    [DataMember(Index = 1)]
    public string PvpTowerId { get; set; }

    [DataMember(Index = 2)]
    public string PvpGroupId { get; set; }

    /// <summary>
    /// Counts from 0 within the group. Setup derives IsFirstTower and IsLastTower from it.
    /// </summary>
    [DataMember(Index = 3)]
    public int TowerIndex { get; set; }

    [DataMember(Index = 4)]
    public LocalizedString Display {
      get {
        return _display;
      }
      set {
        __isset.display = true;
        this._display = value;
      }
    }

    [DataMember(Index = 5)]
    public string AssetId {
      get {
        return _assetId;
      }
      set {
        __isset.assetId = true;
        this._assetId = value;
      }
    }

    [DataMember(Index = 6)]
    public string AnimatedNodeAssetId {
      get {
        return _animatedNodeAssetId;
      }
      set {
        __isset.animatedNodeAssetId = true;
        this._animatedNodeAssetId = value;
      }
    }

    [DataMember(Index = 7)]
    public string BattleIntroAssetId {
      get {
        return _battleIntroAssetId;
      }
      set {
        __isset.battleIntroAssetId = true;
        this._battleIntroAssetId = value;
      }
    }

    [DataMember(Index = 8)]
    public List<string> PvpFloorIds {
      get {
        return _pvpFloorIds;
      }
      set {
        __isset.pvpFloorIds = true;
        this._pvpFloorIds = value;
      }
    }

    [DataMember(Index = 9)]
    public List<string> TemplateIds {
      get {
        return _templateIds;
      }
      set {
        __isset.templateIds = true;
        this._templateIds = value;
      }
    }

    [DataMember(Index = 10)]
    public List<TemplatePrefetch> TemplatePrefetch {
      get {
        return _templatePrefetch;
      }
      set {
        __isset.templatePrefetch = true;
        this._templatePrefetch = value;
      }
    }

    /// <summary>
    /// Fields may arrive in any order, and a value with a mismatched wire type is skipped as if
    /// absent. A missing required field throws only after the whole struct is read.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_pvpTowerId = false;
      bool isset_pvpGroupId = false;
      // TowerIndex must be sent explicitly. Without this check an absent index would read as 0 and
      // mark the tower as first.
      bool isset_towerIndex = false;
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
              PvpTowerId = iprot.ReadString();
              isset_pvpTowerId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              PvpGroupId = iprot.ReadString();
              isset_pvpGroupId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              TowerIndex = iprot.ReadI32();
              isset_towerIndex = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              // Assigning a fresh LocalizedString raises the display flag before its contents are
              // read.
              Display = new LocalizedString();
              Display.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              AssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              AnimatedNodeAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              BattleIntroAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.List) {
              {
                // A new list is made each time, so a repeated field id keeps only the last list
                // read.
                PvpFloorIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  PvpFloorIds.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.List) {
              {
                TemplateIds = new List<string>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  string _elem6;
                  _elem6 = iprot.ReadString();
                  TemplateIds.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.List) {
              {
                TemplatePrefetch = new List<TemplatePrefetch>();
                TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  TemplatePrefetch _elem9;
                  // Each element is a nested struct that reads itself from the same protocol.
                  _elem9 = new TemplatePrefetch();
                  _elem9.Read(iprot);
                  TemplatePrefetch.Add(_elem9);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field ids are skipped, so data with extra fields still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_pvpTowerId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_pvpGroupId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_towerIndex)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// The three required fields are written unconditionally, before the optional ones, in field-id
    /// order.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PvpTower");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "pvpTowerId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PvpTowerId);
      oprot.WriteFieldEnd();
      field.Name = "pvpGroupId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PvpGroupId);
      oprot.WriteFieldEnd();
      field.Name = "towerIndex";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TowerIndex);
      oprot.WriteFieldEnd();
      // An optional field needs both a non-null value and its flag.
      if (Display != null && __isset.display) {
        field.Name = "display";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Display.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (AssetId != null && __isset.assetId) {
        field.Name = "assetId";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AssetId);
        oprot.WriteFieldEnd();
      }
      if (AnimatedNodeAssetId != null && __isset.animatedNodeAssetId) {
        field.Name = "animatedNodeAssetId";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AnimatedNodeAssetId);
        oprot.WriteFieldEnd();
      }
      if (BattleIntroAssetId != null && __isset.battleIntroAssetId) {
        field.Name = "battleIntroAssetId";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BattleIntroAssetId);
        oprot.WriteFieldEnd();
      }
      if (PvpFloorIds != null && __isset.pvpFloorIds) {
        field.Name = "pvpFloorIds";
        field.Type = TType.List;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, PvpFloorIds.Count));
          foreach (string _iter10 in PvpFloorIds)
          {
            oprot.WriteString(_iter10);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (TemplateIds != null && __isset.templateIds) {
        field.Name = "templateIds";
        field.Type = TType.List;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, TemplateIds.Count));
          foreach (string _iter11 in TemplateIds)
          {
            oprot.WriteString(_iter11);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        field.Name = "templatePrefetch";
        field.Type = TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          // The header gives the element type Struct and the count, and each element writes
          // itself.
          oprot.WriteListBegin(new TList(TType.Struct, TemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter12 in TemplatePrefetch)
          {
            _iter12.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Required fields always appear; optional ones appear under the same test Write uses.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PvpTower(");
      __sb.Append(", PvpTowerId: ");
      __sb.Append(PvpTowerId);
      __sb.Append(", PvpGroupId: ");
      __sb.Append(PvpGroupId);
      __sb.Append(", TowerIndex: ");
      __sb.Append(TowerIndex);
      if (Display != null && __isset.display) {
        __sb.Append(", Display: ");
        __sb.Append(Display == null ? "<null>" : Display.ToString());
      }
      if (AssetId != null && __isset.assetId) {
        __sb.Append(", AssetId: ");
        __sb.Append(AssetId);
      }
      if (AnimatedNodeAssetId != null && __isset.animatedNodeAssetId) {
        __sb.Append(", AnimatedNodeAssetId: ");
        __sb.Append(AnimatedNodeAssetId);
      }
      if (BattleIntroAssetId != null && __isset.battleIntroAssetId) {
        __sb.Append(", BattleIntroAssetId: ");
        __sb.Append(BattleIntroAssetId);
      }
      if (PvpFloorIds != null && __isset.pvpFloorIds) {
        __sb.Append(", PvpFloorIds: ");
        __sb.Append(PvpFloorIds);
      }
      if (TemplateIds != null && __isset.templateIds) {
        __sb.Append(", TemplateIds: ");
        __sb.Append(TemplateIds);
      }
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        __sb.Append(", TemplatePrefetch: ");
        __sb.Append(TemplatePrefetch);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Resolved in Setup; never written by Write.
    /// </summary>
    public Asset Asset { get; private set; }
    public Asset AnimatedNodeAsset { get; private set; }
    public Asset BattleIntroAsset { get; private set; }
    public List<PvpFloor> PvpFloors { get; private set; }
    public bool IsFirstTower { get; private set; }
    public bool IsLastTower { get; private set; }

    public void Setup(Data data) {
      // Only null counts as absent here. Any other id, including an empty one, is looked up.
      Asset = AssetId != null ? data.Assets[AssetId] : null;
      AnimatedNodeAsset = AnimatedNodeAssetId != null ? data.Assets[AnimatedNodeAssetId] : null;
      BattleIntroAsset = BattleIntroAssetId != null ? data.Assets[BattleIntroAssetId] : null;
      // After Setup PvpFloors is never null: it is empty when there are no ids and otherwise
      // follows the order of PvpFloorIds.
      PvpFloors = new List<PvpFloor>();
      if (PvpFloorIds != null) {
        foreach (var pvpFloorId in PvpFloorIds) {
          PvpFloors.Add(data.PvpFloors[pvpFloorId]);
        }
      }
      // TowerIndex counts from 0 within the group's PvpTowerIds.
      IsFirstTower = TowerIndex == 0;
      // PvpGroupId must name a group in data.PvpGroups. With 4 tower ids the last index is 3, and
      // in a one-tower group index 0 is both first and last.
      IsLastTower = TowerIndex == data.PvpGroups[PvpGroupId].PvpTowerIds.Count - 1;
    }

  }
}
