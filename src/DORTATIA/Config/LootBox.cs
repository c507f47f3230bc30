/*
 * Carries one loot box config record and moves it to and from a Thrift protocol stream. The record
 * has ten fields: eight strings, an enum sent as a 32-bit int, and two nested LocalizedString
 * structs. Read matches each incoming field by ID and wire type, skips anything it does not
 * expect, and throws INVALID_DATA after the stop marker unless all ten were read. Write sends the
 * ten fields in ascending ID order with the same IDs and types, so its output satisfies Read.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// loot boxes are unique wards of a certain type
  /// </summary>
  [Serializable]
  public class LootBox : TAbstractBase, TBase
  {

    /// <summary>
    /// Field IDs run 1, 2, 3, then 10 to 12 and 20 to 23; the DataMember indices and the IDs in
    /// Read and Write must stay in step.
    /// </summary>
    [DataMember(Index = 1)]
    public string LootBoxId { get; set; }

    /// <summary>
    /// Read only checks that this string was present, not what it contains.
    /// </summary>
    [DataMember(Index = 2)]
    public string PrereqLootBoxId { get; set; }

    [DataMember(Index = 3)]
    public LocalizedString Display { get; set; }

    /// <summary>
    /// Sent as an I32; the cast in Read accepts any integer, so a value with no named LootBoxType
    /// member is kept as it is.
    /// </summary>
    [DataMember(Index = 10)]
    public LootBoxType BoxType { get; set; }

    /// <summary>
    /// A plain int with no range check, so zero or negative values pass Read unchanged.
    /// </summary>
    [DataMember(Index = 11)]
    public int GuildMemberPurchaseLimit { get; set; }

    /// <summary>
    /// <br/>
    /// asset id for loading the box unique animations
    /// </summary>
    [DataMember(Index = 12)]
    public string AssetForAnimId { get; set; }

    /// <summary>
    /// <br/>
    /// Popup Id for skipping the box
    /// </summary>
    [DataMember(Index = 20)]
    public string SkipBoxPopupId { get; set; }

    /// <summary>
    /// <br/>
    /// Popup Id for showing the box rewards
    /// </summary>
    [DataMember(Index = 21)]
    public string CompletedBoxPopupId { get; set; }

    /// <summary>
    /// <br/>
    /// Prefab to use for the loot box summary footer
    /// </summary>
    [DataMember(Index = 22)]
    public string SummaryFooterPrefabId { get; set; }

    /// <summary>
    /// <br/>
    /// Title text for the page header
    /// </summary>
    [DataMember(Index = 23)]
    public LocalizedString SummaryHeaderText { get; set; }
    /// <summary>
    /// Leaves every string and both LocalizedString properties null, BoxType at its zero value and
    /// the limit at 0.
    /// </summary>
    public LootBox() {
    }

    /// <summary>
    /// Assigns the ten arguments in order with no validation; Display and SummaryHeaderText must be
    /// non-null before Write.
    /// </summary>
    public LootBox(string lootBoxId, string prereqLootBoxId, LocalizedString display, LootBoxType boxType, int guildMemberPurchaseLimit, string assetForAnimId, string skipBoxPopupId, string completedBoxPopupId, string summaryFooterPrefabId, LocalizedString summaryHeaderText) : this() {
      this.LootBoxId = lootBoxId;
      this.PrereqLootBoxId = prereqLootBoxId;
      this.Display = display;
      this.BoxType = boxType;
      this.GuildMemberPurchaseLimit = guildMemberPurchaseLimit;
      this.AssetForAnimId = assetForAnimId;
      this.SkipBoxPopupId = skipBoxPopupId;
      this.CompletedBoxPopupId = completedBoxPopupId;
      this.SummaryFooterPrefabId = summaryFooterPrefabId;
      this.SummaryHeaderText = summaryHeaderText;
    }

    /// <summary>
    /// Overwrites properties as fields arrive, so a failed read leaves the earlier fields already
    /// replaced.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Each flag turns true only when its field is read with the expected wire type, and all ten
      // are checked after the loop.
      bool isset_lootBoxId = false;
      bool isset_prereqLootBoxId = false;
      bool isset_display = false;
      bool isset_boxType = false;
      bool isset_guildMemberPurchaseLimit = false;
      bool isset_assetForAnimId = false;
      bool isset_skipBoxPopupId = false;
      bool isset_completedBoxPopupId = false;
      bool isset_summaryFooterPrefabId = false;
      bool isset_summaryHeaderText = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // The Stop field ends the loop; every other field is handled by the switch and closed with
        // ReadFieldEnd.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A matching ID with the wrong wire type goes to Skip, so its flag stays false and the
            // read later fails.
            if (field.Type == TType.String) {
              LootBoxId = iprot.ReadString();
              isset_lootBoxId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              PrereqLootBoxId = iprot.ReadString();
              isset_prereqLootBoxId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              // Nested structs are decoded into a freshly created LocalizedString, so nothing
              // carries over from an earlier value.
              Display = new LocalizedString();
              Display.Read(iprot);
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              // The enum travels as its integer value, and Write casts it back with (int) so the
              // number round-trips unchanged.
              BoxType = (LootBoxType)iprot.ReadI32();
              isset_boxType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              GuildMemberPurchaseLimit = iprot.ReadI32();
              isset_guildMemberPurchaseLimit = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              AssetForAnimId = iprot.ReadString();
              isset_assetForAnimId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.String) {
              SkipBoxPopupId = iprot.ReadString();
              isset_skipBoxPopupId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.String) {
              CompletedBoxPopupId = iprot.ReadString();
              isset_completedBoxPopupId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.String) {
              SummaryFooterPrefabId = iprot.ReadString();
              isset_summaryFooterPrefabId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.Struct) {
              // Field 23 is the second nested LocalizedString and follows the same
              // create-then-Read steps as Display.
              SummaryHeaderText = new LocalizedString();
              SummaryHeaderText.Read(iprot);
              isset_summaryHeaderText = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, for example 4 or 13, are skipped by their wire type so extra fields do
          // not break the read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The checks run in ID order, so a stream missing both fields 2 and 23 reports the failure
      // at field 2 first; every case raises the same INVALID_DATA.
      if (!isset_lootBoxId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_prereqLootBoxId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_boxType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_guildMemberPurchaseLimit)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_assetForAnimId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_skipBoxPopupId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_completedBoxPopupId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_summaryFooterPrefabId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_summaryHeaderText)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits all ten fields with no presence check, then the stop marker that ends Read's loop on
    /// the other side.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LootBox");
      oprot.WriteStructBegin(struc);
      // A single TField is reused, with name, type and ID rewritten before each WriteFieldBegin.
      TField field = new TField();
      field.Name = "lootBoxId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LootBoxId);
      oprot.WriteFieldEnd();
      field.Name = "prereqLootBoxId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PrereqLootBoxId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      // Display.Write is called directly, so a null Display throws NullReferenceException here.
      Display.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "boxType";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)BoxType);
      oprot.WriteFieldEnd();
      field.Name = "guildMemberPurchaseLimit";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(GuildMemberPurchaseLimit);
      oprot.WriteFieldEnd();
      field.Name = "assetForAnimId";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AssetForAnimId);
      oprot.WriteFieldEnd();
      field.Name = "skipBoxPopupId";
      field.Type = TType.String;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SkipBoxPopupId);
      oprot.WriteFieldEnd();
      field.Name = "completedBoxPopupId";
      field.Type = TType.String;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(CompletedBoxPopupId);
      oprot.WriteFieldEnd();
      field.Name = "summaryFooterPrefabId";
      field.Type = TType.String;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SummaryFooterPrefabId);
      oprot.WriteFieldEnd();
      field.Name = "summaryHeaderText";
      field.Type = TType.Struct;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      // As with Display, a null SummaryHeaderText throws here.
      SummaryHeaderText.Write(oprot);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Null strings add nothing, the enum prints its member name or its number when none matches,
    /// and a null Display or SummaryHeaderText prints &lt;null&gt;.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("LootBox(");
      __sb.Append(", LootBoxId: ");
      __sb.Append(LootBoxId);
      __sb.Append(", PrereqLootBoxId: ");
      __sb.Append(PrereqLootBoxId);
      __sb.Append(", Display: ");
      __sb.Append(Display== null ? "<null>" : Display.ToString());
      __sb.Append(", BoxType: ");
      __sb.Append(BoxType);
      __sb.Append(", GuildMemberPurchaseLimit: ");
      __sb.Append(GuildMemberPurchaseLimit);
      __sb.Append(", AssetForAnimId: ");
      __sb.Append(AssetForAnimId);
      __sb.Append(", SkipBoxPopupId: ");
      __sb.Append(SkipBoxPopupId);
      __sb.Append(", CompletedBoxPopupId: ");
      __sb.Append(CompletedBoxPopupId);
      __sb.Append(", SummaryFooterPrefabId: ");
      __sb.Append(SummaryFooterPrefabId);
      __sb.Append(", SummaryHeaderText: ");
      __sb.Append(SummaryHeaderText== null ? "<null>" : SummaryHeaderText.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
