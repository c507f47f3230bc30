/*
 * Carries one loot box group config record and moves it to and from a Thrift protocol stream. Its
 * seven fields are four strings, an int, an enum sent as an I32 and a nested LocalizedString, with
 * IDs 1, 10 to 14 and 20. Read keeps each field whose ID and wire type match, skips the rest, and
 * throws INVALID_DATA after the stop marker unless all seven were read. Write sends the same
 * fields in ascending ID order, so its output satisfies Read.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// defines a grouping of loot boxes
  /// </summary>
  [Serializable]
  public class LootBoxGroup : TAbstractBase, TBase
  {

    /// <summary>
    /// DataMember indices must match the IDs used in Read and Write; IDs 2 to 9 and 15 to 19 are
    /// unused.
    /// </summary>
    [DataMember(Index = 1)]
    public string LootBoxGroupId { get; set; }

    [DataMember(Index = 10)]
    public LocalizedString Display { get; set; }

    [DataMember(Index = 11)]
    public string IconAssetId { get; set; }

    [DataMember(Index = 12)]
    public int DisplayOrder { get; set; }

    /// <summary>
    /// Read casts the incoming int without checking it, so undefined LootBoxGroupSummaryDisplayType
    /// values are kept.
    /// </summary>
    [DataMember(Index = 13)]
    public LootBoxGroupSummaryDisplayType DisplayType { get; set; }

    [DataMember(Index = 14)]
    public string SummaryHeaderPrefabId { get; set; }

    /// <summary>
    /// <br/>
    /// This asset is played when a loot box closes (for Grid summary
    /// views).
    /// </summary>
    [DataMember(Index = 20)]
    public string RevealFXAssetId { get; set; }
    /// <summary>
    /// Leaves strings and Display null, DisplayOrder 0 and DisplayType at its zero value.
    /// </summary>
    public LootBoxGroup() {
    }

    /// <summary>
    /// Assigns all seven arguments unchecked; Display must be non-null before Write.
    /// </summary>
    public LootBoxGroup(string lootBoxGroupId, LocalizedString display, string iconAssetId, int displayOrder, LootBoxGroupSummaryDisplayType displayType, string summaryHeaderPrefabId, string revealFXAssetId) : this() {
      this.LootBoxGroupId = lootBoxGroupId;
      this.Display = display;
      this.IconAssetId = iconAssetId;
      this.DisplayOrder = displayOrder;
      this.DisplayType = displayType;
      this.SummaryHeaderPrefabId = summaryHeaderPrefabId;
      this.RevealFXAssetId = revealFXAssetId;
    }

    /// <summary>
    /// Writes straight into the properties, so an exception partway leaves earlier fields already
    /// replaced.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Each flag records a successful read of its field with the expected wire type and feeds the
      // required checks at the end.
      bool isset_lootBoxGroupId = false;
      bool isset_display = false;
      bool isset_iconAssetId = false;
      bool isset_displayOrder = false;
      bool isset_displayType = false;
      bool isset_summaryHeaderPrefabId = false;
      bool isset_revealFXAssetId = false;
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
            // A matching ID with the wrong wire type is skipped, leaving its flag false so the
            // read fails afterwards.
            if (field.Type == TType.String) {
              LootBoxGroupId = iprot.ReadString();
              isset_lootBoxGroupId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Struct) {
              // A new LocalizedString is created per occurrence; a repeated ID 10 replaces the
              // earlier value.
              Display = new LocalizedString();
              Display.Read(iprot);
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              IconAssetId = iprot.ReadString();
              isset_iconAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
              isset_displayOrder = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              // The I32 is cast straight to the enum, and Write casts back with (int), so the
              // number round-trips.
              DisplayType = (LootBoxGroupSummaryDisplayType)iprot.ReadI32();
              isset_displayType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              SummaryHeaderPrefabId = iprot.ReadString();
              isset_summaryHeaderPrefabId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.String) {
              RevealFXAssetId = iprot.ReadString();
              isset_revealFXAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, for example 2 or 15, are skipped by their wire type so extra fields do
          // not stop the read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // All seven fields are required and checked in ID order; the first missing one raises
      // INVALID_DATA.
      if (!isset_lootBoxGroupId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_iconAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayOrder)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_summaryHeaderPrefabId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_revealFXAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits every field unconditionally, reusing one TField, and ends with the stop marker that
    /// closes Read's loop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LootBoxGroup");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "lootBoxGroupId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LootBoxGroupId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      // Display.Write is called directly, so a null Display throws NullReferenceException.
      Display.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "iconAssetId";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(IconAssetId);
      oprot.WriteFieldEnd();
      field.Name = "displayOrder";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DisplayOrder);
      oprot.WriteFieldEnd();
      field.Name = "displayType";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)DisplayType);
      oprot.WriteFieldEnd();
      field.Name = "summaryHeaderPrefabId";
      field.Type = TType.String;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SummaryHeaderPrefabId);
      oprot.WriteFieldEnd();
      field.Name = "revealFXAssetId";
      field.Type = TType.String;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RevealFXAssetId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Null strings add nothing, a null Display prints &lt;null&gt;, and DisplayType prints its
    /// member name or its number when none matches.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("LootBoxGroup(");
      __sb.Append(", LootBoxGroupId: ");
      __sb.Append(LootBoxGroupId);
      __sb.Append(", Display: ");
      __sb.Append(Display== null ? "<null>" : Display.ToString());
      __sb.Append(", IconAssetId: ");
      __sb.Append(IconAssetId);
      __sb.Append(", DisplayOrder: ");
      __sb.Append(DisplayOrder);
      __sb.Append(", DisplayType: ");
      __sb.Append(DisplayType);
      __sb.Append(", SummaryHeaderPrefabId: ");
      __sb.Append(SummaryHeaderPrefabId);
      __sb.Append(", RevealFXAssetId: ");
      __sb.Append(RevealFXAssetId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
