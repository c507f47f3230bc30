/*
 * Holds a guild promotion analytics event: category Ec and name En, fields 1 to 9 with the same
 * names and types as GuildMessage, then four optional strings Details, Id, Initialtype and
 * Finaltype at IDs 10 to 13. Property setters record presence in the public __isset struct. Write
 * and ToString read that struct to decide what to output, and Read refills the properties from a
 * Thrift stream through those setters. Both constructors fill Ec and En, which Write sends on
 * every call and which Read refuses to go without.
 */
using System;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Analytics.Events
{
  /// <summary>
  /// IDs 1 to 9 match GuildMessage in name and wire type. ID 10 is Details here but Iid there, so a
  /// GuildMessage payload read into this class lands its Iid in Details.
  /// </summary>
  [Serializable]
   public class GuildPromote : TAbstractBase, TBase
  {

    /// <summary>
    /// Ec and En are plain auto-properties with no presence flag; Write sends them whatever their
    /// value.
    /// </summary>
    [DataMemberAttribute(Index = 1)]
    public string Ec { get; set; }

    [DataMemberAttribute(Index = 2)]
    public string En { get; set; }

    private string _guildleader;
    [DataMemberAttribute(Index = 3)]
    public string Guildleader
    {
      get
      {
        return _guildleader;
      }
      set
      {
        // Any assignment sets the flag, and no code here resets it; a string later set to null
        // stays flagged, but Write and ToString skip it through their null check.
        __isset.guildleader = true;
        this._guildleader = value;
      }
    }

    private long _guildmembers;
    [DataMemberAttribute(Index = 4)]
    public long Guildmembers
    {
      get
      {
        return _guildmembers;
      }
      set
      {
        // Zero is a written value here: once assigned, Guildmembers goes out even as 0, since
        // numeric fields are guarded by the flag alone.
        __isset.guildmembers = true;
        this._guildmembers = value;
      }
    }

    private long _guildmembersmax;
    [DataMemberAttribute(Index = 5)]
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

    private long _guildcreatedts;
    [DataMemberAttribute(Index = 6)]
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

    private string _guildtag;
    [DataMemberAttribute(Index = 7)]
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

    private string _guildlocation;
    [DataMemberAttribute(Index = 8)]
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

    private string _guildjointype;
    [DataMemberAttribute(Index = 9)]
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

    private string _details;
    [DataMemberAttribute(Index = 10)]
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

    /// <summary>
    /// Field 11; read and written like the other optional strings, only when flagged and non-null.
    /// </summary>
    private string _id;
    [DataMemberAttribute(Index = 11)]
    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    private string _initialtype;
    [DataMemberAttribute(Index = 12)]
    public string Initialtype
    {
      get
      {
        return _initialtype;
      }
      set
      {
        __isset.initialtype = true;
        this._initialtype = value;
      }
    }

    /// <summary>
    /// Initialtype and Finaltype are independent strings; nothing here compares them or requires
    /// both to be set together.
    /// </summary>
    private string _finaltype;
    [DataMemberAttribute(Index = 13)]
    public string Finaltype
    {
      get
      {
        return _finaltype;
      }
      set
      {
        __isset.finaltype = true;
        this._finaltype = value;
      }
    }


    /// <summary>
    /// A public mutable struct field, so callers can read or lower any flag directly, for instance
    /// setting __isset.details to false so Write omits Details while its value stays stored.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool guildleader;
      public bool guildmembers;
      public bool guildmembersmax;
      public bool guildcreatedts;
      public bool guildtag;
      public bool guildlocation;
      public bool guildjointype;
      public bool details;
      public bool id;
      public bool initialtype;
      public bool finaltype;
    }

    /// <summary>
    /// Gives a new instance the category "Guild" and name "Promote"; with no optional flag raised,
    /// Write then emits only fields 1 and 2.
    /// </summary>
    public GuildPromote()
    {
      this.Ec = "Guild";
      this.En = "Promote";
    }

    /// <summary>
    /// The : this() chain runs first, so the arguments replace the defaults, null included.
    /// </summary>
    public GuildPromote(string ec, string en) : this()
{
      this.Ec = ec;
      this.En = en;
    }

    public Isset __isset;

    /// <summary>
    /// Reads one struct into this existing object without clearing it first, so reusing an instance
    /// across payloads can carry a flagged Finaltype from an earlier payload into a later one that
    /// lacked it. A repeated ID is simply assigned again, and the last copy is kept.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      // Presence markers for the two required fields; they start false on every call regardless of
      // the constructor defaults already in Ec and En.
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
              // A wrong wire type for a known ID is consumed and ignored, leaving that property
              // and its flag unchanged.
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
          case 11:
            if (field.Type == TType.String) {
              Id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              Initialtype = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String) {
              Finaltype = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 13 are skipped, so extra fields from a newer sender do not break
          // reading.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Validation comes after the struct end, so a failing struct has already been fully consumed
      // from the stream, and its optional fields are already set on this object when the exception
      // is thrown.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits fields in ascending ID order; each optional field needs its flag set and, for strings,
    /// a non-null value. Ec and En are written with neither check.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildPromote");
      oprot.WriteStructBegin(struc);
      // The same TField instance is refilled with Name, Type and ID before each field.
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
      // A flag alone is not enough for strings: Guildleader = null raises the flag, yet field 3 is
      // skipped.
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
      // Fields 10 to 13 follow the same string rule; only the field name and ID differ.
      if (Details != null && __isset.details) {
        field.Name = "details";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Details);
        oprot.WriteFieldEnd();
      }
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (Initialtype != null && __isset.initialtype) {
        field.Name = "initialtype";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Initialtype);
        oprot.WriteFieldEnd();
      }
      if (Finaltype != null && __isset.finaltype) {
        field.Name = "finaltype";
        field.Type = TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Finaltype);
        oprot.WriteFieldEnd();
      }
      // Read loops until it meets this stop marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Mirrors Write's tests, including the non-null check on strings. With the defaults and
    /// Finaltype = "x", the result is "GuildPromote(, Ec: Guild, En: Promote, Finaltype: x)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildPromote(");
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
      if (Id != null && __isset.id) {
        __sb.Append(", Id: ");
        __sb.Append(Id);
      }
      if (Initialtype != null && __isset.initialtype) {
        __sb.Append(", Initialtype: ");
        __sb.Append(Initialtype);
      }
      if (Finaltype != null && __isset.finaltype) {
        __sb.Append(", Finaltype: ");
        __sb.Append(Finaltype);
      }
      // The closing parenthesis is appended whether or not any optional field was shown.
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
