/*
 * Holds one analytics event as a Thrift struct and moves it to and from a Thrift protocol. The
 * event has two required strings, Ec and En, which default to "GuildWar" and "Message", plus
 * seventeen optional string and long fields. Each optional property setter raises a matching flag
 * in __isset. Write and ToString read those flags to decide which optional fields to emit, so a
 * field counts as present only after it has been assigned. Read walks the incoming fields by ID
 * and assigns through the same setters, so a struct that has been read writes back the same set of
 * optional fields it received.
 */
namespace DORTATIA.Analytics {
namespace Events.GuildWar{
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class GuildWarMessage : TAbstractBase, TBase
{
  /// <summary>
  /// Backing stores for the optional properties. They are reached only through the setters, so the
  /// matching __isset flag is raised whenever a value is stored. The long fields start at 0, and
  /// that 0 is not sent unless the flag is set.
  /// </summary>
  private string _gamerid;
  private string _iid;
  private string _gid;
  private string _gtag;
  private long _gwoa;
  private long _gwok;
  private long _gwot;
  private string _gwtgid;
  private string _gwtgtag;
  private long _gwta;
  private long _gwtk;
  private long _gwtt;
  private string _actid;
  private string _gwd;
  private long _mtchstrt;
  private long _mtchend;
  private string _gwstate;

  /// <summary>
  /// Ec and En are auto-properties with no __isset flag, so Write sends them every time and Read
  /// demands both.
  /// </summary>
  [DataMemberAttribute(Index = 1)]
  public string Ec { get; set; }

  [DataMemberAttribute(Index = 2)]
  public string En { get; set; }

  /// <summary>
  /// Every optional property follows this pattern: the setter raises its flag before storing the
  /// value. Assigning null still raises the flag, but Write and ToString also skip a string that is
  /// null, so a null string is never emitted.
  /// </summary>
  [DataMemberAttribute(Index = 3)]
  public string Gamerid
  {
    get
    {
      return _gamerid;
    }
    set
    {
      __isset.gamerid = true;
      this._gamerid = value;
    }
  }

  [DataMemberAttribute(Index = 4)]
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

  [DataMemberAttribute(Index = 5)]
  public string Gid
  {
    get
    {
      return _gid;
    }
    set
    {
      __isset.gid = true;
      this._gid = value;
    }
  }

  [DataMemberAttribute(Index = 6)]
  public string Gtag
  {
    get
    {
      return _gtag;
    }
    set
    {
      __isset.gtag = true;
      this._gtag = value;
    }
  }

  /// <summary>
  /// For long properties the flag alone decides presence. For example, explicitly setting Gwoa = 0
  /// makes Write send field 7 with value 0, while never setting it leaves field 7 out even though
  /// the getter also returns 0.
  /// </summary>
  [DataMemberAttribute(Index = 7)]
  public long Gwoa
  {
    get
    {
      return _gwoa;
    }
    set
    {
      __isset.gwoa = true;
      this._gwoa = value;
    }
  }

  [DataMemberAttribute(Index = 8)]
  public long Gwok
  {
    get
    {
      return _gwok;
    }
    set
    {
      __isset.gwok = true;
      this._gwok = value;
    }
  }

  [DataMemberAttribute(Index = 9)]
  public long Gwot
  {
    get
    {
      return _gwot;
    }
    set
    {
      __isset.gwot = true;
      this._gwot = value;
    }
  }

  [DataMemberAttribute(Index = 10)]
  public string Gwtgid
  {
    get
    {
      return _gwtgid;
    }
    set
    {
      __isset.gwtgid = true;
      this._gwtgid = value;
    }
  }

  [DataMemberAttribute(Index = 11)]
  public string Gwtgtag
  {
    get
    {
      return _gwtgtag;
    }
    set
    {
      __isset.gwtgtag = true;
      this._gwtgtag = value;
    }
  }

  [DataMemberAttribute(Index = 12)]
  public long Gwta
  {
    get
    {
      return _gwta;
    }
    set
    {
      __isset.gwta = true;
      this._gwta = value;
    }
  }

  [DataMemberAttribute(Index = 13)]
  public long Gwtk
  {
    get
    {
      return _gwtk;
    }
    set
    {
      __isset.gwtk = true;
      this._gwtk = value;
    }
  }

  [DataMemberAttribute(Index = 14)]
  public long Gwtt
  {
    get
    {
      return _gwtt;
    }
    set
    {
      __isset.gwtt = true;
      this._gwtt = value;
    }
  }

  [DataMemberAttribute(Index = 15)]
  public string Actid
  {
    get
    {
      return _actid;
    }
    set
    {
      __isset.actid = true;
      this._actid = value;
    }
  }

  [DataMemberAttribute(Index = 16)]
  public string Gwd
  {
    get
    {
      return _gwd;
    }
    set
    {
      __isset.gwd = true;
      this._gwd = value;
    }
  }

  [DataMemberAttribute(Index = 17)]
  public long Mtchstrt
  {
    get
    {
      return _mtchstrt;
    }
    set
    {
      __isset.mtchstrt = true;
      this._mtchstrt = value;
    }
  }

  [DataMemberAttribute(Index = 18)]
  public long Mtchend
  {
    get
    {
      return _mtchend;
    }
    set
    {
      __isset.mtchend = true;
      this._mtchend = value;
    }
  }

  [DataMemberAttribute(Index = 19)]
  public string Gwstate
  {
    get
    {
      return _gwstate;
    }
    set
    {
      __isset.gwstate = true;
      this._gwstate = value;
    }
  }


  /// <summary>
  /// Public presence flags, one per optional property. Clearing a flag directly suppresses that
  /// field in Write and ToString without changing the stored value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool gamerid;
    public bool iid;
    public bool gid;
    public bool gtag;
    public bool gwoa;
    public bool gwok;
    public bool gwot;
    public bool gwtgid;
    public bool gwtgtag;
    public bool gwta;
    public bool gwtk;
    public bool gwtt;
    public bool actid;
    public bool gwd;
    public bool mtchstrt;
    public bool mtchend;
    public bool gwstate;
  }

