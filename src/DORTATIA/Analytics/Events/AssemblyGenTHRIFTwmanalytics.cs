/*
 * Two Thrift structs carry guild analytics events: a button press and a battle mission send. Each
 * keeps two required strings, Ec and En, which both constructors fill, plus optional guild fields;
 * every optional setter also raises a matching flag in the public __isset struct. Write emits Ec
 * and En unconditionally, then only the optional fields whose flag is raised (and, for strings,
 * whose value is not null), ending with a stop marker. Read walks the incoming fields until that
 * stop marker, assigns the ones whose ID and wire type match, and skips everything else. ToString
 * uses the same flag tests as Write.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;
namespace DORTATIA.Analytics.Events
{ 
 /// <summary>
 /// Event struct with the nine optional fields IDs 3 to 11. The constructors give Ec and En their
 /// defaults, and Read, Write and ToString all consult __isset.
 /// </summary>
 [Serializable]
public class GuildButtonPress : TAbstractBase, TBase {
  /// <summary>
  /// Backing fields for the optional properties. They are only ever assigned through the property
  /// setters, so the matching __isset flag is raised together with the value.
  /// </summary>
  private string _guildleader;
  private long _guildmembers;
  private long _guildmembersmax;
  private long _guildcreatedts;
  private string _guildtag;
  private string _guildlocation;
  private string _guildjointype;
  private string _details;
  private string _reason;
  /// <summary>
  /// Records which optional fields have been assigned. It is a public mutable field, so callers can
  /// clear a flag directly to leave a value out of Write and ToString without changing it. Read
  /// never resets these flags, so flags from earlier assignments survive a later Read into the same
  /// instance.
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
    public bool details;
    public bool reason;
  }

  /// <summary>
  /// Fills the required Ec and En with this event's fixed pair, so a freshly built instance can be
  /// written without setting them.
  /// </summary>
  public GuildButtonPress() {
    this.Ec = "Guild";
    this.En = "ButtonPress";
  }

  /// <summary>
  /// Chains to the default constructor first, then overwrites both defaults with the given values,
  /// which may be null.
  /// </summary>
  public GuildButtonPress(string ec, string en)
    : this() {
    this.Ec = ec;
    this.En = en;
  }

  /// <summary>
  /// Ec and En are plain auto-properties with no __isset flag. Write always emits them as fields 1
  /// and 2, and Read treats their absence as invalid data.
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
    // Any assignment raises the flag, including null. Write and ToString still skip a null string,
    // so assigning null omits the field even though the flag reads true.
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
    // For the long fields the flag alone decides output. After assigning 0 the flag is true and
    // Write emits 0, while a never-assigned field is left out even though its value is also 0.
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
    set {
      __isset.details = true;
      this._details = value;
    }
  }

  [DataMember(Index = 11)]
  public string Reason {
    get {
      return _reason;
    }
    set {
      __isset.reason = true;
      this._reason = value;
    }
  }

  /// <summary>
  /// Fills this instance from the protocol stream in whatever field order arrives. It throws
  /// TProtocolException(INVALID_DATA) after the struct end if field 1 or 2 was missing or had the
  /// wrong type. Optional fields read before that exception stay assigned, with their flags raised.
  /// </summary>
  public void Read (TProtocol iprot) {
    // These local flags track only what this stream supplied. Ec and En values already held from a
    // constructor do not satisfy the required check.
    bool isset_ec = false;
    bool isset_en = false;
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // The stop marker is the only exit from the loop. A stream that never sends one keeps
      // reading until the protocol itself fails.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // A field whose ID matches but whose wire type differs is skipped rather than read. The
          // property and its flag keep their earlier state, and for fields 1 and 2 the required
          // check then fails.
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
        case 11:
          if (field.Type == TType.String) {
            Reason = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown field IDs are consumed and ignored, so a newer writer with extra fields can
        // still be read here.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Each field is closed before the next ReadFieldBegin, including skipped fields, so the
      // protocol's position stays aligned with the next field header.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
    // The required check runs after ReadStructEnd, so the whole struct has been consumed from the
    // stream before the exception is raised.
    if (!isset_ec) {
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    }
    if (!isset_en) {
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    }
  }

  /// <summary>
  /// Writes the struct in field ID order: Ec and En unconditionally, then each optional field that
  /// passes its test, then the stop marker that Read looks for.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("GuildButtonPress");
    oprot.WriteStructBegin(struc);
    // One TField instance is reused for every field. Name, type and ID are all reassigned before
    // each WriteFieldBegin, so no value carries over between fields.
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
    // A string field needs both a raised flag and a non-null value. For example, Guildleader set
    // to null leaves guildleader true, yet field 3 is not written.
    if (Guildleader != null && __isset.guildleader) {
      field.Name = "guildleader";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Guildleader);
      oprot.WriteFieldEnd();
    }
    // The long fields are written whenever their flag is set, because a long cannot be null.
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
    if (Reason != null && __isset.reason) {
      field.Name = "reason";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Reason);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the field list. Without it Read would not leave its loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line description that starts with the struct name, lists Ec and En
  /// unconditionally, then each optional field under the same conditions Write uses, and closes
  /// with a parenthesis.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("GuildButtonPress(");
    __sb.Append(", Ec: ");
    __sb.Append(Ec);
    __sb.Append(", En: ");
    __sb.Append(En);
    if (Guildleader != null && __isset.guildleader) {
      __sb.Append(", Guildleader: ");
      __sb.Append(Guildleader);
    }
    // The long fields appear whenever flagged, so an assigned zero shows as ", Guildmembers: 0".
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
    if (Reason != null && __isset.reason) {
      __sb.Append(", Reason: ");
      __sb.Append(Reason);
    }
    __sb.Append(")");
    return __sb.ToString();
  }
}
 /// <summary>
 /// Event struct with the same guild fields as GuildButtonPress under IDs 3 to 9, followed by five
 /// optional strings under IDs 10 to 14. Required handling, flag rules and output order follow the
 /// same pattern.
 /// </summary>
 [Serializable]
public class GuildBattleMissionSend : TAbstractBase, TBase {
  private string _guildleader;
  private long _guildmembers;
  private long _guildmembersmax;
  private long _guildcreatedts;
  private string _guildtag;
  private string _guildlocation;
  private string _guildjointype;
  /// <summary>
  /// Backing fields for IDs 10 to 14. Like the guild fields, each is assigned only through a
  /// property setter that raises its flag.
  /// </summary>
  private string _id;
  private string _itmid;
  private string _itmtyp;
  private string _parid;
  private string _partp;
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
    public bool id;
    public bool itmid;
    public bool itmtyp;
    public bool parid;
    public bool partp;
  }

  /// <summary>
  /// Sets this event's own default Ec and En pair. The two-argument constructor below may overwrite
  /// both.
  /// </summary>
  public GuildBattleMissionSend() {
    this.Ec = "Guild";
    this.En = "BattleMissionSend";
  }

  public GuildBattleMissionSend(string ec, string en)
    : this() {
    this.Ec = ec;
    this.En = en;
  }

  [DataMember(Index = 1)]
  public string Ec { get; set; }

  [DataMember(Index = 2)]
  public string En { get; set; }

  [DataMember(Index = 3)]
  public string Guildleader {
    get {
      return _guildleader;
    }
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
  public string Id {
    get {
      return _id;
    }
    set {
      __isset.id = true;
      this._id = value;
    }
  }

  [DataMember(Index = 11)]
  public string Itmid {
    get {
      return _itmid;
    }
    set {
      __isset.itmid = true;
      this._itmid = value;
    }
  }

  [DataMember(Index = 12)]
  public string Itmtyp {
    get {
      return _itmtyp;
    }
    set {
      __isset.itmtyp = true;
      this._itmtyp = value;
    }
  }

  [DataMember(Index = 13)]
  public string Parid {
    get {
      return _parid;
    }
    set {
      __isset.parid = true;
      this._parid = value;
    }
  }

  [DataMember(Index = 14)]
  public string Partp {
    get {
      return _partp;
    }
    set {
      __isset.partp = true;
      this._partp = value;
    }
  }

  /// <summary>
  /// Same reading rules as GuildButtonPress.Read: any order of fields, type-mismatched and unknown
  /// fields skipped, and INVALID_DATA thrown at the end if field 1 or 2 did not arrive as a string.
  /// </summary>
  public void Read (TProtocol iprot) {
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
        // Cases 10 to 14 accept only string fields. Any other type is skipped, which leaves the
        // property and its flag unchanged.
        case 10:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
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
          if (field.Type == TType.String) {
            Itmtyp = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.String) {
            Parid = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.String) {
            Partp = iprot.ReadString();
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
    // The check happens after ReadStructEnd, so the stream is positioned past this struct when the
    // exception propagates.
    if (!isset_ec) {
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    }
    if (!isset_en) {
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    }
  }

  /// <summary>
  /// Emits Ec and En, then fields 3 to 14 in ascending ID order, each gated as in
  /// GuildButtonPress.Write, and finally the stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("GuildBattleMissionSend");
    oprot.WriteStructBegin(struc);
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
    // Fields 10 to 14 follow the string rule: written only when the flag is raised and the value
    // is not null.
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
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
    if (Itmtyp != null && __isset.itmtyp) {
      field.Name = "itmtyp";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Itmtyp);
      oprot.WriteFieldEnd();
    }
    if (Parid != null && __isset.parid) {
      field.Name = "parid";
      field.Type = TType.String;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Parid);
      oprot.WriteFieldEnd();
    }
    if (Partp != null && __isset.partp) {
      field.Name = "partp";
      field.Type = TType.String;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Partp);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists fields in the same order and under the same conditions as Write, so the text shows
  /// exactly the fields a Write call would emit.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("GuildBattleMissionSend(");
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
    if (Id != null && __isset.id) {
      __sb.Append(", Id: ");
      __sb.Append(Id);
    }
    if (Itmid != null && __isset.itmid) {
      __sb.Append(", Itmid: ");
      __sb.Append(Itmid);
    }
    if (Itmtyp != null && __isset.itmtyp) {
      __sb.Append(", Itmtyp: ");
      __sb.Append(Itmtyp);
    }
    if (Parid != null && __isset.parid) {
      __sb.Append(", Parid: ");
      __sb.Append(Parid);
    }
    if (Partp != null && __isset.partp) {
      __sb.Append(", Partp: ");
      __sb.Append(Partp);
    }
    __sb.Append(")");
    return __sb.ToString();
  }
}
}
