/*
 * Holds one analytics event record of 46 Thrift fields (IDs 1 to 46) and converts it to and from a
 * Thrift protocol stream. Each optional field is a private backing value plus a flag in the public
 * __isset struct. A property setter stores the value and raises the flag, and Read fills the
 * object through those same setters. Write and ToString then check the flags, so only fields that
 * were assigned, by code or by an earlier Read, are emitted. Ec and En have no flag: the
 * constructor seeds them, Write always emits them, and Read rejects a stream that lacks either.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace DORTATIA.Analytics.Events.GuildWar {
/// <summary>
/// [Serializable] lets .NET runtime serialization copy the whole object, __isset flags included,
/// separately from the Thrift Read and Write path below.
/// </summary>
[Serializable]
  public class GuildWarBattleStart : TAbstractBase, TBase
  {
  /// <summary>
  /// Backing fields hold values only; whether a value counts as present is tracked in __isset,
  /// because a long left at its default 0 cannot otherwise be told apart from one deliberately set
  /// to 0.
  /// </summary>
  private string _gamerid;
  private string _enemygamerid;
  private string _iid;
  private string _teamid;
  /// <summary>
  /// Numeric fields are 64-bit and map to TType.I64 on the wire; assigning through the property
  /// marks them present, even when the value is 0.
  /// </summary>
  private long _herocount;
  /// <summary>
  /// Hero and relic slots are five numbered id/level pairs, each half with its own flag. Herocount
  /// is stored and written on its own, and nothing here checks it against how many slots are
  /// filled.
  /// </summary>
  private string _heroid1;
  private long _herolevel1;
  private string _heroid2;
  private long _herolevel2;
  private string _heroid3;
  private long _herolevel3;
  private string _heroid4;
  private long _herolevel4;
  private string _heroid5;
  private long _herolevel5;
  private string _relicid1;
  private long _reliclevel1;
  private string _relicid2;
  private long _reliclevel2;
  private string _relicid3;
  private long _reliclevel3;
  private string _relicid4;
  private long _reliclevel4;
  private string _relicid5;
  private long _reliclevel5;
  private string _scrollid1;
  private string _waveid;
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
  private long _defenderteampower;
  private long _attackerteampower;

  /// <summary>
  /// Seeds Ec with "GuildWar" and En with "BattleStart", so a freshly built event already carries
  /// the two fields Read requires. Every other field starts unset, with all __isset flags false.
  /// </summary>
  public GuildWarBattleStart() {
    this.Ec = "GuildWar";
    this.En = "BattleStart";
  }

  /// <summary>
  /// Chains to the default constructor first and then overwrites both defaults, so whatever is
  /// passed, including null, is what Write hands to its first two WriteString calls.
  /// </summary>
  public GuildWarBattleStart(string ec, string en) : this() {
    this.Ec = ec;
    this.En = en;
  }

  /// <summary>
  /// Each DataMember Index equals the Thrift field ID used in Read and Write, so a new field needs
  /// the same number in all three places plus a flag in Isset.
  /// </summary>
  [DataMember(Index = 1)]
  public string Ec { get; set; }

  [DataMember(Index = 2)]
  public string En { get; set; }

  /// <summary>
  /// Read assigns through these properties, so a field decoded from a stream is marked present
  /// exactly like one set by calling code.
  /// </summary>
  [DataMember(Index = 3)]
  public string Gamerid {
    get {
      return _gamerid;
    }
    set {
      // Setting the property to null still raises the flag, but Write and ToString also test the
      // string for null, so a null string is left out of their output despite the flag.
      __isset.gamerid = true;
      this._gamerid = value;
    }
  }

  [DataMember(Index = 4)]
  public string Enemygamerid {
    get {
      return _enemygamerid;
    }
    set {
      __isset.enemygamerid = true;
      this._enemygamerid = value;
    }
  }

  [DataMember(Index = 5)]
  public string Iid {
    get {
      return _iid;
    }
    set {
      __isset.iid = true;
      this._iid = value;
    }
  }

  [DataMember(Index = 6)]
  public string Teamid {
    get {
      return _teamid;
    }
    set {
      __isset.teamid = true;
      this._teamid = value;
    }
  }

  /// <summary>
  /// A long has no null state, so Herocount is emitted whenever its flag is up, whatever its value.
  /// </summary>
  [DataMember(Index = 7)]
  public long Herocount {
    get {
      return _herocount;
    }
    set {
      __isset.herocount = true;
      this._herocount = value;
    }
  }

  /// <summary>
  /// Heroid1 pairs with Herolevel1 at IDs 8 and 9, and the pattern repeats up to Heroid5 and
  /// Herolevel5 at IDs 16 and 17, with the id on the even number and the level on the odd one.
  /// </summary>
  [DataMember(Index = 8)]
  public string Heroid1 {
    get {
      return _heroid1;
    }
    set {
      __isset.heroid1 = true;
      this._heroid1 = value;
    }
  }

  [DataMember(Index = 9)]
  public long Herolevel1 {
    get {
      return _herolevel1;
    }
    set {
      __isset.herolevel1 = true;
      this._herolevel1 = value;
    }
  }

  [DataMember(Index = 10)]
  public string Heroid2 {
    get {
      return _heroid2;
    }
    set {
      __isset.heroid2 = true;
      this._heroid2 = value;
    }
  }

  [DataMember(Index = 11)]
  public long Herolevel2 {
    get {
      return _herolevel2;
    }
    set {
      __isset.herolevel2 = true;
      this._herolevel2 = value;
    }
  }

  [DataMember(Index = 12)]
  public string Heroid3 {
    get {
      return _heroid3;
    }
    set {
      __isset.heroid3 = true;
      this._heroid3 = value;
    }
  }

  [DataMember(Index = 13)]
  public long Herolevel3 {
    get {
      return _herolevel3;
    }
    set {
      __isset.herolevel3 = true;
      this._herolevel3 = value;
    }
  }

  [DataMember(Index = 14)]
  public string Heroid4 {
    get {
      return _heroid4;
    }
    set {
      __isset.heroid4 = true;
      this._heroid4 = value;
    }
  }

  [DataMember(Index = 15)]
  public long Herolevel4 {
    get {
      return _herolevel4;
    }
    set {
      __isset.herolevel4 = true;
      this._herolevel4 = value;
    }
  }

  [DataMember(Index = 16)]
  public string Heroid5 {
    get {
      return _heroid5;
    }
    set {
      __isset.heroid5 = true;
      this._heroid5 = value;
    }
  }

  [DataMember(Index = 17)]
  public long Herolevel5 {
    get {
      return _herolevel5;
    }
    set {
      __isset.herolevel5 = true;
      this._herolevel5 = value;
    }
  }

  /// <summary>
  /// Relic pairs follow the hero pairs with the same layout, from Relicid1 at ID 18 to Reliclevel5
  /// at ID 27, ids on even IDs and levels on odd ones.
  /// </summary>
  [DataMember(Index = 18)]
  public string Relicid1 {
    get {
      return _relicid1;
    }
    set {
      __isset.relicid1 = true;
      this._relicid1 = value;
    }
  }

  [DataMember(Index = 19)]
  public long Reliclevel1 {
    get {
      return _reliclevel1;
    }
    set {
      __isset.reliclevel1 = true;
      this._reliclevel1 = value;
    }
  }

  [DataMember(Index = 20)]
  public string Relicid2 {
    get {
      return _relicid2;
    }
    set {
      __isset.relicid2 = true;
      this._relicid2 = value;
    }
  }

  [DataMember(Index = 21)]
  public long Reliclevel2 {
    get {
      return _reliclevel2;
    }
    set {
      __isset.reliclevel2 = true;
      this._reliclevel2 = value;
    }
  }

  [DataMember(Index = 22)]
  public string Relicid3 {
    get {
      return _relicid3;
    }
    set {
      __isset.relicid3 = true;
      this._relicid3 = value;
    }
  }

  [DataMember(Index = 23)]
  public long Reliclevel3 {
    get {
      return _reliclevel3;
    }
    set {
      __isset.reliclevel3 = true;
      this._reliclevel3 = value;
    }
  }

  [DataMember(Index = 24)]
  public string Relicid4 {
    get {
      return _relicid4;
    }
    set {
      __isset.relicid4 = true;
      this._relicid4 = value;
    }
  }

  [DataMember(Index = 25)]
  public long Reliclevel4 {
    get {
      return _reliclevel4;
    }
    set {
      __isset.reliclevel4 = true;
      this._reliclevel4 = value;
    }
  }

  [DataMember(Index = 26)]
  public string Relicid5 {
    get {
      return _relicid5;
    }
    set {
      __isset.relicid5 = true;
      this._relicid5 = value;
    }
  }

  [DataMember(Index = 27)]
  public long Reliclevel5 {
    get {
      return _reliclevel5;
    }
    set {
      __isset.reliclevel5 = true;
      this._reliclevel5 = value;
    }
  }

  /// <summary>
  /// Only one scroll slot exists, at ID 28, unlike the five hero and relic slots.
  /// </summary>
  [DataMember(Index = 28)]
  public string Scrollid1 {
    get {
      return _scrollid1;
    }
    set {
      __isset.scrollid1 = true;
      this._scrollid1 = value;
    }
  }

  [DataMember(Index = 29)]
  public string Waveid {
    get {
      return _waveid;
    }
    set {
      __isset.waveid = true;
      this._waveid = value;
    }
  }

  [DataMember(Index = 30)]
  public string Gid {
    get {
      return _gid;
    }
    set {
      __isset.gid = true;
      this._gid = value;
    }
  }

  [DataMember(Index = 31)]
  public string Gtag {
    get {
      return _gtag;
    }
    set {
      __isset.gtag = true;
      this._gtag = value;
    }
  }

  /// <summary>
  /// Gwoa, Gwok and Gwot (IDs 32 to 34) and Gwta, Gwtk and Gwtt (IDs 37 to 39) form two parallel
  /// triples of longs, each following its own string pair: Gid/Gtag and Gwtgid/Gwtgtag.
  /// </summary>
  [DataMember(Index = 32)]
  public long Gwoa {
    get {
      return _gwoa;
    }
    set {
      __isset.gwoa = true;
      this._gwoa = value;
    }
  }

  [DataMember(Index = 33)]
  public long Gwok {
    get {
      return _gwok;
    }
    set {
      __isset.gwok = true;
      this._gwok = value;
    }
  }

  [DataMember(Index = 34)]
  public long Gwot {
    get {
      return _gwot;
    }
    set {
      __isset.gwot = true;
      this._gwot = value;
    }
  }

  [DataMember(Index = 35)]
  public string Gwtgid {
    get {
      return _gwtgid;
    }
    set {
      __isset.gwtgid = true;
      this._gwtgid = value;
    }
  }

  [DataMember(Index = 36)]
  public string Gwtgtag {
    get {
      return _gwtgtag;
    }
    set {
      __isset.gwtgtag = true;
      this._gwtgtag = value;
    }
  }

  [DataMember(Index = 37)]
  public long Gwta {
    get {
      return _gwta;
    }
    set {
      __isset.gwta = true;
      this._gwta = value;
    }
  }

  [DataMember(Index = 38)]
  public long Gwtk {
    get {
      return _gwtk;
    }
    set {
      __isset.gwtk = true;
      this._gwtk = value;
    }
  }

  [DataMember(Index = 39)]
  public long Gwtt {
    get {
      return _gwtt;
    }
    set {
      __isset.gwtt = true;
      this._gwtt = value;
    }
  }

  [DataMember(Index = 40)]
  public string Actid {
    get {
      return _actid;
    }
    set {
      __isset.actid = true;
      this._actid = value;
    }
  }

  [DataMember(Index = 41)]
  public string Gwd {
    get {
      return _gwd;
    }
    set {
      __isset.gwd = true;
      this._gwd = value;
    }
  }

  /// <summary>
  /// Mtchstrt and Mtchend are stored exactly as given; nothing here converts them or checks that
  /// one precedes the other.
  /// </summary>
  [DataMember(Index = 42)]
  public long Mtchstrt {
    get {
      return _mtchstrt;
    }
    set {
      __isset.mtchstrt = true;
      this._mtchstrt = value;
    }
  }

  [DataMember(Index = 43)]
  public long Mtchend {
    get {
      return _mtchend;
    }
    set {
      __isset.mtchend = true;
      this._mtchend = value;
    }
  }

  [DataMember(Index = 44)]
  public string Gwstate {
    get {
      return _gwstate;
    }
    set {
      __isset.gwstate = true;
      this._gwstate = value;
    }
  }

  /// <summary>
  /// Defenderteampower and Attackerteampower, IDs 45 and 46, are the last fields, and Write emits
  /// them last because it walks IDs in ascending order.
  /// </summary>
  [DataMember(Index = 45)]
  public long Defenderteampower {
    get {
      return _defenderteampower;
    }
    set {
      __isset.defenderteampower = true;
      this._defenderteampower = value;
    }
  }

  [DataMember(Index = 46)]
  public long Attackerteampower {
    get {
      return _attackerteampower;
    }
    set {
      __isset.attackerteampower = true;
      this._attackerteampower = value;
    }
  }


  /// <summary>
  /// __isset is a public field, so callers can read a flag to see whether a field was set, or clear
  /// one to drop that field from Write and ToString without touching the stored value. Being a
  /// struct, it starts with every flag false.
  /// </summary>
  public Isset __isset;
  /// <summary>
  /// Has one flag per optional field, 44 in all, each named after its backing field without the
  /// underscore. Ec and En have none because Write always emits them.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool gamerid;
    public bool enemygamerid;
    public bool iid;
    public bool teamid;
    public bool herocount;
    public bool heroid1;
    public bool herolevel1;
    public bool heroid2;
    public bool herolevel2;
    public bool heroid3;
    public bool herolevel3;
    public bool heroid4;
    public bool herolevel4;
    public bool heroid5;
    public bool herolevel5;
    public bool relicid1;
    public bool reliclevel1;
    public bool relicid2;
    public bool reliclevel2;
    public bool relicid3;
    public bool reliclevel3;
    public bool relicid4;
    public bool reliclevel4;
    public bool relicid5;
    public bool reliclevel5;
    public bool scrollid1;
    public bool waveid;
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
    public bool defenderteampower;
    public bool attackerteampower;
  }

  /// <summary>
  /// Decodes fields from iprot until the Stop marker, assigning each recognised field through its
  /// property. Existing values are not cleared first, so a field absent from the stream keeps
  /// whatever value and flag the object already had.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    // These local flags track the two required fields for this call only, apart from __isset, and
    // are checked once the whole struct has been consumed.
    bool isset_ec = false;
    bool isset_en = false;
    iprot.ReadStructBegin();
    while (true)
    {
      // Each field header gives the wire ID and type. The ID picks the case, and the type is
      // checked against what that ID should hold before any value is read.
      TField field = iprot.ReadFieldBegin();
      // TType.Stop marks the end of the struct's fields. Breaking here skips ReadFieldEnd, since a
      // stop marker opens no field.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // A type mismatch is not an error here: the value is skipped and isset_ec stays false,
          // so a stream that sends field 1 as anything but a string still fails the required check
          // at the end.
          if (field.Type == TType.String) {
            Ec = iprot.ReadString();
            isset_ec = true;
          } else { 
            // TProtocolUtil.Skip consumes the whole mismatched value, nested containers or structs
            // included, so the next ReadFieldBegin starts at the following field header.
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
        // Optional string fields follow one pattern from here on: ReadString when the header says
        // String, Skip otherwise, with the setter raising the matching __isset flag.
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
            Teamid = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Long fields are read only when tagged TType.I64. A value sent as a 32-bit integer, for
        // example, is skipped, and the field keeps its previous value and flag.
        case 7:
          if (field.Type == TType.I64) {
            Herocount = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Heroid1 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I64) {
            Herolevel1 = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            Heroid2 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I64) {
            Herolevel2 = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.String) {
            Heroid3 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.I64) {
            Herolevel3 = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.String) {
            Heroid4 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.I64) {
            Herolevel4 = iprot.ReadI64();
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
          if (field.Type == TType.I64) {
            Herolevel5 = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 18:
          if (field.Type == TType.String) {
            Relicid1 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 19:
          if (field.Type == TType.I64) {
            Reliclevel1 = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 20:
          if (field.Type == TType.String) {
            Relicid2 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 21:
          if (field.Type == TType.I64) {
            Reliclevel2 = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 22:
          if (field.Type == TType.String) {
            Relicid3 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 23:
          if (field.Type == TType.I64) {
            Reliclevel3 = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 24:
          if (field.Type == TType.String) {
            Relicid4 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 25:
          if (field.Type == TType.I64) {
            Reliclevel4 = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 26:
          if (field.Type == TType.String) {
            Relicid5 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 27:
          if (field.Type == TType.I64) {
            Reliclevel5 = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 28:
          if (field.Type == TType.String) {
            Scrollid1 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 29:
          if (field.Type == TType.String) {
            Waveid = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 30:
          if (field.Type == TType.String) {
            Gid = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 31:
          if (field.Type == TType.String) {
            Gtag = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 32:
          if (field.Type == TType.I64) {
            Gwoa = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 33:
          if (field.Type == TType.I64) {
            Gwok = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 34:
          if (field.Type == TType.I64) {
            Gwot = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 35:
          if (field.Type == TType.String) {
            Gwtgid = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 36:
          if (field.Type == TType.String) {
            Gwtgtag = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 37:
          if (field.Type == TType.I64) {
            Gwta = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 38:
          if (field.Type == TType.I64) {
            Gwtk = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 39:
          if (field.Type == TType.I64) {
            Gwtt = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 40:
          if (field.Type == TType.String) {
            Actid = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 41:
          if (field.Type == TType.String) {
            Gwd = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 42:
          if (field.Type == TType.I64) {
            Mtchstrt = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 43:
          if (field.Type == TType.I64) {
            Mtchend = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 44:
          if (field.Type == TType.String) {
            Gwstate = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 45:
          if (field.Type == TType.I64) {
            Defenderteampower = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 46:
          if (field.Type == TType.I64) {
            Attackerteampower = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 46 are skipped rather than rejected, so extra fields in the stream do
        // not stop the rest of the struct from being decoded.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd closes every field that was begun, whether its value was read, skipped as a
      // mismatch or skipped as unknown.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
    // Both checks run only after ReadStructEnd, so the stream is fully consumed even when the
    // struct is then rejected. Optional fields decoded earlier have already been assigned to the
    // object when the exception is thrown.
    if (!isset_ec)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
    if (!isset_en)
      throw new TProtocolException(TProtocolException.INVALID_DATA);
  }

  /// <summary>
  /// Emits fields in ascending ID order, 1 through 46, then a Stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("GuildWarBattleStart");
    oprot.WriteStructBegin(struc);
    // One TField instance serves every field. Each block sets Name, Type and ID before
    // WriteFieldBegin, so nothing carries over from the previous field.
    TField field = new TField();
    field.Name = "ec";
    field.Type = TType.String;
    field.ID = 1;
    oprot.WriteFieldBegin(field);
    // Ec and En are written without a flag or null test, so output from this class always carries
    // the two fields Read requires.
    oprot.WriteString(Ec);
    oprot.WriteFieldEnd();
    field.Name = "en";
    field.Type = TType.String;
    field.ID = 2;
    oprot.WriteFieldBegin(field);
    oprot.WriteString(En);
    oprot.WriteFieldEnd();
    // A string field is written only when its flag is up and its value is non-null. Both tests
    // must pass, so a property set to null is left out.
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
    if (Teamid != null && __isset.teamid) {
      field.Name = "teamid";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Teamid);
      oprot.WriteFieldEnd();
    }
    // Long fields test only the flag. For example, Herocount = 5 raises the flag and writes field
    // 7 as I64 5; if Herocount is never assigned, nothing is written for ID 7, although the getter
    // would return 0.
    if (__isset.herocount) {
      field.Name = "herocount";
      field.Type = TType.I64;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Herocount);
      oprot.WriteFieldEnd();
    }
    if (Heroid1 != null && __isset.heroid1) {
      field.Name = "heroid1";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Heroid1);
      oprot.WriteFieldEnd();
    }
    // Hero levels are written independently of hero ids, so a level without an id, or an id
    // without a level, produces a half-filled pair on the wire.
    if (__isset.herolevel1) {
      field.Name = "herolevel1";
      field.Type = TType.I64;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Herolevel1);
      oprot.WriteFieldEnd();
    }
    if (Heroid2 != null && __isset.heroid2) {
      field.Name = "heroid2";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Heroid2);
      oprot.WriteFieldEnd();
    }
    if (__isset.herolevel2) {
      field.Name = "herolevel2";
      field.Type = TType.I64;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Herolevel2);
      oprot.WriteFieldEnd();
    }
    if (Heroid3 != null && __isset.heroid3) {
      field.Name = "heroid3";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Heroid3);
      oprot.WriteFieldEnd();
    }
    if (__isset.herolevel3) {
      field.Name = "herolevel3";
      field.Type = TType.I64;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Herolevel3);
      oprot.WriteFieldEnd();
    }
    if (Heroid4 != null && __isset.heroid4) {
      field.Name = "heroid4";
      field.Type = TType.String;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Heroid4);
      oprot.WriteFieldEnd();
    }
    if (__isset.herolevel4) {
      field.Name = "herolevel4";
      field.Type = TType.I64;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Herolevel4);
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
    if (__isset.herolevel5) {
      field.Name = "herolevel5";
      field.Type = TType.I64;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Herolevel5);
      oprot.WriteFieldEnd();
    }
    if (Relicid1 != null && __isset.relicid1) {
      field.Name = "relicid1";
      field.Type = TType.String;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Relicid1);
      oprot.WriteFieldEnd();
    }
    if (__isset.reliclevel1) {
      field.Name = "reliclevel1";
      field.Type = TType.I64;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Reliclevel1);
      oprot.WriteFieldEnd();
    }
    if (Relicid2 != null && __isset.relicid2) {
      field.Name = "relicid2";
      field.Type = TType.String;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Relicid2);
      oprot.WriteFieldEnd();
    }
    if (__isset.reliclevel2) {
      field.Name = "reliclevel2";
      field.Type = TType.I64;
      field.ID = 21;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Reliclevel2);
      oprot.WriteFieldEnd();
    }
    if (Relicid3 != null && __isset.relicid3) {
      field.Name = "relicid3";
      field.Type = TType.String;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Relicid3);
      oprot.WriteFieldEnd();
    }
    if (__isset.reliclevel3) {
      field.Name = "reliclevel3";
      field.Type = TType.I64;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Reliclevel3);
      oprot.WriteFieldEnd();
    }
    if (Relicid4 != null && __isset.relicid4) {
      field.Name = "relicid4";
      field.Type = TType.String;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Relicid4);
      oprot.WriteFieldEnd();
    }
    if (__isset.reliclevel4) {
      field.Name = "reliclevel4";
      field.Type = TType.I64;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Reliclevel4);
      oprot.WriteFieldEnd();
    }
    if (Relicid5 != null && __isset.relicid5) {
      field.Name = "relicid5";
      field.Type = TType.String;
      field.ID = 26;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Relicid5);
      oprot.WriteFieldEnd();
    }
    if (__isset.reliclevel5) {
      field.Name = "reliclevel5";
      field.Type = TType.I64;
      field.ID = 27;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Reliclevel5);
      oprot.WriteFieldEnd();
    }
    // Scrollid1 through Gtag (IDs 28 to 31) are strings and use the same flag-and-null test.
    if (Scrollid1 != null && __isset.scrollid1) {
      field.Name = "scrollid1";
      field.Type = TType.String;
      field.ID = 28;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Scrollid1);
      oprot.WriteFieldEnd();
    }
    if (Waveid != null && __isset.waveid) {
      field.Name = "waveid";
      field.Type = TType.String;
      field.ID = 29;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Waveid);
      oprot.WriteFieldEnd();
    }
    if (Gid != null && __isset.gid) {
      field.Name = "gid";
      field.Type = TType.String;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gid);
      oprot.WriteFieldEnd();
    }
    if (Gtag != null && __isset.gtag) {
      field.Name = "gtag";
      field.Type = TType.String;
      field.ID = 31;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gtag);
      oprot.WriteFieldEnd();
    }
    // Gwoa, Gwok and Gwot are written on their flags alone, the same as Herocount.
    if (__isset.gwoa) {
      field.Name = "gwoa";
      field.Type = TType.I64;
      field.ID = 32;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Gwoa);
      oprot.WriteFieldEnd();
    }
    if (__isset.gwok) {
      field.Name = "gwok";
      field.Type = TType.I64;
      field.ID = 33;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Gwok);
      oprot.WriteFieldEnd();
    }
    if (__isset.gwot) {
      field.Name = "gwot";
      field.Type = TType.I64;
      field.ID = 34;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Gwot);
      oprot.WriteFieldEnd();
    }
    // Gwtgid and Gwtgtag, IDs 35 and 36, mirror Gid and Gtag at IDs 30 and 31 with the same string
    // test.
    if (Gwtgid != null && __isset.gwtgid) {
      field.Name = "gwtgid";
      field.Type = TType.String;
      field.ID = 35;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gwtgid);
      oprot.WriteFieldEnd();
    }
    if (Gwtgtag != null && __isset.gwtgtag) {
      field.Name = "gwtgtag";
      field.Type = TType.String;
      field.ID = 36;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gwtgtag);
      oprot.WriteFieldEnd();
    }
    if (__isset.gwta) {
      field.Name = "gwta";
      field.Type = TType.I64;
      field.ID = 37;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Gwta);
      oprot.WriteFieldEnd();
    }
    if (__isset.gwtk) {
      field.Name = "gwtk";
      field.Type = TType.I64;
      field.ID = 38;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Gwtk);
      oprot.WriteFieldEnd();
    }
    if (__isset.gwtt) {
      field.Name = "gwtt";
      field.Type = TType.I64;
      field.ID = 39;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Gwtt);
      oprot.WriteFieldEnd();
    }
    // Actid and Gwd, IDs 40 and 41, need both the flag and a non-null value to be written.
    if (Actid != null && __isset.actid) {
      field.Name = "actid";
      field.Type = TType.String;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Actid);
      oprot.WriteFieldEnd();
    }
    if (Gwd != null && __isset.gwd) {
      field.Name = "gwd";
      field.Type = TType.String;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gwd);
      oprot.WriteFieldEnd();
    }
    // Mtchstrt and Mtchend are written as independent longs; Write does not compare them.
    if (__isset.mtchstrt) {
      field.Name = "mtchstrt";
      field.Type = TType.I64;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Mtchstrt);
      oprot.WriteFieldEnd();
    }
    if (__isset.mtchend) {
      field.Name = "mtchend";
      field.Type = TType.I64;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Mtchend);
      oprot.WriteFieldEnd();
    }
    if (Gwstate != null && __isset.gwstate) {
      field.Name = "gwstate";
      field.Type = TType.String;
      field.ID = 44;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Gwstate);
      oprot.WriteFieldEnd();
    }
    // The two team power values close the field list, so a field added after ID 46 would go below
    // this block to keep the ascending ID order the rest of Write follows.
    if (__isset.defenderteampower) {
      field.Name = "defenderteampower";
      field.Type = TType.I64;
      field.ID = 45;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Defenderteampower);
      oprot.WriteFieldEnd();
    }
    if (__isset.attackerteampower) {
      field.Name = "attackerteampower";
      field.Type = TType.I64;
      field.ID = 46;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Attackerteampower);
      oprot.WriteFieldEnd();
    }
    // WriteFieldStop emits the Stop marker that Read's loop waits for; without it, Read would keep
    // consuming headers past the end of this struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line text form listing Ec and En, then only the fields Write would emit, in the
  /// same order and with the same presence tests.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("GuildWarBattleStart(");
    // Ec and En are appended without a test, and StringBuilder.Append of a null string appends
    // nothing. For a new default object the result is GuildWarBattleStart(, Ec: GuildWar, En:
    // BattleStart).
    __sb.Append(", Ec: ");
    __sb.Append(Ec);
    __sb.Append(", En: ");
    __sb.Append(En);
    // This uses the same test as Write: the label and value appear only when the flag is set and
    // the string is non-null.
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
    if (Teamid != null && __isset.teamid) {
      __sb.Append(", Teamid: ");
      __sb.Append(Teamid);
    }
    // Long values are appended as decimal text, so Herocount = 5 shows as ", Herocount: 5".
    if (__isset.herocount) {
      __sb.Append(", Herocount: ");
      __sb.Append(Herocount);
    }
    if (Heroid1 != null && __isset.heroid1) {
      __sb.Append(", Heroid1: ");
      __sb.Append(Heroid1);
    }
    if (__isset.herolevel1) {
      __sb.Append(", Herolevel1: ");
      __sb.Append(Herolevel1);
    }
    if (Heroid2 != null && __isset.heroid2) {
      __sb.Append(", Heroid2: ");
      __sb.Append(Heroid2);
    }
    if (__isset.herolevel2) {
      __sb.Append(", Herolevel2: ");
      __sb.Append(Herolevel2);
    }
    if (Heroid3 != null && __isset.heroid3) {
      __sb.Append(", Heroid3: ");
      __sb.Append(Heroid3);
    }
    if (__isset.herolevel3) {
      __sb.Append(", Herolevel3: ");
      __sb.Append(Herolevel3);
    }
    if (Heroid4 != null && __isset.heroid4) {
      __sb.Append(", Heroid4: ");
      __sb.Append(Heroid4);
    }
    if (__isset.herolevel4) {
      __sb.Append(", Herolevel4: ");
      __sb.Append(Herolevel4);
    }
    if (Heroid5 != null && __isset.heroid5) {
      __sb.Append(", Heroid5: ");
      __sb.Append(Heroid5);
    }
    if (__isset.herolevel5) {
      __sb.Append(", Herolevel5: ");
      __sb.Append(Herolevel5);
    }
    if (Relicid1 != null && __isset.relicid1) {
      __sb.Append(", Relicid1: ");
      __sb.Append(Relicid1);
    }
    if (__isset.reliclevel1) {
      __sb.Append(", Reliclevel1: ");
      __sb.Append(Reliclevel1);
    }
    if (Relicid2 != null && __isset.relicid2) {
      __sb.Append(", Relicid2: ");
      __sb.Append(Relicid2);
    }
    if (__isset.reliclevel2) {
      __sb.Append(", Reliclevel2: ");
      __sb.Append(Reliclevel2);
    }
    if (Relicid3 != null && __isset.relicid3) {
      __sb.Append(", Relicid3: ");
      __sb.Append(Relicid3);
    }
    if (__isset.reliclevel3) {
      __sb.Append(", Reliclevel3: ");
      __sb.Append(Reliclevel3);
    }
    if (Relicid4 != null && __isset.relicid4) {
      __sb.Append(", Relicid4: ");
      __sb.Append(Relicid4);
    }
    if (__isset.reliclevel4) {
      __sb.Append(", Reliclevel4: ");
      __sb.Append(Reliclevel4);
    }
    if (Relicid5 != null && __isset.relicid5) {
      __sb.Append(", Relicid5: ");
      __sb.Append(Relicid5);
    }
    if (__isset.reliclevel5) {
      __sb.Append(", Reliclevel5: ");
      __sb.Append(Reliclevel5);
    }
    if (Scrollid1 != null && __isset.scrollid1) {
      __sb.Append(", Scrollid1: ");
      __sb.Append(Scrollid1);
    }
    if (Waveid != null && __isset.waveid) {
      __sb.Append(", Waveid: ");
      __sb.Append(Waveid);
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
    // A flagged Mtchstrt or Mtchend prints as a raw number, with no conversion.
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
    if (__isset.defenderteampower) {
      __sb.Append(", Defenderteampower: ");
      __sb.Append(Defenderteampower);
    }
    if (__isset.attackerteampower) {
      __sb.Append(", Attackerteampower: ");
      __sb.Append(Attackerteampower);
    }
    // The closing parenthesis is appended after all optional fields, whether or not any of them
    // were present.
    __sb.Append(")");
    return __sb.ToString();
  }

}
}
