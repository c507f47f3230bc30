/*
 * Holds the display settings for one guild member type (its label, sort position, icon asset ID
 * and fourteen LocalizedString message formats) and moves them to and from Thrift's wire format.
 * Read walks the incoming fields by numeric ID, fills the matching properties and records which
 * ones arrived. It throws once the struct has ended if any of the sixteen is missing. Write emits
 * all sixteen in ascending ID order, and the IDs match the DataMember indexes on the properties.
 * ToString builds a one-line debug dump of every property.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Every property is required on the wire: Read rejects a struct that lacks any of them, and
  /// Write sends each one unconditionally, so there are no optional fields or isset tracking on the
  /// object itself.
  /// </summary>
  [Serializable]
  public class GuildMemberTypeDisplay : TAbstractBase, TBase {

    /// <summary>
    /// Leaves every LocalizedString and IconAssetId null and both ints at zero, so GuildMemberType
    /// starts as the enum's zero value; Read is expected to fill the properties afterwards.
    /// </summary>
    public GuildMemberTypeDisplay() {
    }

    /// <summary>
    /// Stores the sixteen arguments as given, with no null or range checks, so passing null for any
    /// LocalizedString makes a later Write call fail.
    /// </summary>
    public GuildMemberTypeDisplay(GuildMemberType guildMemberType, LocalizedString display, int displayOrder, string iconAssetId, LocalizedString leaderPromoteFormat, LocalizedString leaderCannotPromoteFormat, LocalizedString leaderDemoteFormat, LocalizedString leaderCannotDemoteFormat, LocalizedString coLeaderPromoteFormat, LocalizedString coLeaderCannotPromoteFormat, LocalizedString coLeaderDemoteFormat, LocalizedString coLeaderCannotDemoteFormat, LocalizedString makeLeaderFormat, LocalizedString leaderKickMemberFormat, LocalizedString coLeaderKickMemberFormat, LocalizedString coLeaderCannotKickMemberFormat) : this() {
      this.GuildMemberType = guildMemberType;
      this.Display = display;
      this.DisplayOrder = displayOrder;
      this.IconAssetId = iconAssetId;
      this.LeaderPromoteFormat = leaderPromoteFormat;
      this.LeaderCannotPromoteFormat = leaderCannotPromoteFormat;
      this.LeaderDemoteFormat = leaderDemoteFormat;
      this.LeaderCannotDemoteFormat = leaderCannotDemoteFormat;
      this.CoLeaderPromoteFormat = coLeaderPromoteFormat;
      this.CoLeaderCannotPromoteFormat = coLeaderCannotPromoteFormat;
      this.CoLeaderDemoteFormat = coLeaderDemoteFormat;
      this.CoLeaderCannotDemoteFormat = coLeaderCannotDemoteFormat;
      this.MakeLeaderFormat = makeLeaderFormat;
      this.LeaderKickMemberFormat = leaderKickMemberFormat;
      this.CoLeaderKickMemberFormat = coLeaderKickMemberFormat;
      this.CoLeaderCannotKickMemberFormat = coLeaderCannotKickMemberFormat;
    }

    /// <summary>
    /// Each DataMember Index repeats the Thrift field ID that Read and Write use for the same
    /// property, so a renumbering has to change the attribute, the case label in Read and the
    /// field.ID in Write together.
    /// </summary>
    [DataMember(Index = 1)]
    public GuildMemberType GuildMemberType { get; set; }

    [DataMember(Index = 2)]
    public LocalizedString Display { get; set; }

    [DataMember(Index = 3)]
    public int DisplayOrder { get; set; }

    /// <summary>
    /// IDs are not contiguous: 1 to 3, then 20, then 30 to 37, then 40 to 43; Read's switch lists
    /// exactly these values, and any other ID falls to its default branch.
    /// </summary>
    [DataMember(Index = 20)]
    public string IconAssetId { get; set; }

    [DataMember(Index = 30)]
    public LocalizedString LeaderPromoteFormat { get; set; }

    [DataMember(Index = 31)]
    public LocalizedString LeaderCannotPromoteFormat { get; set; }

    [DataMember(Index = 32)]
    public LocalizedString LeaderDemoteFormat { get; set; }

    [DataMember(Index = 33)]
    public LocalizedString LeaderCannotDemoteFormat { get; set; }

    [DataMember(Index = 34)]
    public LocalizedString CoLeaderPromoteFormat { get; set; }

    [DataMember(Index = 35)]
    public LocalizedString CoLeaderCannotPromoteFormat { get; set; }

    [DataMember(Index = 36)]
    public LocalizedString CoLeaderDemoteFormat { get; set; }

    [DataMember(Index = 37)]
    public LocalizedString CoLeaderCannotDemoteFormat { get; set; }

    [DataMember(Index = 40)]
    public LocalizedString MakeLeaderFormat { get; set; }

    [DataMember(Index = 41)]
    public LocalizedString LeaderKickMemberFormat { get; set; }

    [DataMember(Index = 42)]
    public LocalizedString CoLeaderKickMemberFormat { get; set; }

    [DataMember(Index = 43)]
    public LocalizedString CoLeaderCannotKickMemberFormat { get; set; }

    /// <summary>
    /// Consumes one struct from iprot by looping over field headers until the Stop marker, then
    /// validates that every required field was seen; on failure it throws TProtocolException
    /// INVALID_DATA after the whole struct has been read, so properties assigned before the throw
    /// stay set.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // One local flag per property, set only when a field arrives with the expected ID and wire
      // type; the flags live only for this call and are not stored on the object.
      bool isset_guildMemberType = false;
      bool isset_display = false;
      bool isset_displayOrder = false;
      bool isset_iconAssetId = false;
      bool isset_leaderPromoteFormat = false;
      bool isset_leaderCannotPromoteFormat = false;
      bool isset_leaderDemoteFormat = false;
      bool isset_leaderCannotDemoteFormat = false;
      bool isset_coLeaderPromoteFormat = false;
      bool isset_coLeaderCannotPromoteFormat = false;
      bool isset_coLeaderDemoteFormat = false;
      bool isset_coLeaderCannotDemoteFormat = false;
      bool isset_makeLeaderFormat = false;
      bool isset_leaderKickMemberFormat = false;
      bool isset_coLeaderKickMemberFormat = false;
      bool isset_coLeaderCannotKickMemberFormat = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // The Stop marker, which Write emits through WriteFieldStop, is the only exit from the
        // loop; a stream without it keeps reading field headers.
        if (field.Type == TType.Stop) { 
          break;
        }
        // Dispatches on the numeric field ID alone; the field name is not used here.
        switch (field.ID)
        {
          case 1:
            // A known ID with an unexpected wire type is skipped rather than read, and its flag
            // stays false, so for example field 1 sent as a string ends in INVALID_DATA unless a
            // correctly typed field 1 also appears.
            if (field.Type == TType.I32) {
              // The int is cast straight to the enum with no range check, so a value such as 99 is
              // stored even when GuildMemberType defines no member for it.
              GuildMemberType = (GuildMemberType)iprot.ReadI32();
              isset_guildMemberType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // A fresh LocalizedString is created for each occurrence, so if field 2 appears
              // twice the later value replaces the earlier one and the flag is simply set again.
              Display = new LocalizedString();
              Display.Read(iprot);
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              DisplayOrder = iprot.ReadI32();
              isset_displayOrder = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            // IconAssetId must arrive as a Thrift string; ReadString supplies the text for field
            // 20.
            if (field.Type == TType.String) {
              IconAssetId = iprot.ReadString();
              isset_iconAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Cases 30 through 43 repeat the field 2 pattern: expect a struct, build a new
          // LocalizedString, let it read its own nested fields, then mark the flag.
          case 30:
            if (field.Type == TType.Struct) {
              LeaderPromoteFormat = new LocalizedString();
              LeaderPromoteFormat.Read(iprot);
              isset_leaderPromoteFormat = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.Struct) {
              LeaderCannotPromoteFormat = new LocalizedString();
              LeaderCannotPromoteFormat.Read(iprot);
              isset_leaderCannotPromoteFormat = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.Struct) {
              LeaderDemoteFormat = new LocalizedString();
              LeaderDemoteFormat.Read(iprot);
              isset_leaderDemoteFormat = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == TType.Struct) {
              LeaderCannotDemoteFormat = new LocalizedString();
              LeaderCannotDemoteFormat.Read(iprot);
              isset_leaderCannotDemoteFormat = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 34:
            if (field.Type == TType.Struct) {
              CoLeaderPromoteFormat = new LocalizedString();
              CoLeaderPromoteFormat.Read(iprot);
              isset_coLeaderPromoteFormat = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 35:
            if (field.Type == TType.Struct) {
              CoLeaderCannotPromoteFormat = new LocalizedString();
              CoLeaderCannotPromoteFormat.Read(iprot);
              isset_coLeaderCannotPromoteFormat = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 36:
            if (field.Type == TType.Struct) {
              CoLeaderDemoteFormat = new LocalizedString();
              CoLeaderDemoteFormat.Read(iprot);
              isset_coLeaderDemoteFormat = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 37:
            if (field.Type == TType.Struct) {
              CoLeaderCannotDemoteFormat = new LocalizedString();
              CoLeaderCannotDemoteFormat.Read(iprot);
              isset_coLeaderCannotDemoteFormat = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == TType.Struct) {
              MakeLeaderFormat = new LocalizedString();
              MakeLeaderFormat.Read(iprot);
              isset_makeLeaderFormat = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 41:
            if (field.Type == TType.Struct) {
              LeaderKickMemberFormat = new LocalizedString();
              LeaderKickMemberFormat.Read(iprot);
              isset_leaderKickMemberFormat = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 42:
            if (field.Type == TType.Struct) {
              CoLeaderKickMemberFormat = new LocalizedString();
              CoLeaderKickMemberFormat.Read(iprot);
              isset_coLeaderKickMemberFormat = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 43:
            if (field.Type == TType.Struct) {
              CoLeaderCannotKickMemberFormat = new LocalizedString();
              CoLeaderCannotKickMemberFormat.Read(iprot);
              isset_coLeaderCannotKickMemberFormat = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by wire type, so data from a writer with extra fields still
          // parses as long as all sixteen known ones are present.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes the current field before the next header is read; protocols that track field
        // state depend on this pairing with ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      // Validation waits until ReadStructEnd so the stream is left positioned after this struct
      // even when the data turns out to be incomplete.
      iprot.ReadStructEnd();
      // Checks run in field ID order, but every failure throws the same INVALID_DATA exception, so
      // the message does not say which field was missing.
      if (!isset_guildMemberType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_displayOrder)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_iconAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leaderPromoteFormat)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leaderCannotPromoteFormat)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leaderDemoteFormat)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leaderCannotDemoteFormat)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_coLeaderPromoteFormat)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_coLeaderCannotPromoteFormat)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_coLeaderDemoteFormat)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_coLeaderCannotDemoteFormat)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_makeLeaderFormat)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leaderKickMemberFormat)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_coLeaderKickMemberFormat)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_coLeaderCannotKickMemberFormat)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the struct header, then all sixteen fields in ascending ID order, each framed by
    /// WriteFieldBegin and WriteFieldEnd, then the Stop marker and struct end; no field is
    /// conditional, so every reference property must be non-null beforehand.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildMemberTypeDisplay");
      oprot.WriteStructBegin(struc);
      // A single TField instance is reused; its Name, Type and ID are overwritten before each
      // WriteFieldBegin, so the three assignments must stay ahead of that call.
      TField field = new TField();
      field.Name = "guildMemberType";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The enum goes out as its underlying int, which Read casts back, so enum values must fit
      // the I32 wire type.
      oprot.WriteI32((int)GuildMemberType);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      // Display.Write is called directly on the property, so a null Display throws
      // NullReferenceException in the middle of the struct, after the earlier fields have already
      // been written.
      Display.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "displayOrder";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DisplayOrder);
      oprot.WriteFieldEnd();
      field.Name = "iconAssetId";
      field.Type = TType.String;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      // IconAssetId is passed to WriteString without a null check.
      oprot.WriteString(IconAssetId);
      oprot.WriteFieldEnd();
      field.Name = "leaderPromoteFormat";
      field.Type = TType.Struct;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      // The remaining struct fields follow the same pattern as Display, each delegating to
      // LocalizedString.Write for its nested content.
      LeaderPromoteFormat.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "leaderCannotPromoteFormat";
      field.Type = TType.Struct;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      LeaderCannotPromoteFormat.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "leaderDemoteFormat";
      field.Type = TType.Struct;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      LeaderDemoteFormat.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "leaderCannotDemoteFormat";
      field.Type = TType.Struct;
      field.ID = 33;
      oprot.WriteFieldBegin(field);
      LeaderCannotDemoteFormat.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "coLeaderPromoteFormat";
      field.Type = TType.Struct;
      field.ID = 34;
      oprot.WriteFieldBegin(field);
      CoLeaderPromoteFormat.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "coLeaderCannotPromoteFormat";
      field.Type = TType.Struct;
      field.ID = 35;
      oprot.WriteFieldBegin(field);
      CoLeaderCannotPromoteFormat.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "coLeaderDemoteFormat";
      field.Type = TType.Struct;
      field.ID = 36;
      oprot.WriteFieldBegin(field);
      CoLeaderDemoteFormat.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "coLeaderCannotDemoteFormat";
      field.Type = TType.Struct;
      field.ID = 37;
      oprot.WriteFieldBegin(field);
      CoLeaderCannotDemoteFormat.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "makeLeaderFormat";
      field.Type = TType.Struct;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      MakeLeaderFormat.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "leaderKickMemberFormat";
      field.Type = TType.Struct;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      LeaderKickMemberFormat.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "coLeaderKickMemberFormat";
      field.Type = TType.Struct;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      CoLeaderKickMemberFormat.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "coLeaderCannotKickMemberFormat";
      field.Type = TType.Struct;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      CoLeaderCannotKickMemberFormat.Write(oprot);
      oprot.WriteFieldEnd();
      // The Stop marker ends the field list; without it Read's loop would go on to read whatever
      // follows the struct as further fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Produces one line listing every property by its C# name; LocalizedString values use their
    /// own ToString and show "&lt;null&gt;" when unset, so this can be called safely on a
    /// half-filled object.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildMemberTypeDisplay(");
      __sb.Append(", GuildMemberType: ");
      // Append(object) formats the enum by its member name, or by its number when the value has no
      // named member.
      __sb.Append(GuildMemberType);
      __sb.Append(", Display: ");
      __sb.Append(Display== null ? "<null>" : Display.ToString());
      __sb.Append(", DisplayOrder: ");
      __sb.Append(DisplayOrder);
      __sb.Append(", IconAssetId: ");
      // IconAssetId is appended without the "<null>" substitution, so when it is null the label is
      // followed by nothing.
      __sb.Append(IconAssetId);
      __sb.Append(", LeaderPromoteFormat: ");
      __sb.Append(LeaderPromoteFormat== null ? "<null>" : LeaderPromoteFormat.ToString());
      __sb.Append(", LeaderCannotPromoteFormat: ");
      __sb.Append(LeaderCannotPromoteFormat== null ? "<null>" : LeaderCannotPromoteFormat.ToString());
      __sb.Append(", LeaderDemoteFormat: ");
      __sb.Append(LeaderDemoteFormat== null ? "<null>" : LeaderDemoteFormat.ToString());
      __sb.Append(", LeaderCannotDemoteFormat: ");
      __sb.Append(LeaderCannotDemoteFormat== null ? "<null>" : LeaderCannotDemoteFormat.ToString());
      __sb.Append(", CoLeaderPromoteFormat: ");
      __sb.Append(CoLeaderPromoteFormat== null ? "<null>" : CoLeaderPromoteFormat.ToString());
      __sb.Append(", CoLeaderCannotPromoteFormat: ");
      __sb.Append(CoLeaderCannotPromoteFormat== null ? "<null>" : CoLeaderCannotPromoteFormat.ToString());
      __sb.Append(", CoLeaderDemoteFormat: ");
      __sb.Append(CoLeaderDemoteFormat== null ? "<null>" : CoLeaderDemoteFormat.ToString());
      __sb.Append(", CoLeaderCannotDemoteFormat: ");
      __sb.Append(CoLeaderCannotDemoteFormat== null ? "<null>" : CoLeaderCannotDemoteFormat.ToString());
      __sb.Append(", MakeLeaderFormat: ");
      __sb.Append(MakeLeaderFormat== null ? "<null>" : MakeLeaderFormat.ToString());
      __sb.Append(", LeaderKickMemberFormat: ");
      __sb.Append(LeaderKickMemberFormat== null ? "<null>" : LeaderKickMemberFormat.ToString());
      __sb.Append(", CoLeaderKickMemberFormat: ");
      __sb.Append(CoLeaderKickMemberFormat== null ? "<null>" : CoLeaderKickMemberFormat.ToString());
      __sb.Append(", CoLeaderCannotKickMemberFormat: ");
      __sb.Append(CoLeaderCannotKickMemberFormat== null ? "<null>" : CoLeaderCannotKickMemberFormat.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
