/*
 * Holds one event skill type config record: an id, a localized display name, an icon asset id and
 * a display order, carried over a Thrift protocol. Read fills the four properties by field ID and
 * throws if any is missing. Write emits them in ID order, then a stop marker. After the data is
 * loaded, Setup resolves IconAssetId into IconAsset through the shared Data's asset lookup.
 */
using System;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;

namespace DORTATIA.Config
{
  [Serializable]
  public class EventSkillType : IConfigSetup, TAbstractBase, TBase
  {
    public EventSkillType() {
    }

    public EventSkillType(string eventSkillTypeId, LocalizedString display, string iconAssetId, int displayOrder) : this() {
      this.EventSkillTypeId = eventSkillTypeId;
      this.Display = display;
      this.IconAssetId = iconAssetId;
      this.DisplayOrder = displayOrder;
    }

    /// <summary>
    /// Not serialized; stays null until Setup is called.
    /// </summary>
    public Asset IconAsset {
      get;
      private set;
    }


    /// <summary>
    /// IconAssetId must already be set, by Read or the constructor, before this lookup runs.
    /// </summary>
    public void Setup(Data data) {
      IconAsset = data.Assets[IconAssetId];
    }


    /// <summary>
    /// These indexes match the Thrift field IDs used by Read and Write: 1, 10, 12 and 13.
    /// </summary>
    [DataMember(Index = 1)]
    public string EventSkillTypeId { get; set; }

    [DataMember(Index = 10)]
    public LocalizedString Display { get; set; }

    [DataMember(Index = 12)]
    public string IconAssetId { get; set; }

    [DataMember(Index = 13)]
    public int DisplayOrder { get; set; }

    public void Read (TProtocol iprot)
    {
      // These flags record which required fields arrived. The properties alone cannot show this;
      // for example, a DisplayOrder of 0 looks the same whether it was sent or not.
      bool isset_EventSkillTypeId = false;
      bool isset_Display = false;
      bool isset_IconAssetId = false;
      bool isset_DisplayOrder = false;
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
            // A field with the right ID but the wrong wire type is skipped, not read. Its flag
            // stays false, so Read throws at the end.
            if (field.Type == TType.String) {
              EventSkillTypeId = iprot.ReadString();
              isset_EventSkillTypeId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Struct) {
              // A new LocalizedString is created each time and reads its own nested struct from
              // the same stream.
              Display = new LocalizedString();
              Display.Read(iprot);
              isset_Display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              IconAssetId = iprot.ReadString();
              isset_IconAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
              isset_DisplayOrder = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped, so data with extra fields still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Presence is checked only after the whole struct has been read. If any of the four fields
      // is missing, Read throws INVALID_DATA.
      if (!isset_EventSkillTypeId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_Display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_IconAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_DisplayOrder)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// All four fields are written with no presence check, so every one must be set before calling.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("EventSkillType");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "eventSkillTypeId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(EventSkillTypeId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      Display.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "iconAssetId";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(IconAssetId);
      oprot.WriteFieldEnd();
      field.Name = "displayOrder";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DisplayOrder);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("EventSkillType(");
      __sb.Append(", EventSkillTypeId: ");
      __sb.Append(EventSkillTypeId);
      __sb.Append(", Display: ");
      // Display prints as "<null>" when unset. Null strings append nothing.
      __sb.Append(Display == null ? "<null>" : Display.ToString());
      __sb.Append(", IconAssetId: ");
      __sb.Append(IconAssetId);
      __sb.Append(", DisplayOrder: ");
      __sb.Append(DisplayOrder);
      __sb.Append(")");
      return __sb.ToString();
    }
  }

}
