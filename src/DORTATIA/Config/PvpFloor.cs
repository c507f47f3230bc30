/*
 * Holds one floor of a PvP tower as a Thrift struct. Read fills the id, display, asset, template
 * and featured-reward fields from a TProtocol stream and rejects the record if any required field
 * is absent. Write emits those fields back under the same field IDs. After reading, Setup must be
 * called with the loaded Data so the floor can resolve its Asset and owning PvpTower and work out
 * where it sits in that tower's floor list. TemplatePrefetch is the only optional field; its
 * presence is tracked in __isset and decides whether Write and ToString include it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  public class PvpFloor : IConfigSetup, TBase
  {
    /// <summary>
    /// Turns the id strings set by Read into objects, so PvpTowerId and AssetId must already be set
    /// and must match entries in data.PvpTowers and data.Assets. The floor's position comes from
    /// the tower's PvpFloorIds list, not from DisplayOrder.
    /// </summary>
    public void Setup(Data data)
    {
      Asset = data.Assets[AssetId];
      PvpTower = data.PvpTowers[PvpTowerId];
      // If PvpFloorId is not in the tower's list, IndexOf yields -1, so FloorIndex is -1 and
      // IsFirstFloor is false.
      FloorIndex = PvpTower.PvpFloorIds.IndexOf(PvpFloorId);
      IsFirstFloor = FloorIndex == 0;
      // Example: with PvpFloorIds ["f1", "f2", "f3"] and this floor "f3", FloorIndex is 2, which
      // equals Count - 1, so IsLastFloor is true and IsFirstFloor is false. A one-floor tower
      // makes both true.
      IsLastFloor = FloorIndex == PvpTower.PvpFloorIds.Count - 1;
    }

    public Asset Asset { get; private set; }

    /// <summary>
    /// Back-reference set by Setup. It is marked NonSerialized so runtime serialization leaves the
    /// resolved tower out and only PvpTowerId is kept.
    /// </summary>
    [System.NonSerialized]
    public PvpTower PvpTower;

    public int FloorIndex { get; private set; }

    public bool IsFirstFloor { get; private set; }

    public bool IsLastFloor { get; private set; }
    public PvpFloor() {
    }

    /// <summary>
    /// Sets every field that Read treats as required. TemplatePrefetch is not assigned, so
    /// __isset.templatePrefetch stays false and Write omits field 22 until the property is set.
    /// </summary>
    public PvpFloor(
      string pvpFloorId,
      string pvpTowerId,
      LocalizedString display,
      int displayOrder,
      string assetId,
      List<string> templateIds,
      LootItemType featuredRewardType,
      string featuredRewardId,
      int featuredRewardAmount) : this() {
      this.PvpFloorId = pvpFloorId;
      this.PvpTowerId = pvpTowerId;
      this.Display = display;
      this.DisplayOrder = displayOrder;
      this.AssetId = assetId;
      this.TemplateIds = templateIds;
      this.FeaturedRewardType = featuredRewardType;
      this.FeaturedRewardId = featuredRewardId;
      this.FeaturedRewardAmount = featuredRewardAmount;
    }

    [DataMember(Index = 1)]
    public string PvpFloorId { get; set; }

    [DataMember(Index = 2)]
    public string PvpTowerId { get; set; }

    [DataMember(Index = 10)]
    public LocalizedString Display { get; set; }

    [DataMember(Index = 11)]
    public int DisplayOrder { get; set; }

    [DataMember(Index = 20)]
    public string AssetId { get; set; }

    [DataMember(Index = 21)]
    public List<string> TemplateIds { get; set; }

    /// <summary>
    /// Presence flags for optional fields. A flag turns true whenever the property setter runs,
    /// even with null, and nothing here clears it.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool templatePrefetch;
    }

    private List<TemplatePrefetch> _templatePrefetch;
    [DataMember(Index = 22)]
    public List<TemplatePrefetch> TemplatePrefetch
    {
      get {
        return _templatePrefetch;
      }
      // Assigning through this setter is what makes Write and ToString include the list; assigning
      // _templatePrefetch directly would leave the flag false.
      set {
        __isset.templatePrefetch = true;
        this._templatePrefetch = value;
      }
    }


    public Isset __isset;

    [DataMember(Index = 50)]
    public LootItemType FeaturedRewardType { get; set; }

    [DataMember(Index = 51)]
    public string FeaturedRewardId { get; set; }

    [DataMember(Index = 52)]
    public int FeaturedRewardAmount { get; set; }

    /// <summary>
    /// Reads fields in whatever order the stream gives until the Stop marker, then checks that each
    /// required field was seen. The local isset_ flags are separate from __isset and only cover
    /// this one read.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_pvpFloorId = false;
      bool isset_pvpTowerId = false;
      bool isset_display = false;
      bool isset_displayOrder = false;
      bool isset_assetId = false;
      bool isset_templateIds = false;
      bool isset_featuredRewardType = false;
      bool isset_featuredRewardId = false;
      bool isset_featuredRewardAmount = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Unknown field IDs are skipped, so data with extra fields still reads. A known ID with
        // the wrong wire type is skipped too and then counts as missing.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              PvpFloorId = iprot.ReadString();
              isset_pvpFloorId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              PvpTowerId = iprot.ReadString();
              isset_pvpTowerId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Struct) {
              Display = new LocalizedString();
              Display.Read(iprot);
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
              isset_displayOrder = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.String) {
              AssetId = iprot.ReadString();
              isset_assetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.List) {
              {
                // Each list read allocates a new list, which replaces any list assigned earlier
                // rather than appending to it.
                TemplateIds = new List<string>();
                TList _list16 = iprot.ReadListBegin();
                for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
                {
                  string _elem18 = null;
                  _elem18 = iprot.ReadString();
                  TemplateIds.Add(_elem18);
                }
                iprot.ReadListEnd();
              }
              isset_templateIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.List) {
              {
                // Assigning through the property sets __isset.templatePrefetch, so a floor read
                // with field 22 writes it back out. No required-field check follows for this
                // field.
                TemplatePrefetch = new List<TemplatePrefetch>();
                TList _list19 = iprot.ReadListBegin();
                for( int _i20 = 0; _i20 < _list19.Count; ++_i20)
                {
                  Config.TemplatePrefetch _elem21 = new Config.TemplatePrefetch();
                  _elem21.Read(iprot);
                  TemplatePrefetch.Add(_elem21);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == TType.I32) {
              // The raw int is cast without validation, so a value with no named LootItemType
              // member is kept as it is.
              FeaturedRewardType = (LootItemType)iprot.ReadI32();
              isset_featuredRewardType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 51:
            if (field.Type == TType.String) {
              FeaturedRewardId = iprot.ReadString();
              isset_featuredRewardId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 52:
            if (field.Type == TType.I32) {
              FeaturedRewardAmount = iprot.ReadI32();
              isset_featuredRewardAmount = true;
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
      // A required field missing from the stream fails the whole read with INVALID_DATA, and
      // fields already assigned above stay on the object.
      if (!isset_pvpFloorId) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_pvpTowerId) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_display) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_displayOrder) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_assetId) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_templateIds) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_featuredRewardType) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_featuredRewardId) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_featuredRewardAmount) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
    }

    /// <summary>
    /// Writes the required fields unconditionally, so Display and TemplateIds must be non-null
    /// before calling, because Display.Write and TemplateIds.Count are used directly. A single
    /// TField is reused, with its name, type and ID reset before each field.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PvpFloor");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "pvpFloorId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PvpFloorId);
      oprot.WriteFieldEnd();
      field.Name = "pvpTowerId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PvpTowerId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      Display.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "displayOrder";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DisplayOrder);
      oprot.WriteFieldEnd();
      field.Name = "assetId";
      field.Type = TType.String;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AssetId);
      oprot.WriteFieldEnd();
      field.Name = "templateIds";
      field.Type = TType.List;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, TemplateIds.Count));
        foreach (string _iter22 in TemplateIds)
        {
          oprot.WriteString(_iter22);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // Field 22 is written only when the list is non-null and was assigned through its setter.
      // Otherwise it is left out and a reader sees it as absent.
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        field.Name = "templatePrefetch";
        field.Type = TType.List;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, TemplatePrefetch.Count));
          foreach (Config.TemplatePrefetch _iter23 in TemplatePrefetch)
          {
            _iter23.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "featuredRewardType";
      field.Type = TType.I32;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)FeaturedRewardType);
      oprot.WriteFieldEnd();
      field.Name = "featuredRewardId";
      field.Type = TType.String;
      field.ID = 51;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(FeaturedRewardId);
      oprot.WriteFieldEnd();
      field.Name = "featuredRewardAmount";
      field.Type = TType.I32;
      field.ID = 52;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(FeaturedRewardAmount);
      oprot.WriteFieldEnd();
      // The Stop marker ends the struct; Read loops until it sees this marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a debug string. List fields are appended through their own ToString, and
    /// TemplatePrefetch appears only under the same condition Write uses.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PvpFloor(");
      
      __sb.Append(", PvpFloorId: ");
      __sb.Append(PvpFloorId);
      __sb.Append(", PvpTowerId: ");
      __sb.Append(PvpTowerId);
      __sb.Append(", Display: ");
      __sb.Append(Display== null ? "<null>" : Display.ToString());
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

      __sb.Append(", FeaturedRewardType: ");
      __sb.Append(FeaturedRewardType);
      __sb.Append(", FeaturedRewardId: ");
      __sb.Append(FeaturedRewardId);
      __sb.Append(", FeaturedRewardAmount: ");
      __sb.Append(FeaturedRewardAmount);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
