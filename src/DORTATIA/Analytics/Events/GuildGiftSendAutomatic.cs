/*
 * Holds one analytics event for a guild gift sent automatically: two required name strings plus
 * ten optional guild and item values, and the code that moves them to and from a Thrift protocol
 * stream. Each optional property setter raises a matching flag in the public __isset struct. Write
 * and ToString emit only fields whose flag is set and, for strings, whose value is non-null. Read
 * walks the stream field by field and routes each known ID through the same setters, so the flags
 * come back on. It skips unknown or mistyped fields and fails unless both required names arrived.
 */
using System;
using System.Linq;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Analytics.Events
{
  [Serializable]
  public class GuildGiftSendAutomatic : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing fields for the optional values; in this class they are assigned only through the
    /// properties below, so each assignment also records presence in __isset.
    /// </summary>
    private string _guildleader;
    private long _guildmembers;
    private long _guildmembersmax;
    private long _guildcreatedts;
    private string _guildtag;
    private string _guildlocation;
    private string _guildjointype;
    private string _iid;
    private string _itmid;
    private long _itmqty;

    /// <summary>
    /// Presence flags, one per optional field, false by default. Any property setter sets its flag
    /// to true, even when the assigned value is null or zero. Nothing in this class clears them, so
    /// a reused instance keeps flags from earlier assignments or reads.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Fills both required names with this event's fixed category and name, so a default instance
    /// already carries fields 1 and 2.
    /// </summary>
    public GuildGiftSendAutomatic()
    {
      this.Ec = "Guild";
      this.En = "GiftSendAutomatic";
    }

    /// <summary>
    /// Runs the parameterless constructor first, then overwrites both names with the caller's
    /// values; no optional flag is set.
    /// </summary>
    public GuildGiftSendAutomatic(string ec, string en) : this()
    {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// Ec and En are plain auto-properties with no presence flag: Read demands them from the stream
    /// and Write emits them unconditionally.
    /// </summary>
    [DataMember(Index = 1)]
    public string Ec { get; set; }

    [DataMember(Index = 2)]
    public string En { get; set; }

    /// <summary>
    /// Setting this property to null still sets its flag, but Write and ToString also test for
    /// null, so a null leader is omitted from both; every string property below follows the same
    /// pattern.
    /// </summary>
    [DataMember(Index = 3)]
    public string Guildleader
    {
      get
      {
        return _guildleader;
      }
      set
      {
        __isset.guildleader = true;
        this._guildleader = value;
      }
    }

    /// <summary>
    /// Numeric properties have no null case: once assigned, the value is written even when it is 0,
    /// so an explicit 0 and a never-set 0 are told apart only by the flag.
    /// </summary>
    [DataMember(Index = 4)]
    public long Guildmembers
    {
      get
      {
        return _guildmembers;
      }
      set
      {
        __isset.guildmembers = true;
        this._guildmembers = value;
      }
    }

    [DataMember(Index = 5)]
    public long Guildmembersmax
    {
      get
      {
        return _guildmembersmax;
      }
      set
      {
        __isset.guildmembersmax = true;
        this._guildmembersmax = value;
      }
    }

    [DataMember(Index = 6)]
    public long Guildcreatedts
    {
      get
      {
        return _guildcreatedts;
      }
      set
      {
        __isset.guildcreatedts = true;
        this._guildcreatedts = value;
      }
    }

    [DataMember(Index = 7)]
    public string Guildtag
    {
      get
      {
        return _guildtag;
      }
      set
      {
        __isset.guildtag = true;
        this._guildtag = value;
      }
    }

    [DataMember(Index = 8)]
    public string Guildlocation
    {
      get
      {
        return _guildlocation;
      }
      set
      {
        __isset.guildlocation = true;
        this._guildlocation = value;
      }
    }

    [DataMember(Index = 9)]
    public string Guildjointype
    {
      get
      {
        return _guildjointype;
      }
      set
      {
        __isset.guildjointype = true;
        this._guildjointype = value;
      }
    }

    [DataMember(Index = 10)]
    public string Iid
    {
      get
      {
        return _iid;
      }
      set
      {
        __isset.iid = true;
        this._iid = value;
      }
    }

    [DataMember(Index = 11)]
    public string Itmid
    {
      get
      {
        return _itmid;
      }
      set
      {
        __isset.itmid = true;
        this._itmid = value;
      }
    }

    [DataMember(Index = 12)]
    public long Itmqty
    {
      get
      {
        return _itmqty;
      }
      set
      {
        __isset.itmqty = true;
        this._itmqty = value;
      }
    }

    /// <summary>
    /// Reads fields until the Stop marker, dispatching on field ID. Each known ID is accepted only
    /// with its declared wire type; any other type, or an unknown ID, is skipped so the stream
    /// stays aligned on the next field. Values assigned here go through the setters, so the flags
    /// end up matching what the stream contained.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Local trackers for the two required names; the constructor defaults do not count, so a
      // stream without field 1 or 2 is rejected.
      bool isset_ec = false;
      bool isset_en = false;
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
              Ec = iprot.ReadString();
              isset_ec = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              En = iprot.ReadString();
              isset_en = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              Guildleader = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Example: if field 4 arrives as a String rather than I64, it is skipped, Guildmembers
            // keeps its previous value and this read does not raise its flag.
            if (field.Type == TType.I64) {
              Guildmembers = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I64) {
              Guildmembersmax = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I64) {
              Guildcreatedts = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              Guildtag = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              Guildlocation = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              Guildjointype = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              Iid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              Itmid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I64) {
              Itmqty = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are consumed and discarded rather than failing the read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The required check runs only after the whole struct is consumed, so when it throws, the
      // instance may already hold optional values read earlier.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes fields in ascending ID order: the two names first, then each optional field whose
    /// flag is set (strings also non-null). It closes with a Stop marker, which Read's loop relies
    /// on to end.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildGiftSendAutomatic");
      oprot.WriteStructBegin(struc);
      // One TField object is refilled with name, type and ID for each field in turn.
      TField field = new TField();
      field.Name = "ec";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Ec);
      oprot.WriteFieldEnd();
      field.Name = "en";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(En);
      oprot.WriteFieldEnd();
      // Example: after Guildleader = null the flag is true, yet this null test drops field 3 from
      // the output.
      if (Guildleader != null && __isset.guildleader) {
        field.Name = "guildleader";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guildleader);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildmembers) {
        field.Name = "guildmembers";
        field.Type = TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Guildmembers);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildmembersmax) {
        field.Name = "guildmembersmax";
        field.Type = TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Guildmembersmax);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildcreatedts) {
        field.Name = "guildcreatedts";
        field.Type = TType.I64;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Guildcreatedts);
        oprot.WriteFieldEnd();
      }
      if (Guildtag != null && __isset.guildtag) {
        field.Name = "guildtag";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guildtag);
        oprot.WriteFieldEnd();
      }
      if (Guildlocation != null && __isset.guildlocation) {
        field.Name = "guildlocation";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guildlocation);
        oprot.WriteFieldEnd();
      }
      if (Guildjointype != null && __isset.guildjointype) {
        field.Name = "guildjointype";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guildjointype);
        oprot.WriteFieldEnd();
      }
      if (Iid != null && __isset.iid) {
        field.Name = "iid";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Iid);
        oprot.WriteFieldEnd();
      }
      if (Itmid != null && __isset.itmid) {
        field.Name = "itmid";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Itmid);
        oprot.WriteFieldEnd();
      }
      // Itmqty is emitted whenever its flag is set, whatever its value, including 0 or a negative
      // number.
      if (__isset.itmqty) {
        field.Name = "itmqty";
        field.Type = TType.I64;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Itmqty);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds debug text from the names and from the optional fields that pass the same flag and
    /// null tests as Write, so its content mirrors what would be serialized.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildGiftSendAutomatic(");
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      if (Guildleader != null && __isset.guildleader) {
        __sb.Append(", Guildleader: ");
        __sb.Append(Guildleader);
      }
      if (__isset.guildmembers) {
        __sb.Append(", Guildmembers: ");
        __sb.Append(Guildmembers);
      }
      if (__isset.guildmembersmax) {
        __sb.Append(", Guildmembersmax: ");
        __sb.Append(Guildmembersmax);
      }
      if (__isset.guildcreatedts) {
        __sb.Append(", Guildcreatedts: ");
        __sb.Append(Guildcreatedts);
      }
      if (Guildtag != null && __isset.guildtag) {
        __sb.Append(", Guildtag: ");
        __sb.Append(Guildtag);
      }
      if (Guildlocation != null && __isset.guildlocation) {
        __sb.Append(", Guildlocation: ");
        __sb.Append(Guildlocation);
      }
      if (Guildjointype != null && __isset.guildjointype) {
        __sb.Append(", Guildjointype: ");
        __sb.Append(Guildjointype);
      }
      if (Iid != null && __isset.iid) {
        __sb.Append(", Iid: ");
        __sb.Append(Iid);
      }
      if (Itmid != null && __isset.itmid) {
        __sb.Append(", Itmid: ");
        __sb.Append(Itmid);
      }
      if (__isset.itmqty) {
        __sb.Append(", Itmqty: ");
        __sb.Append(Itmqty);
      }
      __sb.Append(")");
      return __sb.ToString();
    }
    /// <summary>
    /// Nested value type: copying an instance's __isset copies the flags, and changes to the copy
    /// do not reach the instance.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool guildleader;
      public bool guildmembers;
      public bool guildmembersmax;
      public bool guildcreatedts;
      public bool guildtag;
      public bool guildlocation;
      public bool guildjointype;
      public bool iid;
      public bool itmid;
      public bool itmqty;
    }
  }
}
