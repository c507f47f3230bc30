/*
 * Holds one guild analytics event, a category Ec and name En plus eight optional attributes, and
 * moves it to and from a Thrift protocol stream. Every optional setter raises its flag in __isset,
 * and Write and ToString consult those flags to choose which fields to emit. Read walks incoming
 * fields by numeric ID, assigns through the same setters so the flags follow what arrived, and
 * rejects a struct lacking field 1 or 2. Write emits fields in ascending ID order and ends with
 * the stop marker that Read's loop waits for.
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
  /// Each DataMemberAttribute Index matches the Thrift field ID used for that property in Read and
  /// Write; keep the two in step when adding or renumbering a field.
  /// </summary>
  [Serializable]
   public class GuildMessage : TAbstractBase, TBase
  {

    /// <summary>
    /// Ec and En carry no isset flag, so Write and ToString always emit them, holding the
    /// constructor defaults until replaced.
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
        // The flag is raised on any assignment, including null or an unchanged value; Write still
        // drops a null string because it tests the value as well as the flag.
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
        // For long fields the flag is the only presence test, so assigning 0 still writes 0, while
        // a field never assigned is left out entirely.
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

    private string _iid;
    [DataMemberAttribute(Index = 10)]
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


    /// <summary>
    /// One flag per optional field. Nothing in this class clears a flag, so to omit a field again a
    /// caller sets the matching bool back to false. Because this is a struct, a copy of __isset
    /// taken into a variable is independent of this object.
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
      public bool iid;
    }

    /// <summary>
    /// A bare instance already carries the two fields Write always sends and raises no optional
    /// flag, so writing it emits only fields 1 and 2.
    /// </summary>
    public GuildMessage()
    {
      this.Ec = "Guild";
      this.En = "Message";
    }

    /// <summary>
    /// Runs the parameterless constructor first, then overwrites its defaults; passing null leaves
    /// Ec or En null rather than restoring the defaults.
    /// </summary>
    public GuildMessage(string ec, string en) : this()
{
      this.Ec = ec;
      this.En = en;
    }

    public Isset __isset;

    /// <summary>
    /// Nothing is reset before reading, so fields absent from the stream keep their earlier values
    /// and flags; if the stream repeats an ID, the last occurrence wins.
    /// </summary>
    public void Read(TProtocol iprot)
    {
      // These count only what this call reads; an Ec or En left by the constructor does not
      // satisfy them.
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
              // A known ID with an unexpected wire type is skipped rather than failing, so the
              // property keeps its previous value and flag.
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
              Iid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs, such as 11 or higher, are skipped whole, so a sender with extra fields
          // can still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Checked only after ReadStructEnd, so a missing Ec or En throws INVALID_DATA after the
      // whole struct is consumed, with any optional fields read so far already assigned to this
      // object.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildMessage");
      oprot.WriteStructBegin(struc);
      // One TField is reused; Name, Type and ID are all reset before each WriteFieldBegin.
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
      // Both tests matter: after Guildleader = null the flag is true but the value is null, and
      // field 3 is then omitted.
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
      // Read's field loop ends only on this marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Uses the same presence tests as Write. A default instance with Guildmembers set to 5 gives
    /// "GuildMessage(, Ec: Guild, En: Message, Guildmembers: 5)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildMessage(");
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
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
