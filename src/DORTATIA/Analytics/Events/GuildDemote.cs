/*
 * Holds one guild-demotion analytics record and reads or writes it as a Thrift struct. Ec and En
 * are required strings, preset to "Guild" and "Demote" by the parameterless constructor. Eleven
 * optional fields follow: seven guild fields using IDs 3 to 9, then Details, Id, Initialtype and
 * Finaltype using IDs 10 to 13. Each optional property setter records assignment in the public
 * __isset struct. Read assigns through those setters and rejects a stream that lacks ec or en.
 * Write and ToString include a string only when it is flagged and non-null, and a long when it is
 * flagged.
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
  /// The numeric IDs in Read's switch and in Write's blocks must stay the same for both sides to
  /// agree on the wire.
  /// </summary>
  [Serializable]
  public class GuildDemote : TAbstractBase, TBase
  {

    /// <summary>
    /// Nothing set by default
    /// </summary>
    [Serializable]
    public struct Isset {
      /// <summary>
      /// All flags start false with the struct. Only the property setters turn them on, and nothing
      /// here turns them off.
      /// </summary>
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

    private string _guildleader;
    /// <summary>
    /// These three longs default to 0, so only the flags show whether a value was ever supplied.
    /// </summary>
    private long _guildmembers;
    private long _guildmembersmax;
    private long _guildcreatedts;
    private string _guildtag;
    private string _guildlocation;
    private string _guildjointype;
    private string _details;
    private string _id;
    private string _initialtype;
    private string _finaltype;

    /// <summary>
    /// Ec and En are outside the Isset scheme: Write emits them unconditionally, and Read checks
    /// for them with its own local booleans.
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
      // The flag is raised even when null is assigned. Write and ToString still skip the field
      // because of their non-null check.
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
      // Setting 0 still marks the field, so Write sends field 4 with value 0 rather than leaving
      // it out.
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
    public string Details {
      get {
        return _details;
      }
      // This follows the same pattern as the other string fields: Write includes field 10 only
      // when the flag is true and the value is non-null.
      set {
        __isset.details = true;
        this._details = value;
      }
    }

    [DataMember(Index = 11)]
    public string Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    /// <summary>
    /// Initialtype and Finaltype, fields 12 and 13, are independent. Either can be set and written
    /// without the other.
    /// </summary>
    [DataMember(Index = 12)]
    public string Initialtype {
      get {
        return _initialtype;
      }
      set {
        __isset.initialtype = true;
        this._initialtype = value;
      }
    }

    [DataMember(Index = 13)]
    public string Finaltype {
      get {
        return _finaltype;
      }
      set {
        __isset.finaltype = true;
        this._finaltype = value;
      }
    }


    /// <summary>
    /// This struct is public and mutable, so callers can change which fields Write and ToString
    /// include without touching the values.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Read replaces these defaults with the stream's ec and en values.
    /// </summary>
    public GuildDemote() {
      this.Ec = "Guild";
      this.En = "Demote";
    }

    /// <summary>
    /// Chaining to this() sets the defaults first, then the arguments replace them, so null
    /// arguments leave Ec or En null.
    /// </summary>
    public GuildDemote(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// Existing state is not reset, so reading into a used instance mixes the new stream's fields
    /// with values and flags left from before.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These locals exist because Ec and En have no Isset flags to show that they were read.
      bool isset_ec = false;
      bool isset_en = false;
      TField field;
      iprot.ReadStructBegin();
      // The loop accepts fields in any order until the Stop marker. If an ID appears twice, the
      // last value wins.
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // On a type mismatch the field body is skipped with TProtocolUtil.Skip, so the data
            // after it stays aligned and the property is left untouched.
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
            // The three longs are read with ReadI64 and must arrive as I64. For example, a field 4
            // sent as I32 is skipped and Guildmembers stays unflagged.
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
          // Field 13 is the last known ID. Any higher ID, or any other unknown one, falls to the
          // default branch below.
          case 13:
            if (field.Type == TType.String) {
              Finaltype = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skipping unknown IDs lets a stream with extra fields still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The required-field check happens after ReadStructEnd. When it fails, the properties
      // already read have been assigned and flagged.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildDemote");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field, so each block sets Name, Type and ID again
      // before WriteFieldBegin.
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
      // Optional strings are written only when both the flag is true and the value is non-null.
      if (Guildleader != null && __isset.guildleader) {
        field.Name = "guildleader";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guildleader);
        oprot.WriteFieldEnd();
      }
      // Optional longs are written on the flag alone, including the value 0.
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
      // Finaltype, ID 13, is the last optional field written. Fields always go out in ascending ID
      // order.
      if (Finaltype != null && __isset.finaltype) {
        field.Name = "finaltype";
        field.Type = TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Finaltype);
        oprot.WriteFieldEnd();
      }
      // This Stop marker is what ends the loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// ToString uses the same rules as Write. For example, a default object with Id = "7" and
    /// Details = "x" prints "GuildDemote(, Ec: Guild, En: Demote, Details: x, Id: 7)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildDemote(");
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
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
