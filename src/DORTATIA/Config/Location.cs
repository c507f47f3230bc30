/*
 * Carries one map location's config record and moves it to and from a Thrift protocol stream. Read
 * loops over the incoming fields, keeps each one whose ID and wire type it expects, skips the
 * rest, and then throws INVALID_DATA unless all seven fields arrived. Write emits the same seven
 * fields in ascending ID order and ends with a stop marker, so a fully populated instance written
 * by Write passes Read's checks.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Defines a map location
  /// </summary>
  [Serializable]
  public class Location : TAbstractBase, TBase
  {

    /// <summary>
    /// <br/>
    /// unique id
    /// </summary>
    [DataMember(Index = 1)]
    public string LocationId { get; set; }

    /// <summary>
    /// Localized display text, carried on the wire as nested struct field 2 and decoded by
    /// LocalizedString's own Read.
    /// </summary>
    [DataMember(Index = 2)]
    public LocalizedString Display { get; set; }

    /// <summary>
    /// <br/>
    /// asset Id for an icon displayed in a UI Image component in callback
    /// </summary>
    [DataMember(Index = 3)]
    public string ImageAssetId { get; set; }

    /// <summary>
    /// <br/>
    /// order for displaying, used for list display and ui display. Ignored
    /// for new wing display.
    /// </summary>
    [DataMember(Index = 4)]
    public int DisplayOrder { get; set; }

    /// <summary>
    /// <br/>
    /// section for map placement
    /// 
    /// mapping from xp that is the start, and from this value for new wing
    /// display wings are separated. Each section has a starting numerical
    /// id.
    /// </summary>
    [DataMember(Index = 5)]
    public int Section { get; set; }

    /// <summary>
    /// DataMember indices mirror the Thrift field IDs in Read and Write, so IDs 6 to 9 are unused
    /// and this field is 10 in all three places.
    /// </summary>
    [DataMember(Index = 10)]
    public bool HideInUi { get; set; }

    [DataMember(Index = 11)]
    public string AnalyticsLabel { get; set; }
    /// <summary>
    /// Leaves strings and Display null, the ints zero and HideInUi false.
    /// </summary>
    public Location() {
    }

    /// <summary>
    /// Copies each argument into its property with no checks; Display must still be non-null before
    /// Write is called.
    /// </summary>
    public Location(string locationId, LocalizedString display, string imageAssetId, int displayOrder, int section, bool hideInUi, string analyticsLabel) : this() {
      this.LocationId = locationId;
      this.Display = display;
      this.ImageAssetId = imageAssetId;
      this.DisplayOrder = displayOrder;
      this.Section = section;
      this.HideInUi = hideInUi;
      this.AnalyticsLabel = analyticsLabel;
    }

    /// <summary>
    /// Fills this instance in place, one property at a time, so if it throws partway the object
    /// holds a mix of old and newly read values.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // One flag per field records whether a value of the expected wire type was read; the checks
      // after the loop rely on them.
      bool isset_locationId = false;
      bool isset_display = false;
      bool isset_imageAssetId = false;
      bool isset_displayOrder = false;
      bool isset_section = false;
      bool isset_hideInUi = false;
      bool isset_analyticsLabel = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // The Stop field is the only normal exit from the loop.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A known ID with the wrong wire type is skipped, not read, so its flag stays false
            // and Read then fails with INVALID_DATA.
            if (field.Type == TType.String) {
              LocationId = iprot.ReadString();
              isset_locationId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A new LocalizedString is built for each occurrence of field 2, and a repeated ID
              // replaces the earlier value.
              Display = new LocalizedString();
              Display.Read(iprot);
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              ImageAssetId = iprot.ReadString();
              isset_imageAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
              isset_displayOrder = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Section = iprot.ReadI32();
              isset_section = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Bool) {
              HideInUi = iprot.ReadBool();
              isset_hideInUi = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              AnalyticsLabel = iprot.ReadString();
              isset_analyticsLabel = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, such as 6, are skipped by their type, so extra fields in the stream do
          // not stop the read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // All seven fields are required; the first missing one, checked in ID order, raises
      // INVALID_DATA.
      if (!isset_locationId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_imageAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayOrder)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_section)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_hideInUi)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_analyticsLabel)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes every field unconditionally; Display.Write is called directly, so a null Display
    /// throws NullReferenceException.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Location");
      oprot.WriteStructBegin(struc);
      // One TField is reused, with its name, type and ID overwritten before each WriteFieldBegin.
      TField field = new TField();
      field.Name = "locationId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LocationId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Display.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "imageAssetId";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ImageAssetId);
      oprot.WriteFieldEnd();
      field.Name = "displayOrder";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DisplayOrder);
      oprot.WriteFieldEnd();
      field.Name = "section";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Section);
      oprot.WriteFieldEnd();
      field.Name = "hideInUi";
      field.Type = TType.Bool;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(HideInUi);
      oprot.WriteFieldEnd();
      field.Name = "analyticsLabel";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AnalyticsLabel);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Null strings add nothing to the text, while a null Display is printed as &lt;null&gt;.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Location(");
      __sb.Append(", LocationId: ");
      __sb.Append(LocationId);
      __sb.Append(", Display: ");
      __sb.Append(Display== null ? "<null>" : Display.ToString());
      __sb.Append(", ImageAssetId: ");
      __sb.Append(ImageAssetId);
      __sb.Append(", DisplayOrder: ");
      __sb.Append(DisplayOrder);
      __sb.Append(", Section: ");
      __sb.Append(Section);
      __sb.Append(", HideInUi: ");
      __sb.Append(HideInUi);
      __sb.Append(", AnalyticsLabel: ");
      __sb.Append(AnalyticsLabel);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
