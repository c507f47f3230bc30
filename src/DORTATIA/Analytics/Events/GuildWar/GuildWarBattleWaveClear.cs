/*
 * Holds one analytics event record as a Thrift struct with 38 numbered fields and moves it to and
 * from any TProtocol. Each optional property setter raises a matching flag in the shared __isset
 * struct. Write and ToString check those flags to decide which fields to emit, and Read assigns
 * through the same setters, so decoded fields come back flagged. Fields 1 and 2 carry no flag: the
 * constructors fill them, Write always emits them, and Read throws unless both arrive. Read only
 * adds to the current state and never clears values already present, so a reused instance keeps
 * anything the new input leaves out.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Analytics.Events.GuildWar
{
  /// <summary>
  /// Field IDs run from 1 to 38 with no gaps, and each DataMemberAttribute Index equals the Thrift
  /// field ID of the same property. A new field needs one fresh ID kept in step across the
  /// attribute, the Isset struct, the Read switch, Write and ToString.
  /// </summary>
  [Serializable]
  public class GuildWarBattleWaveClear : TAbstractBase, TBase
  {

    /// <summary>
    /// Ec is a plain auto-property with no presence flag. The default constructor fills it, and
    /// Read treats it as required, so an incoming struct without a string field 1 is rejected.
    /// </summary>
    [DataMemberAttribute(Index = 1)]
    public string Ec { get; set; }

    /// <summary>
    /// En follows the same rule as Ec under field ID 2: no flag, always written, required on read.
    /// </summary>
    [DataMemberAttribute(Index = 2)]
    public string En { get; set; }

    /// <summary>
    /// Each optional field is a private backing value plus a property whose setter marks __isset.
    /// Reading the property never changes the flag, so a value read back is the backing field's
    /// default until something assigns it.
    /// </summary>
    private string _gamerid;
    [DataMemberAttribute(Index = 3)]
    public string Gamerid
    {
      get
      {
        return _gamerid;
      }
      // The flag goes true on any assignment, including null, and nothing in this class sets it
      // back to false. For strings, Write still skips a null value because it checks both the flag
      // and non-null.
      set
      {
        __isset.gamerid = true;
        this._gamerid = value;
      }
    }

    private string _enemygamerid;
    [DataMemberAttribute(Index = 4)]
    public string Enemygamerid
    {
      get
      {
        return _enemygamerid;
      }
      set
      {
        __isset.enemygamerid = true;
        this._enemygamerid = value;
      }
    }

    private string _iid;
    [DataMemberAttribute(Index = 5)]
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

    private string _waveid;
    [DataMemberAttribute(Index = 6)]
    public string Waveid
    {
      get
      {
        return _waveid;
      }
      set
      {
        __isset.waveid = true;
        this._waveid = value;
      }
    }

    /// <summary>
    /// Value-typed fields such as this double cannot be null, so the flag alone decides whether
    /// they are written. A property never assigned is omitted, while one set to 0.0 is written as
    /// 0.0.
    /// </summary>
    private double _playduration;
    [DataMemberAttribute(Index = 7)]
    public double Playduration
    {
      get
      {
        return _playduration;
      }
      set
      {
        __isset.playduration = true;
        this._playduration = value;
      }
    }

    /// <summary>
    /// The long fields follow the same rule, so setting Movecount = 0 produces an I64 field 8
    /// holding 0 rather than an absent field.
    /// </summary>
    private long _movecount;
    [DataMemberAttribute(Index = 8)]
    public long Movecount
    {
      get
      {
        return _movecount;
      }
      set
      {
        __isset.movecount = true;
        this._movecount = value;
      }
    }

    private long _turnsmm;
    [DataMemberAttribute(Index = 9)]
    public long Turnsmm
    {
      get
      {
        return _turnsmm;
      }
      set
      {
        __isset.turnsmm = true;
        this._turnsmm = value;
      }
    }

    private long _teamattacks;
    [DataMemberAttribute(Index = 10)]
    public long Teamattacks
    {
      get
      {
        return _teamattacks;
      }
      set
      {
        __isset.teamattacks = true;
        this._teamattacks = value;
      }
    }

    private long _manualtargets;
    [DataMemberAttribute(Index = 11)]
    public long Manualtargets
    {
      get
      {
        return _manualtargets;
      }
      set
      {
        __isset.manualtargets = true;
        this._manualtargets = value;
      }
    }

    private string _heroid1;
    [DataMemberAttribute(Index = 12)]
    public string Heroid1
    {
      get
      {
        return _heroid1;
      }
      set
      {
        __isset.heroid1 = true;
        this._heroid1 = value;
      }
    }

    private string _heroid2;
    [DataMemberAttribute(Index = 13)]
    public string Heroid2
    {
      get
      {
        return _heroid2;
      }
      set
      {
        __isset.heroid2 = true;
        this._heroid2 = value;
      }
    }

    private string _heroid3;
    [DataMemberAttribute(Index = 14)]
    public string Heroid3
    {
      get
      {
        return _heroid3;
      }
      set
      {
        __isset.heroid3 = true;
        this._heroid3 = value;
      }
    }

    private string _heroid4;
    [DataMemberAttribute(Index = 15)]
    public string Heroid4
    {
      get
      {
        return _heroid4;
      }
      set
      {
        __isset.heroid4 = true;
        this._heroid4 = value;
      }
    }

    private string _heroid5;
    [DataMemberAttribute(Index = 16)]
    public string Heroid5
    {
      get
      {
        return _heroid5;
      }
      set
      {
        __isset.heroid5 = true;
        this._heroid5 = value;
      }
    }

    private string _heroid6;
    [DataMemberAttribute(Index = 17)]
    public string Heroid6
    {
      get
      {
        return _heroid6;
      }
      set
      {
        __isset.heroid6 = true;
        this._heroid6 = value;
      }
    }

    private string _herodetails1;
    [DataMemberAttribute(Index = 18)]
    public string Herodetails1
    {
      get
      {
        return _herodetails1;
      }
      set
      {
        __isset.herodetails1 = true;
        this._herodetails1 = value;
      }
    }

    private string _herodetails2;
    [DataMemberAttribute(Index = 19)]
    public string Herodetails2
    {
      get
      {
        return _herodetails2;
      }
      set
      {
        __isset.herodetails2 = true;
        this._herodetails2 = value;
      }
    }

    private string _herodetails3;
    [DataMemberAttribute(Index = 20)]
    public string Herodetails3
    {
      get
      {
        return _herodetails3;
      }
      set
      {
        __isset.herodetails3 = true;
        this._herodetails3 = value;
      }
    }

    private string _herodetails4;
    [DataMemberAttribute(Index = 21)]
    public string Herodetails4
    {
      get
      {
        return _herodetails4;
      }
      set
      {
        __isset.herodetails4 = true;
        this._herodetails4 = value;
      }
    }

    private string _herodetails5;
    [DataMemberAttribute(Index = 22)]
    public string Herodetails5
    {
      get
      {
        return _herodetails5;
      }
      set
      {
        __isset.herodetails5 = true;
        this._herodetails5 = value;
      }
    }

    private string _herodetails6;
    [DataMemberAttribute(Index = 23)]
    public string Herodetails6
    {
      get
      {
        return _herodetails6;
      }
      set
      {
        __isset.herodetails6 = true;
        this._herodetails6 = value;
      }
    }

    /// <summary>
    /// Gid and Gtag are strings, but the range from Gwoa to Gwtt mixes longs and strings. Check
    /// each property's declared type before changing the TType that Read expects for its ID.
    /// </summary>
    private string _gid;
    [DataMemberAttribute(Index = 24)]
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

    private string _gtag;
    [DataMemberAttribute(Index = 25)]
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

    private long _gwoa;
    [DataMemberAttribute(Index = 26)]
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

    private long _gwok;
    [DataMemberAttribute(Index = 27)]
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

    private long _gwot;
    [DataMemberAttribute(Index = 28)]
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

    private string _gwtgid;
    [DataMemberAttribute(Index = 29)]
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

    private string _gwtgtag;
    [DataMemberAttribute(Index = 30)]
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

    private long _gwta;
    [DataMemberAttribute(Index = 31)]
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

    private long _gwtk;
    [DataMemberAttribute(Index = 32)]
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

    private long _gwtt;
    [DataMemberAttribute(Index = 33)]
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

    private string _actid;
    [DataMemberAttribute(Index = 34)]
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

    private string _gwd;
    [DataMemberAttribute(Index = 35)]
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

    private long _mtchstrt;
    [DataMemberAttribute(Index = 36)]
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

    private long _mtchend;
    [DataMemberAttribute(Index = 37)]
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

    /// <summary>
    /// Highest field ID, 38; Read, Write and ToString all handle it last.
    /// </summary>
    private string _gwstate;
    [DataMemberAttribute(Index = 38)]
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
    /// This is a public field rather than a property, so callers can change individual flags
    /// directly. For example, __isset.gid = false stops Write and ToString from emitting Gid while
    /// its value stays in memory.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// A value type, so every flag starts false in a new instance. Copying __isset into a local
    /// gives an independent snapshot whose changes do not reach the object.
    /// </summary>
    [Serializable]
    public struct Isset
    {
      public bool gamerid;
      public bool enemygamerid;
      public bool iid;
      public bool waveid;
      public bool playduration;
      public bool movecount;
      public bool turnsmm;
      public bool teamattacks;
      public bool manualtargets;
      public bool heroid1;
      public bool heroid2;
      public bool heroid3;
      public bool heroid4;
      public bool heroid5;
      public bool heroid6;
      public bool herodetails1;
      public bool herodetails2;
      public bool herodetails3;
      public bool herodetails4;
      public bool herodetails5;
      public bool herodetails6;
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
    /// Seeds the two required fields so a freshly built event can be written at once. No optional
    /// flag is set, so such an instance writes only fields 1 and 2.
    /// </summary>
    public GuildWarBattleWaveClear() {
      this.Ec = "GuildWar";
      this.En = "BattleWaveClear";
    }

    /// <summary>
    /// Runs the default constructor first and then overwrites both values. Passing null for either
    /// leaves it null, since nothing here checks the arguments.
    /// </summary>
    public GuildWarBattleWaveClear(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// Decodes one struct from iprot into this instance. Fields may arrive in any order, and each
    /// known ID with the expected wire type is assigned through its property, which raises the
    /// matching flag. Fields set before the call and absent from the input keep their old values
    /// and flags, so reusing an instance mixes old and new data.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Local trackers for the two unflagged required fields, checked only after the struct ends.
      bool isset_ec = false;
      bool isset_en = false;
      TField field;
      // ReadStructBegin and ReadStructEnd bracket the loop and pair with the writer's
      // WriteStructBegin and WriteStructEnd.
      iprot.ReadStructBegin();
      // Loops until the protocol returns a Stop field, the marker that ends a Thrift struct. Every
      // iteration that does not stop pairs ReadFieldBegin with ReadFieldEnd.
      while (true)
      {
        // Each header gives the field's wire type and numeric ID, and only those two values drive
        // the dispatch below.
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Dispatches on field ID, then confirms the wire type. A known ID with the wrong type,
        // such as field 8 arriving as a String, is skipped whole so the stream stays aligned, and
        // Movecount keeps its prior value and flag.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Ec = iprot.ReadString();
              // Marks field 1 as seen only after a successful string read. A type mismatch leaves
              // the tracker false, and the exception fires after the loop.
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
          // From here on, each case assigns through the property setter rather than the backing
          // field, which is what flags the decoded value for Write and ToString.
          case 3:
            if (field.Type == TType.String) {
              Gamerid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Enemygamerid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              Iid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              Waveid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // Field 7 is the only Double in the struct; every other numeric field is read as I64.
            if (field.Type == TType.Double) {
              Playduration = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I64) {
              Movecount = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I64) {
              Turnsmm = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I64) {
              Teamattacks = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I64) {
              Manualtargets = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              Heroid1 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String) {
              Heroid2 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              Heroid3 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.String) {
              Heroid4 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.String) {
              Heroid5 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.String) {
              Heroid6 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.String) {
              Herodetails1 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.String) {
              Herodetails2 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.String) {
              Herodetails3 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.String) {
              Herodetails4 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.String) {
              Herodetails5 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.String) {
              Herodetails6 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.String) {
              Gid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.String) {
              Gtag = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == TType.I64) {
              Gwoa = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            if (field.Type == TType.I64) {
              Gwok = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 28:
            if (field.Type == TType.I64) {
              Gwot = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            if (field.Type == TType.String) {
              Gwtgid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.String) {
              Gwtgtag = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.I64) {
              Gwta = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.I64) {
              Gwtk = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 33:
            if (field.Type == TType.I64) {
              Gwtt = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 34:
            if (field.Type == TType.String) {
              Actid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 35:
            if (field.Type == TType.String) {
              Gwd = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 36:
            if (field.Type == TType.I64) {
              Mtchstrt = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 37:
            if (field.Type == TType.I64) {
              Mtchend = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 38:
            if (field.Type == TType.String) {
              Gwstate = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 38 are skipped along with their whole value, so extra fields in the
          // input do not fail the read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes the field on every path, including skipped and mismatched ones, before the next
        // header is read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The required-field check runs only after the whole struct is consumed. Even when this
      // throws, the protocol already sits past the struct's end, and values assigned during the
      // loop stay on the instance.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      // Both checks raise the same INVALID_DATA exception, so the error does not say which of the
      // two required fields was missing.
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Encodes this instance to oprot. Fields 1 and 2 are always written; each optional field
    /// follows in ascending ID order when its flag is set and, for strings, its value is non-null;
    /// the Stop marker comes last. For example, a default-constructed event with only Waveid and
    /// Movecount assigned writes fields 1, 2, 6 and 8.
    /// </summary>
    public void Write(TProtocol oprot) {
      // The struct name is handed to the protocol; whether it reaches the wire depends on the
      // protocol in use.
      TStruct struc = new TStruct("GuildWarBattleWaveClear");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, with Name, Type and ID all reassigned before each
      // WriteFieldBegin. A new block must set all three, or it carries the previous field's
      // values.
      TField field = new TField();
      field.Name = "ec";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Ec is written with no null or flag check, so whatever it holds at this point goes to the
      // protocol.
      oprot.WriteString(Ec);
      oprot.WriteFieldEnd();
      field.Name = "en";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(En);
      oprot.WriteFieldEnd();
      // String fields need both a non-null value and a set flag, so Gamerid = null marks the flag
      // but still omits field 3.
      if (Gamerid != null && __isset.gamerid) {
        field.Name = "gamerid";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gamerid);
        oprot.WriteFieldEnd();
      }
      if (Enemygamerid != null && __isset.enemygamerid) {
        field.Name = "enemygamerid";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Enemygamerid);
        oprot.WriteFieldEnd();
      }
      if (Iid != null && __isset.iid) {
        field.Name = "iid";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Iid);
        oprot.WriteFieldEnd();
      }
      if (Waveid != null && __isset.waveid) {
        field.Name = "waveid";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Waveid);
        oprot.WriteFieldEnd();
      }
      // Numeric fields test the flag only, matching the setter rule that any assignment, even
      // zero, counts as present.
      if (__isset.playduration) {
        field.Name = "playduration";
        field.Type = TType.Double;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Playduration);
        oprot.WriteFieldEnd();
      }
      if (__isset.movecount) {
        field.Name = "movecount";
        field.Type = TType.I64;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Movecount);
        oprot.WriteFieldEnd();
      }
      if (__isset.turnsmm) {
        field.Name = "turnsmm";
        field.Type = TType.I64;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Turnsmm);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamattacks) {
        field.Name = "teamattacks";
        field.Type = TType.I64;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Teamattacks);
        oprot.WriteFieldEnd();
      }
      if (__isset.manualtargets) {
        field.Name = "manualtargets";
        field.Type = TType.I64;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Manualtargets);
        oprot.WriteFieldEnd();
      }
      // Each hero slot is its own field, IDs 12 to 17 for ids and 18 to 23 for details. Unset
      // slots leave gaps in the written IDs rather than empty values.
      if (Heroid1 != null && __isset.heroid1) {
        field.Name = "heroid1";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Heroid1);
        oprot.WriteFieldEnd();
      }
      if (Heroid2 != null && __isset.heroid2) {
        field.Name = "heroid2";
        field.Type = TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Heroid2);
        oprot.WriteFieldEnd();
      }
      if (Heroid3 != null && __isset.heroid3) {
        field.Name = "heroid3";
        field.Type = TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Heroid3);
        oprot.WriteFieldEnd();
      }
      if (Heroid4 != null && __isset.heroid4) {
        field.Name = "heroid4";
        field.Type = TType.String;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Heroid4);
        oprot.WriteFieldEnd();
      }
      if (Heroid5 != null && __isset.heroid5) {
        field.Name = "heroid5";
        field.Type = TType.String;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Heroid5);
        oprot.WriteFieldEnd();
      }
      if (Heroid6 != null && __isset.heroid6) {
        field.Name = "heroid6";
        field.Type = TType.String;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Heroid6);
        oprot.WriteFieldEnd();
      }
      if (Herodetails1 != null && __isset.herodetails1) {
        field.Name = "herodetails1";
        field.Type = TType.String;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Herodetails1);
        oprot.WriteFieldEnd();
      }
      if (Herodetails2 != null && __isset.herodetails2) {
        field.Name = "herodetails2";
        field.Type = TType.String;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Herodetails2);
        oprot.WriteFieldEnd();
      }
      if (Herodetails3 != null && __isset.herodetails3) {
        field.Name = "herodetails3";
        field.Type = TType.String;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Herodetails3);
        oprot.WriteFieldEnd();
      }
      if (Herodetails4 != null && __isset.herodetails4) {
        field.Name = "herodetails4";
        field.Type = TType.String;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Herodetails4);
        oprot.WriteFieldEnd();
      }
      if (Herodetails5 != null && __isset.herodetails5) {
        field.Name = "herodetails5";
        field.Type = TType.String;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Herodetails5);
        oprot.WriteFieldEnd();
      }
      if (Herodetails6 != null && __isset.herodetails6) {
        field.Name = "herodetails6";
        field.Type = TType.String;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Herodetails6);
        oprot.WriteFieldEnd();
      }
      if (Gid != null && __isset.gid) {
        field.Name = "gid";
        field.Type = TType.String;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gid);
        oprot.WriteFieldEnd();
      }
      if (Gtag != null && __isset.gtag) {
        field.Name = "gtag";
        field.Type = TType.String;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gtag);
        oprot.WriteFieldEnd();
      }
      if (__isset.gwoa) {
        field.Name = "gwoa";
        field.Type = TType.I64;
        field.ID = 26;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Gwoa);
        oprot.WriteFieldEnd();
      }
      if (__isset.gwok) {
        field.Name = "gwok";
        field.Type = TType.I64;
        field.ID = 27;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Gwok);
        oprot.WriteFieldEnd();
      }
      if (__isset.gwot) {
        field.Name = "gwot";
        field.Type = TType.I64;
        field.ID = 28;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Gwot);
        oprot.WriteFieldEnd();
      }
      if (Gwtgid != null && __isset.gwtgid) {
        field.Name = "gwtgid";
        field.Type = TType.String;
        field.ID = 29;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gwtgid);
        oprot.WriteFieldEnd();
      }
      if (Gwtgtag != null && __isset.gwtgtag) {
        field.Name = "gwtgtag";
        field.Type = TType.String;
        field.ID = 30;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gwtgtag);
        oprot.WriteFieldEnd();
      }
      if (__isset.gwta) {
        field.Name = "gwta";
        field.Type = TType.I64;
        field.ID = 31;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Gwta);
        oprot.WriteFieldEnd();
      }
      if (__isset.gwtk) {
        field.Name = "gwtk";
        field.Type = TType.I64;
        field.ID = 32;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Gwtk);
        oprot.WriteFieldEnd();
      }
      if (__isset.gwtt) {
        field.Name = "gwtt";
        field.Type = TType.I64;
        field.ID = 33;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Gwtt);
        oprot.WriteFieldEnd();
      }
      if (Actid != null && __isset.actid) {
        field.Name = "actid";
        field.Type = TType.String;
        field.ID = 34;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Actid);
        oprot.WriteFieldEnd();
      }
      if (Gwd != null && __isset.gwd) {
        field.Name = "gwd";
        field.Type = TType.String;
        field.ID = 35;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gwd);
        oprot.WriteFieldEnd();
      }
      if (__isset.mtchstrt) {
        field.Name = "mtchstrt";
        field.Type = TType.I64;
        field.ID = 36;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mtchstrt);
        oprot.WriteFieldEnd();
      }
      if (__isset.mtchend) {
        field.Name = "mtchend";
        field.Type = TType.I64;
        field.ID = 37;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mtchend);
        oprot.WriteFieldEnd();
      }
      if (Gwstate != null && __isset.gwstate) {
        field.Name = "gwstate";
        field.Type = TType.String;
        field.ID = 38;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gwstate);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the field list and is what the Read loop waits for.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line description using the same presence rules as Write, so it lists the fields
    /// that would be serialized. A fresh default instance yields GuildWarBattleWaveClear(, Ec:
    /// GuildWar, En: BattleWaveClear), because the first separator is appended right after the
    /// opening parenthesis.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildWarBattleWaveClear(");
      __sb.Append(", Ec: ");
      // Ec and En are appended unconditionally; StringBuilder.Append with a null string adds
      // nothing after the label.
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      if (Gamerid != null && __isset.gamerid) {
        __sb.Append(", Gamerid: ");
        __sb.Append(Gamerid);
      }
      if (Enemygamerid != null && __isset.enemygamerid) {
        __sb.Append(", Enemygamerid: ");
        __sb.Append(Enemygamerid);
      }
      if (Iid != null && __isset.iid) {
        __sb.Append(", Iid: ");
        __sb.Append(Iid);
      }
      if (Waveid != null && __isset.waveid) {
        __sb.Append(", Waveid: ");
        __sb.Append(Waveid);
      }
      // Numeric values go through StringBuilder.Append, which formats with the current culture, so
      // a Playduration of 1.5 can appear as 1,5 on some systems.
      if (__isset.playduration) {
        __sb.Append(", Playduration: ");
        __sb.Append(Playduration);
      }
      if (__isset.movecount) {
        __sb.Append(", Movecount: ");
        __sb.Append(Movecount);
      }
      if (__isset.turnsmm) {
        __sb.Append(", Turnsmm: ");
        __sb.Append(Turnsmm);
      }
      if (__isset.teamattacks) {
        __sb.Append(", Teamattacks: ");
        __sb.Append(Teamattacks);
      }
      if (__isset.manualtargets) {
        __sb.Append(", Manualtargets: ");
        __sb.Append(Manualtargets);
      }
      // Hero slots are listed independently: assigning only Heroid3 lists Heroid3 alone, with no
      // placeholders for the other slots.
      if (Heroid1 != null && __isset.heroid1) {
        __sb.Append(", Heroid1: ");
        __sb.Append(Heroid1);
      }
      if (Heroid2 != null && __isset.heroid2) {
        __sb.Append(", Heroid2: ");
        __sb.Append(Heroid2);
      }
      if (Heroid3 != null && __isset.heroid3) {
        __sb.Append(", Heroid3: ");
        __sb.Append(Heroid3);
      }
      if (Heroid4 != null && __isset.heroid4) {
        __sb.Append(", Heroid4: ");
        __sb.Append(Heroid4);
      }
      if (Heroid5 != null && __isset.heroid5) {
        __sb.Append(", Heroid5: ");
        __sb.Append(Heroid5);
      }
      if (Heroid6 != null && __isset.heroid6) {
        __sb.Append(", Heroid6: ");
        __sb.Append(Heroid6);
      }
      if (Herodetails1 != null && __isset.herodetails1) {
        __sb.Append(", Herodetails1: ");
        __sb.Append(Herodetails1);
      }
      if (Herodetails2 != null && __isset.herodetails2) {
        __sb.Append(", Herodetails2: ");
        __sb.Append(Herodetails2);
      }
      if (Herodetails3 != null && __isset.herodetails3) {
        __sb.Append(", Herodetails3: ");
        __sb.Append(Herodetails3);
      }
      if (Herodetails4 != null && __isset.herodetails4) {
        __sb.Append(", Herodetails4: ");
        __sb.Append(Herodetails4);
      }
      if (Herodetails5 != null && __isset.herodetails5) {
        __sb.Append(", Herodetails5: ");
        __sb.Append(Herodetails5);
      }
      if (Herodetails6 != null && __isset.herodetails6) {
        __sb.Append(", Herodetails6: ");
        __sb.Append(Herodetails6);
      }
      if (Gid != null && __isset.gid) {
        __sb.Append(", Gid: ");
        __sb.Append(Gid);
      }
      if (Gtag != null && __isset.gtag) {
        __sb.Append(", Gtag: ");
        __sb.Append(Gtag);
      }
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
      // Closes the parenthesis after the last present field; absent fields leave neither label nor
      // separator behind.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
