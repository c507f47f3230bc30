/*
 * Holds one analytics event as a Thrift struct: two required strings (Ec, En) and twenty-three
 * optional fields numbered 3 to 25, each with an entry in the Isset flag struct. Every optional
 * property setter raises its flag, and Read assigns through those setters, so the flags record
 * which fields were assigned or decoded. Write always emits fields 1 and 2, then only flagged
 * optional fields, and drops string fields that are null. ToString follows the same rules as
 * Write. Read leaves optional values and flags from earlier use in place, so a reused instance
 * keeps fields the new input lacks.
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
  /// GuildWar BattleSuccess Event
  /// </summary>
  [Serializable]
  public class GuildWarBattleSuccess : TAbstractBase, TBase
  {

    /// <summary>
    /// Event Category
    /// + the value of this field should be "GuildWar"
    /// </summary>
    [DataMember(Index = 1)]
    public string Ec { get; set; }

    /// <summary>
    /// Event Name
    /// + the value of this field should be "BattleSuccess"
    /// </summary>
    [DataMember(Index = 2)]
    public string En { get; set; }

    /// <summary>
    /// Backing field for field 3. Like every optional member here, it stays beside a matching Isset
    /// flag that Write and ToString read together.
    /// </summary>
    private string _gamerid;
    /// <summary>
    /// GamerID
    /// </summary>
    [DataMember(Index = 3)]
    public string Gamerid
    {
      get
      {
        return _gamerid;
      }
      // Every optional setter follows this pattern. It raises the flag before storing the value,
      // so assigning null or a default still counts as set; Write then drops null strings but does
      // emit zero numbers.
      set
      {
        // Nothing in this class lowers a flag. Once a field is assigned, only a direct write to
        // __isset stops Write from emitting it.
        __isset.gamerid = true;
        this._gamerid = value;
      }
    }

    private string _enemygamerid;
    /// <summary>
    /// EnemyGamerID
    /// </summary>
    [DataMember(Index = 4)]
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

    /// <summary>
    /// Field 5, string-typed. Read accepts it only when the wire type is String and skips any other
    /// type without assigning.
    /// </summary>
    private string _iid;
    /// <summary>
    /// Installationid descr
    /// </summary>
    [DataMember(Index = 5)]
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
    /// The only double field in the struct. Read accepts field 6 only as TType.Double, and Write
    /// emits it as a Double.
    /// </summary>
    private double _playduration;
    /// <summary>
    /// PlayDuration
    /// </summary>
    [DataMember(Index = 6)]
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
    /// Stored as long so it matches Thrift I64. Example: Movecount = 0 sets the flag, and Write
    /// then sends field 7 with value 0.
    /// </summary>
    private long _movecount;
    /// <summary>
    /// Movecount
    /// </summary>
    [DataMember(Index = 7)]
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

    /// <summary>
    /// Field 8, I64, written only when its flag is set. An unset value and an explicit 0 look the
    /// same through the getter, so only __isset.turnsmm tells them apart.
    /// </summary>
    private long _turnsmm;
    /// <summary>
    /// Turnsmm
    /// </summary>
    [DataMember(Index = 8)]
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
    /// <summary>
    /// teamattacks
    /// </summary>
    [DataMember(Index = 9)]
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
    /// <summary>
    /// Manualtargets
    /// </summary>
    [DataMember(Index = 10)]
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

    /// <summary>
    /// Field 11. Like the other strings, it needs both a non-null value and its flag before Write
    /// or ToString include it.
    /// </summary>
    private string _gid;
    /// <summary>
    /// GuildID
    /// </summary>
    [DataMember(Index = 11)]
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
    /// <summary>
    /// GuildTAG
    /// </summary>
    [DataMember(Index = 12)]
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
    /// Fields 13 to 15 hold the "Our" counters and fields 18 to 20 the "Target" counters. All six
    /// are I64 and follow the same flag-only write rule.
    /// </summary>
    private long _gwoa;
    /// <summary>
    /// GwOurAttacks
    /// </summary>
    [DataMember(Index = 13)]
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
    /// <summary>
    /// GwOurKills
    /// </summary>
    [DataMember(Index = 14)]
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
    /// <summary>
    /// GwOurTowers
    /// </summary>
    [DataMember(Index = 15)]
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

    /// <summary>
    /// Field 16, string-typed. It pairs with the field 17 tag below in the same way that fields 11
    /// and 12 pair for the own side.
    /// </summary>
    private string _gwtgid;
    /// <summary>
    /// TargetGwID
    /// </summary>
    [DataMember(Index = 16)]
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
    /// <summary>
    /// TargetGwTAG
    /// </summary>
    [DataMember(Index = 17)]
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
    /// <summary>
    /// TargetGwAttacks
    /// </summary>
    [DataMember(Index = 18)]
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
    /// <summary>
    /// TargetGwKills
    /// </summary>
    [DataMember(Index = 19)]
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
    /// <summary>
    /// TargetGwTowers
    /// </summary>
    [DataMember(Index = 20)]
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
    /// <summary>
    /// ActiveUID
    /// </summary>
    [DataMember(Index = 21)]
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

    /// <summary>
    /// Field 22 is a string on the wire even though the counters around it are I64. Read skips a
    /// field 22 that arrives with any other type.
    /// </summary>
    private string _gwd;
    /// <summary>
    /// GuildWarDuration
    /// </summary>
    [DataMember(Index = 22)]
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

    /// <summary>
    /// Fields 23 and 24 are independent I64 values. This class applies no ordering or range check
    /// between them.
    /// </summary>
    private long _mtchstrt;
    /// <summary>
    /// MatchStart
    /// </summary>
    [DataMember(Index = 23)]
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
    /// <summary>
    /// MatchEnd
    /// </summary>
    [DataMember(Index = 24)]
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
    /// Field 25 is the highest ID. Read hands any ID above it, or below 1, to the default skip
    /// branch.
    /// </summary>
    private string _gwstate;
    /// <summary>
    /// GwState
    /// </summary>
    [DataMember(Index = 25)]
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
    /// Public mutable struct field, so callers can read or clear individual flags in place to
    /// control what Write emits without touching the stored values.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// Has no entries for Ec or En: those two are always written, and Read tracks them with local
    /// booleans instead.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool gamerid;
      public bool enemygamerid;
      public bool iid;
      public bool playduration;
      public bool movecount;
      public bool turnsmm;
      public bool teamattacks;
      public bool manualtargets;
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
    /// Fills the two required strings with their expected defaults and leaves every Isset flag
    /// false. A fresh instance therefore writes only fields 1 and 2.
    /// </summary>
    public GuildWarBattleSuccess() {
      this.Ec = "GuildWar";
      this.En = "BattleSuccess";
    }

    /// <summary>
    /// Runs the parameterless constructor first, then overwrites its defaults. Passing null here
    /// replaces the defaults with null.
    /// </summary>
    public GuildWarBattleSuccess(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// Decodes one struct from iprot, assigning through the properties so each decoded optional
    /// field raises its flag. Fields absent from the input keep their earlier values and flags.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Required-field trackers. They are local, so the defaults set by the constructor do not
      // count, and only fields actually present in this input satisfy the check at the end.
      bool isset_ec = false;
      bool isset_en = false;
      TField field;
      iprot.ReadStructBegin();
      // Reads fields in whatever order they arrive until the Stop marker. A field repeated on the
      // wire is simply reassigned, and the last value wins.
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Each case checks the wire type before reading, and skips on a mismatch. This keeps the
        // protocol position in step, because reading with the wrong type would consume the wrong
        // number of bytes.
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
            if (field.Type == TType.Double) {
              Playduration = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I64) {
              Movecount = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I64) {
              Turnsmm = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I64) {
              Teamattacks = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I64) {
              Manualtargets = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              Gid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              Gtag = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I64) {
              Gwoa = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.I64) {
              Gwok = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I64) {
              Gwot = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.String) {
              Gwtgid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.String) {
              Gwtgtag = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.I64) {
              Gwta = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.I64) {
              Gwtk = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.I64) {
              Gwtt = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.String) {
              Actid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.String) {
              Gwd = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.I64) {
              Mtchstrt = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.I64) {
              Mtchend = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.String) {
              Gwstate = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped whole, so input carrying extra fields still parses.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes every field, including skipped ones, before the next ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Checked only after ReadStructEnd, so the whole struct is consumed before the exception.
      // Example: input carrying only field 3 sets Gamerid and its flag, then throws INVALID_DATA
      // because field 1 never arrived.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits the struct as ID-tagged fields in ascending ID order, ending with a Stop marker. It
    /// does not check which fields Read saw earlier and relies only on the current values and
    /// flags.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildWarBattleSuccess");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused. Name, Type and ID are overwritten before each
      // WriteFieldBegin, so all three must be set for every field written.
      TField field = new TField();
      // Fields 1 and 2 are written with no null or flag check, unlike every optional field below.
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
      // String fields need a non-null value and a raised flag. A flagged null is left out rather
      // than written.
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
      // Value-typed fields cannot be null, so only the flag decides. A flagged 0.0 is written.
      if (__isset.playduration) {
        field.Name = "playduration";
        field.Type = TType.Double;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Playduration);
        oprot.WriteFieldEnd();
      }
      if (__isset.movecount) {
        field.Name = "movecount";
        field.Type = TType.I64;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Movecount);
        oprot.WriteFieldEnd();
      }
      if (__isset.turnsmm) {
        field.Name = "turnsmm";
        field.Type = TType.I64;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Turnsmm);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamattacks) {
        field.Name = "teamattacks";
        field.Type = TType.I64;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Teamattacks);
        oprot.WriteFieldEnd();
      }
      if (__isset.manualtargets) {
        field.Name = "manualtargets";
        field.Type = TType.I64;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Manualtargets);
        oprot.WriteFieldEnd();
      }
      if (Gid != null && __isset.gid) {
        field.Name = "gid";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gid);
        oprot.WriteFieldEnd();
      }
      if (Gtag != null && __isset.gtag) {
        field.Name = "gtag";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gtag);
        oprot.WriteFieldEnd();
      }
      if (__isset.gwoa) {
        field.Name = "gwoa";
        field.Type = TType.I64;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Gwoa);
        oprot.WriteFieldEnd();
      }
      if (__isset.gwok) {
        field.Name = "gwok";
        field.Type = TType.I64;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Gwok);
        oprot.WriteFieldEnd();
      }
      if (__isset.gwot) {
        field.Name = "gwot";
        field.Type = TType.I64;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Gwot);
        oprot.WriteFieldEnd();
      }
      if (Gwtgid != null && __isset.gwtgid) {
        field.Name = "gwtgid";
        field.Type = TType.String;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gwtgid);
        oprot.WriteFieldEnd();
      }
      if (Gwtgtag != null && __isset.gwtgtag) {
        field.Name = "gwtgtag";
        field.Type = TType.String;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gwtgtag);
        oprot.WriteFieldEnd();
      }
      if (__isset.gwta) {
        field.Name = "gwta";
        field.Type = TType.I64;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Gwta);
        oprot.WriteFieldEnd();
      }
      if (__isset.gwtk) {
        field.Name = "gwtk";
        field.Type = TType.I64;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Gwtk);
        oprot.WriteFieldEnd();
      }
      if (__isset.gwtt) {
        field.Name = "gwtt";
        field.Type = TType.I64;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Gwtt);
        oprot.WriteFieldEnd();
      }
      if (Actid != null && __isset.actid) {
        field.Name = "actid";
        field.Type = TType.String;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Actid);
        oprot.WriteFieldEnd();
      }
      if (Gwd != null && __isset.gwd) {
        field.Name = "gwd";
        field.Type = TType.String;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gwd);
        oprot.WriteFieldEnd();
      }
      if (__isset.mtchstrt) {
        field.Name = "mtchstrt";
        field.Type = TType.I64;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mtchstrt);
        oprot.WriteFieldEnd();
      }
      if (__isset.mtchend) {
        field.Name = "mtchend";
        field.Type = TType.I64;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mtchend);
        oprot.WriteFieldEnd();
      }
      if (Gwstate != null && __isset.gwstate) {
        field.Name = "gwstate";
        field.Type = TType.String;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Gwstate);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the loop in Read. Without it a reader would keep reading into
      // whatever follows.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line description with the same inclusion rules as Write, so the optional fields
    /// listed are exactly those Write would emit. Ec and En are appended unconditionally, and a
    /// null one adds nothing after its label.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildWarBattleSuccess(");
      __sb.Append(", Ec: ");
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
      if (__isset.playduration) {
        __sb.Append(", Playduration: ");
        // StringBuilder.Append(double) formats with the current culture, so the decimal separator
        // in this text depends on the thread's culture settings.
        __sb.Append(Playduration);
      }
      if (__isset.movecount) {
        __sb.Append(", Movecount: ");
        // Long fields are appended as plain integers. Example: Movecount = 12 with its flag set
        // adds ", Movecount: 12".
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
      // The closing parenthesis is appended whatever the flags are, so even an instance with no
      // optional fields produces a complete, balanced string.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
