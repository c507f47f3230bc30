/*
 * Holds one guild-creation analytics record and moves it to and from a Thrift protocol. Ec and En
 * are required strings that the parameterless constructor presets to "Guild" and "Create". Each of
 * the nine optional fields pairs a private backing field with a flag in the public __isset struct,
 * and the property setter raises that flag. Read fills the object through those setters, so a flag
 * rises for each optional field found in the stream, and it throws if ec or en never arrived.
 * Write and ToString test the same flags: they emit an optional string only when it is flagged and
 * non-null, and an optional long whenever it is flagged.
 */
using System;
using System.Text;
using System.Linq;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Analytics.Events
{
  /// <summary>
  /// Serialization goes through Read and Write, which take the field IDs 1 to 11 directly from
  /// their own switch and field blocks.
  /// </summary>
  [Serializable]
  public class GuildCreate : TAbstractBase, TBase
  {

    /// <summary>
    /// Nothing set by default
    /// </summary>
    [Serializable]
    public struct Isset {
      /// <summary>
      /// Being a struct, a fresh Isset has every flag false. A flag becomes true only when the
      /// matching property setter runs; nothing in this class sets a flag back to false.
      /// </summary>
      public bool guildleader;
      public bool guildmembers;
      public bool guildmembersmax;
      public bool guildcreatedts;
      public bool guildtag;
      public bool guildlocation;
      public bool guildjointype;
      public bool guildname;
      public bool guilddesc;
    }

    private string _guildleader;
    /// <summary>
    /// A long cannot be null, so the matching flag is what separates "never assigned" from a real
    /// 0.
    /// </summary>
    private long _guildmembers;
    private long _guildmembersmax;
    private long _guildcreatedts;
    private string _guildtag;
    private string _guildlocation;
    private string _guildjointype;
    private string _guildname;
    private string _guilddesc;

    /// <summary>
    /// Ec and En have no Isset flags. Write always emits them, and Read reports them as missing
    /// only through its local isset_ec and isset_en.
    /// </summary>
    [DataMember(Index = 1)]
    public string Ec { get; set; }

    [DataMember(Index = 2)]
    public string En { get; set; }

    [DataMember(Index = 3)]
    public string Guildleader {
      get {
        return _guildleader;
      }
      // Assigning null still raises the flag. Write and ToString still leave the field out,
      // because they also check for non-null.
      set {
        __isset.guildleader = true;
        this._guildleader = value;
      }
    }

    [DataMember(Index = 4)]
    public long Guildmembers {
      get {
        return _guildmembers;
      }
      // Assigning 0 counts as set. For example, Guildmembers = 0 makes Write emit field 4 with the
      // value 0.
      set {
        __isset.guildmembers = true;
        this._guildmembers = value;
      }
    }

    [DataMember(Index = 5)]
    public long Guildmembersmax {
      get {
        return _guildmembersmax;
      }
      set {
        __isset.guildmembersmax = true;
        this._guildmembersmax = value;
      }
    }

    [DataMember(Index = 6)]
    public long Guildcreatedts {
      get {
        return _guildcreatedts;
      }
      set {
        __isset.guildcreatedts = true;
        this._guildcreatedts = value;
      }
    }

    [DataMember(Index = 7)]
    public string Guildtag {
      get {
        return _guildtag;
      }
      set {
        __isset.guildtag = true;
        this._guildtag = value;
      }
    }

    [DataMember(Index = 8)]
    public string Guildlocation {
      get {
        return _guildlocation;
      }
      set {
        __isset.guildlocation = true;
        this._guildlocation = value;
      }
    }

    [DataMember(Index = 9)]
    public string Guildjointype {
      get {
        return _guildjointype;
      }
      set {
        __isset.guildjointype = true;
        this._guildjointype = value;
      }
    }

    [DataMember(Index = 10)]
    public string Guildname {
      get {
        return _guildname;
      }
      set {
        __isset.guildname = true;
        this._guildname = value;
      }
    }

    [DataMember(Index = 11)]
    public string Guilddesc {
      get {
        return _guilddesc;
      }
      set {
        __isset.guilddesc = true;
        this._guilddesc = value;
      }
    }


    /// <summary>
    /// This is a public field, so outside code can clear a flag to make Write and ToString omit a
    /// field without changing the stored value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// These defaults apply only to objects built in code. Read overwrites Ec and En with whatever
    /// the stream carries.
    /// </summary>
    public GuildCreate() {
      this.Ec = "Guild";
      this.En = "Create";
    }

    /// <summary>
    /// The this() call runs first, so the "Guild"/"Create" defaults are replaced by the arguments,
    /// including null ones.
    /// </summary>
    public GuildCreate(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// Read does not clear earlier values or flags first. If the instance is reused, fields missing
    /// from the new stream keep their old values and stay flagged.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These local flags track the two required fields, because the Isset struct has no entries
      // for Ec or En.
      bool isset_ec = false;
      bool isset_en = false;
      TField field;
      iprot.ReadStructBegin();
      // Fields may arrive in any order. If an ID repeats, the later value replaces the earlier
      // one.
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A known ID with the wrong wire type is skipped rather than rejected. The field then
            // stays unset, and for ec this leads to the missing-field exception at the end.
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
              // Assigning through the property, not the backing field, is what raises
              // __isset.guildleader.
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
              Guildname = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              Guilddesc = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so a stream that carries extra fields can still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The checks run only after the whole struct has been consumed. Because properties are
      // assigned as they are read, the object is already filled in when the exception is thrown.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildCreate");
      oprot.WriteStructBegin(struc);
      // One TField is reused: each block overwrites Name, Type and ID before calling
      // WriteFieldBegin, so every field needs all three set again.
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
      // An optional string needs both a true flag and a non-null value to be written.
      if (Guildleader != null && __isset.guildleader) {
        field.Name = "guildleader";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guildleader);
        oprot.WriteFieldEnd();
      }
      // An optional long is written whenever its flag is set, whatever its value.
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
      if (Guildname != null && __isset.guildname) {
        field.Name = "guildname";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guildname);
        oprot.WriteFieldEnd();
      }
      if (Guilddesc != null && __isset.guilddesc) {
        field.Name = "guilddesc";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guilddesc);
        oprot.WriteFieldEnd();
      }
      // Read's loop ends only when it meets this Stop marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// ToString uses the same inclusion rules as Write. For example, after Guildmembers = 5 and
    /// Guildname = "X" on a default object, the result is "GuildCreate(, Ec: Guild, En: Create,
    /// Guildmembers: 5, Guildname: X)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildCreate(");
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
      if (Guildname != null && __isset.guildname) {
        __sb.Append(", Guildname: ");
        __sb.Append(Guildname);
      }
      if (Guilddesc != null && __isset.guilddesc) {
        __sb.Append(", Guilddesc: ");
        __sb.Append(Guilddesc);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
