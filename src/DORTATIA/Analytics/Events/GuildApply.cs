/*
 * Holds one analytics event as a Thrift struct and moves it to and from a Thrift protocol. It has
 * two required string fields, Ec and En (wire IDs 1 and 2), and seven optional guild fields (IDs 3
 * to 9). Each optional property setter records the assignment in the public __isset flags. Write
 * and ToString check those flags to leave out optional fields that were never assigned. Read walks
 * the incoming fields by ID, assigns them through the same setters, skips anything unknown or of
 * the wrong type, and throws if Ec or En is missing.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Analytics.Events
{
  /// <summary>
  /// Guild Events
  /// </summary>
  [Serializable]
  public class GuildApply : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing fields for the optional properties. The long ones start at 0, and only __isset tells
    /// that apart from an assigned 0.
    /// </summary>
    private string _guildleader;
    private long _guildmembers;
    private long _guildmembersmax;
    private long _guildcreatedts;
    private string _guildtag;
    private string _guildlocation;
    private string _guildjointype;

    /// <summary>
    /// One flag per optional field. The matching setter sets it, and nothing in this class ever
    /// clears it. Because it is a public field, a caller can clear a flag to drop a value from
    /// Write output without changing the value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool guildleader;
      public bool guildmembers;
      public bool guildmembersmax;
      public bool guildcreatedts;
      public bool guildtag;
      public bool guildlocation;
      public bool guildjointype;
    }

    /// <summary>
    /// Presets the category and name so a fresh instance can be written without setting them. Read
    /// replaces both with the values on the wire.
    /// </summary>
    public GuildApply() {
      this.Ec = "Guild";
      this.En = "Apply";
    }

    /// <summary>
    /// Runs the parameterless constructor first, so the given values replace its presets. Passing
    /// null leaves Ec or En null.
    /// </summary>
    public GuildApply(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// The Index values here match the Thrift field IDs that Read and Write use for each property.
    /// </summary>
    [DataMember(Index = 1)]
    public string Ec { get; set; }

    [DataMember(Index = 2)]
    public string En { get; set; }

    [DataMember(Index = 3)]
    public string Guildleader
    {
      get
      {
        return _guildleader;
      }
      set
      {
        // The flag is set even when value is null. Write and ToString still skip a null string, so
        // assigning null effectively omits the field.
        __isset.guildleader = true;
        this._guildleader = value;
      }
    }

    [DataMember(Index = 4)]
    public long Guildmembers
    {
      get
      {
        return _guildmembers;
      }
      set
      {
        // The flag keeps an explicit 0 distinct from never assigned. After Guildmembers = 0, Write
        // emits field 4 with value 0, while an untouched instance emits no field 4 at all.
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


    /// <summary>
    /// Fills this instance from one struct on iprot, reading field headers until the Stop marker.
    /// Fields absent from the input keep the values and flags the instance already had, so reading
    /// into a reused object combines old and new data.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These locals track only the two required fields. Optional fields get their __isset flags
      // through the property setters.
      bool isset_ec = false;
      bool isset_en = false;
      TField field;
      iprot.ReadStructBegin();
      while (true) {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A known ID with an unexpected wire type is skipped rather than failing. For example,
            // ID 1 sent as I64 is discarded, isset_ec stays false, and the required check after
            // the loop then throws.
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
          // Unknown IDs are skipped whole, so extra fields in the input do not stop the rest of
          // the struct from being read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run only after the whole struct has been consumed, so the protocol is already
      // past it when the exception is thrown. The constructor presets for Ec and En do not count
      // as present.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes Ec and En unconditionally, in field-ID order. It then writes each optional field only
    /// when its flag is set and, for strings, its value is non-null.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildApply");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field, with its name, type and ID overwritten before
      // each WriteFieldBegin.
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
      // String fields need both a true flag and a non-null value to be written.
      if (Guildleader != null && __isset.guildleader) {
        field.Name = "guildleader";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guildleader);
        oprot.WriteFieldEnd();
      }
      // Long fields cannot be null, so the flag alone decides whether they are written.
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
      // The stop marker is what ends the field loop in Read on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a debug string that shows optional fields under the same conditions as Write. For
    /// example, a new instance with only Guildmembers = 12 gives "GuildApply(, Ec: Guild, En:
    /// Apply, Guildmembers: 12)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildApply(");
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
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
