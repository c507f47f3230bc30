/*
 * Represents one analytics event for an accepted guild invite: two required name strings, seven
 * optional guild values, a details string and a final quantity, plus the code to serialize them
 * through a Thrift protocol. Property setters record presence in the public __isset struct. Write
 * and ToString consult those flags, and null for strings, to decide what to emit. Read consumes
 * the stream through the same setters, ignores unknown or mistyped fields, and throws unless
 * fields 1 and 2 were present.
 */
using System;
using System.Linq;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Analytics.Events
{
  [Serializable]
  public class GuildInviteAccept : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing storage for the nine optional values; the properties assign each one together with
    /// its presence flag.
    /// </summary>
    private string _guildleader;
    private long _guildmembers;
    private long _guildmembersmax;
    private long _guildcreatedts;
    private string _guildtag;
    private string _guildlocation;
    private string _guildjointype;
    private string _details;
    private long _finalqty;

    /// <summary>
    /// Per-field presence flags, all false on construction. A setter raises its flag regardless of
    /// the value, and no code here lowers a flag, so calling Read twice on one instance leaves
    /// fields from the first read marked present.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Defaults the required names to this event's category and name, so a Write of a fresh
    /// instance includes fields 1 and 2, which Read requires.
    /// </summary>
    public GuildInviteAccept()
    {
      this.Ec = "Guild";
      this.En = "InviteAccept";
    }

    /// <summary>
    /// Chains to the default constructor, then replaces both names; the optional fields stay
    /// unflagged.
    /// </summary>
    public GuildInviteAccept(string ec, string en) : this()
    {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// Neither Ec nor En has a presence flag; they are required on read and written by every Write.
    /// </summary>
    [DataMember(Index = 1)]
    public string Ec { get; set; }

    [DataMember(Index = 2)]
    public string En { get; set; }

    /// <summary>
    /// Assigning null marks the field present, but the null test in Write and ToString still leaves
    /// it out; Guildtag, Guildlocation, Guildjointype and Details behave the same way.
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
    /// A long has no null state, so the flag alone decides whether this value is emitted: an
    /// explicit 0 is written, a never-assigned 0 is not.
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
    public string Details
    {
      get
      {
        return _details;
      }
      set
      {
        __isset.details = true;
        this._details = value;
      }
    }

    [DataMember(Index = 11)]
    public long Finalqty
    {
      get
      {
        return _finalqty;
      }
      set
      {
        __isset.finalqty = true;
        this._finalqty = value;
      }
    }

    /// <summary>
    /// Loops until a Stop field, matching each field ID to a property and reading it only if the
    /// wire type matches the declared String or I64. Mismatched or unrecognized fields are skipped
    /// whole, which keeps the stream positioned at the next field header.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These track only what this stream supplied; values left by the constructor do not satisfy
      // them.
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
              Details = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Example: field 11 tagged I64 sets Finalqty and its flag, while the same ID tagged
          // String is skipped and Finalqty is untouched.
          case 11:
            if (field.Type == TType.I64) {
              Finalqty = iprot.ReadI64();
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
      // A missing Ec or En throws INVALID_DATA only after the stream has been fully consumed, so
      // optional fields read before that point remain assigned on the instance.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits Ec and En, then the optional fields 3 through 11 in ID order when flagged (strings
    /// also non-null). It finishes with WriteFieldStop and WriteStructEnd so a reader's loop can
    /// terminate.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildInviteAccept");
      oprot.WriteStructBegin(struc);
      // The same TField is reused, with its Name, Type and ID overwritten before each
      // WriteFieldBegin.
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
      // Example: Details = "x" writes field 10 as a String; setting Details = null afterward keeps
      // the flag but omits the field.
      if (Details != null && __isset.details) {
        field.Name = "details";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Details);
        oprot.WriteFieldEnd();
      }
      if (__isset.finalqty) {
        field.Name = "finalqty";
        field.Type = TType.I64;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Finalqty);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Produces a readable dump whose optional entries follow the same flag and null conditions as
    /// Write, so it shows exactly the fields that would be serialized.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildInviteAccept(");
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
      if (Details != null && __isset.details) {
        __sb.Append(", Details: ");
        __sb.Append(Details);
      }
      if (__isset.finalqty) {
        __sb.Append(", Finalqty: ");
        __sb.Append(Finalqty);
      }
      __sb.Append(")");
      return __sb.ToString();
    }
    /// <summary>
    /// Declared as a struct, so assigning __isset to another variable copies the flags by value
    /// rather than sharing them.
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
      public bool details;
      public bool finalqty;
    }
  }
}