  /// <summary>
  /// Seeds the required pair with defaults, so a message built this way can be written without
  /// setting anything else.
  /// </summary>
  public GuildWarMessage() {
    Ec = "GuildWar";
    En = "Message";
  }

  /// <summary>
  /// Runs the default constructor first and then overwrites both defaults with the arguments, which
  /// may be null.
  /// </summary>
  public GuildWarMessage(string ec, string en) : this() {
    this.Ec = ec;
    this.En = en;
  }

  /// <summary>
  /// Fills this instance from the protocol and throws TProtocolException when field 1 or field 2
  /// was absent from the input. Fields the input does not mention keep their current values and
  /// flags.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    // These locals track presence on the wire, not in the object, so the constructor defaults for
    // Ec and En do not count as having read them.
    bool isset_ec = false;
    bool isset_en = false;
    TField field;
    iprot.ReadStructBegin();
    // Reads fields in whatever order they arrive until the Stop marker. If an ID repeats, the last
    // value read wins.
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      // A known ID is accepted only with its expected wire type. On a mismatch the value is
      // skipped, and the property and its flag stay as they were.
      switch (field.ID)
      {
        // Field 1 maps to Ec and sets isset_ec, which the check after the loop requires.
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
            Gamerid = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Iid = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Gid = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Gtag = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I64) {
            Gwoa = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I64) {
            Gwok = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I64) {
            Gwot = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            Gwtgid = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.String) {
            Gwtgtag = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I64) {
            Gwta = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I64) {
            Gwtk = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.I64) {
            Gwtt = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.String) {
            Actid = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 16:
          if (field.Type == TType.String) {
            Gwd = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 17:
          if (field.Type == TType.I64) {
            Mtchstrt = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.I64) {
            Mtchend = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.String) {
            Gwstate = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped, so input carrying extra fields still parses.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Called for every field, including skipped ones, to keep the protocol's field framing
      // balanced.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
    // The checks run only after the whole struct has been consumed. A missing Ec or En therefore
    // throws with the stream already past the struct end, and the fields read so far remain
    // assigned to this instance.
    if (!isset_ec)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_en)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// Writes Ec and En unconditionally, then each optional field in ID order (3 to 19) that passes
  /// its presence check, then the Stop marker and struct end.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("GuildWarMessage");
    oprot.WriteStructBegin(struc);
    // A single TField is reused for every field. Each block sets its name, type and ID before
    // WriteFieldBegin, so nothing carries over from the previous field.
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
    // String fields need both a non-null value and a raised flag. For example, Gamerid = "x"
    // writes field 3, but Gamerid = null is left out even though its flag is true.
    if (Gamerid != null && __isset.gamerid) {
      field.Name = "gamerid";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gamerid);
      oprot.WriteFieldEnd();
    }
    if (Iid != null && __isset.iid) {
      field.Name = "iid";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Iid);
      oprot.WriteFieldEnd();
    }
    if (Gid != null && __isset.gid) {
      field.Name = "gid";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gid);
      oprot.WriteFieldEnd();
    }
    if (Gtag != null && __isset.gtag) {
      field.Name = "gtag";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gtag);
      oprot.WriteFieldEnd();
    }
    // Long fields are gated on the flag only, since a long cannot be null.
    if (__isset.gwoa) {
      field.Name = "gwoa";
      field.Type = TType.I64;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Gwoa);
      oprot.WriteFieldEnd();
    }
    if (__isset.gwok) {
      field.Name = "gwok";
      field.Type = TType.I64;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Gwok);
      oprot.WriteFieldEnd();
    }
    if (__isset.gwot) {
      field.Name = "gwot";
      field.Type = TType.I64;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Gwot);
      oprot.WriteFieldEnd();
    }
    if (Gwtgid != null && __isset.gwtgid) {
      field.Name = "gwtgid";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gwtgid);
      oprot.WriteFieldEnd();
    }
    if (Gwtgtag != null && __isset.gwtgtag) {
      field.Name = "gwtgtag";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gwtgtag);
      oprot.WriteFieldEnd();
    }
    if (__isset.gwta) {
      field.Name = "gwta";
      field.Type = TType.I64;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Gwta);
      oprot.WriteFieldEnd();
    }
    if (__isset.gwtk) {
      field.Name = "gwtk";
      field.Type = TType.I64;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Gwtk);
      oprot.WriteFieldEnd();
    }
    if (__isset.gwtt) {
      field.Name = "gwtt";
      field.Type = TType.I64;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Gwtt);
      oprot.WriteFieldEnd();
    }
    if (Actid != null && __isset.actid) {
      field.Name = "actid";
      field.Type = TType.String;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Actid);
      oprot.WriteFieldEnd();
    }
    if (Gwd != null && __isset.gwd) {
      field.Name = "gwd";
      field.Type = TType.String;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gwd);
      oprot.WriteFieldEnd();
    }
    if (__isset.mtchstrt) {
      field.Name = "mtchstrt";
      field.Type = TType.I64;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Mtchstrt);
      oprot.WriteFieldEnd();
    }
    if (__isset.mtchend) {
      field.Name = "mtchend";
      field.Type = TType.I64;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Mtchend);
      oprot.WriteFieldEnd();
    }
    if (Gwstate != null && __isset.gwstate) {
      field.Name = "gwstate";
      field.Type = TType.String;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gwstate);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the loop in Read. Without it, a reader would keep asking for
    // field headers past the struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line text form of the message. Ec and En are always included, and each optional
  /// field appears under the same presence rules Write uses.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("GuildWarMessage(");
    __sb.Append(", Ec: ");
    __sb.Append(Ec);
    __sb.Append(", En: ");
    __sb.Append(En);
    // A null or unflagged string is omitted rather than printed as empty, so the text shows
    // exactly the fields Write would send.
    if (Gamerid != null && __isset.gamerid) {
      __sb.Append(", Gamerid: ");
      __sb.Append(Gamerid);
    }
    if (Iid != null && __isset.iid) {
      __sb.Append(", Iid: ");
      __sb.Append(Iid);
    }
    if (Gid != null && __isset.gid) {
      __sb.Append(", Gid: ");
      __sb.Append(Gid);
    }
    if (Gtag != null && __isset.gtag) {
      __sb.Append(", Gtag: ");
      __sb.Append(Gtag);
    }
    // Long values are appended only when flagged, so an unset 0 is not shown.
    if (__isset.gwoa) {
      __sb.Append(", Gwoa: ");
      __sb.Append(Gwoa);
    }
    if (__isset.gwok) {
      __sb.Append(", Gwok: ");
      __sb.Append(Gwok);
    }
    if (__isset.gwot) {
      __sb.Append(", Gwot: ");
      __sb.Append(Gwot);
    }
    if (Gwtgid != null && __isset.gwtgid) {
      __sb.Append(", Gwtgid: ");
      __sb.Append(Gwtgid);
    }
    if (Gwtgtag != null && __isset.gwtgtag) {
      __sb.Append(", Gwtgtag: ");
      __sb.Append(Gwtgtag);
    }
    if (__isset.gwta) {
      __sb.Append(", Gwta: ");
      __sb.Append(Gwta);
    }
    if (__isset.gwtk) {
      __sb.Append(", Gwtk: ");
      __sb.Append(Gwtk);
    }
    if (__isset.gwtt) {
      __sb.Append(", Gwtt: ");
      __sb.Append(Gwtt);
    }
    if (Actid != null && __isset.actid) {
      __sb.Append(", Actid: ");
      __sb.Append(Actid);
    }
    if (Gwd != null && __isset.gwd) {
      __sb.Append(", Gwd: ");
      __sb.Append(Gwd);
    }
    if (__isset.mtchstrt) {
      __sb.Append(", Mtchstrt: ");
      __sb.Append(Mtchstrt);
    }
    if (__isset.mtchend) {
      __sb.Append(", Mtchend: ");
      __sb.Append(Mtchend);
    }
    if (Gwstate != null && __isset.gwstate) {
      __sb.Append(", Gwstate: ");
      __sb.Append(Gwstate);
    }
    // Closes the text after the last included field, so a default message prints only its Ec and
    // En entries inside the parentheses.
    __sb.Append(")");
    return __sb.ToString();
  }

}

}
}
