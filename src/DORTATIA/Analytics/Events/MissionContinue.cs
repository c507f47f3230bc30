/*
 * Holds one mission-continue analytics event as a Thrift struct of fifteen fields and moves it to
 * and from a TProtocol stream. Ec and En are required: the constructors fill them with defaults,
 * Write emits them unconditionally, and Read throws if either is missing from the stream. The
 * other thirteen fields are optional. Each property setter records presence in the shared __isset
 * struct, and Write and ToString check those flags, plus a null check for strings, to decide what
 * to emit. Read assigns through the same setters, so every field that arrives with the expected
 * wire type gets its flag raised.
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
  /// Mission Continue 이벤트. 사용자가 Retry 버튼을 누르면 Continue 이벤트가 적재되고,
  /// 전통적으로 로깅했던 메타 정보들도 함꼐 적재되어야 합니다.
  /// 정보는 MissionFailure 와 같습니다. 
  /// </summary>
  [Serializable]
  public class MissionContinue : TAbstractBase, TBase
  {
    /// <summary>
    /// Presence flags for the optional fields. It starts all false, and only the property setters
    /// turn a flag on; nothing in this class turns one off. Because the struct is public, a caller
    /// can clear a flag to keep a field out of Write and ToString without touching its value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Gives the two required fields non-null defaults, so an instance created with new and written
    /// at once still carries an ec/en pair.
    /// </summary>
    public MissionContinue() {
      this.Ec = "Mission";
      this.En = "Continue";
    }

    /// <summary>
    /// Runs the default constructor first and then replaces both defaults with the arguments, so
    /// the defaults survive only through the parameterless path.
    /// </summary>
    public MissionContinue(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// DataMember Index mirrors the Thrift field ID used by Read and Write. Ec and En are plain
    /// auto-properties with no isset flag, because presence of the two required fields is tracked
    /// only by locals inside Read.
    /// </summary>
    [DataMember(Index = 1)]
    public string Ec { get; set; }

    [DataMember(Index = 2)]
    public string En { get; set; }

    /// <summary>
    /// Every optional property below follows this pattern: the setter raises its flag before
    /// storing the value, so assigning null or zero still counts as set.
    /// </summary>
    private string _parid;
    /// <summary>
    /// Parent's episold ID
    /// </summary>
    [DataMember(Index = 3)]
    public string Parid
    {
      get {
        return _parid;
      }
      set {
        __isset.parid = true;
        this._parid = value;
      }
    }

    private string _partp;
    /// <summary>
    /// Parent type
    /// </summary>
    [DataMember(Index = 4)]
    public string Partp
    {
      get {
        return _partp;
      }
      set {
        __isset.partp = true;
        this._partp = value;
      }
    }

    private string _id;
    /// <summary>
    /// Mission or Episode ID
    /// </summary>
    [DataMember(Index = 5)]
    public string Id
    {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    private string _iid;
    /// <summary>
    /// Instance ID
    /// </summary>
    [DataMember(Index = 6)]
    public string Iid
    {
      get {
        return _iid;
      }
      set {
        __isset.iid = true;
        this._iid = value;
      }
    }

    /// <summary>
    /// Ctp takes field ID 7 here, which puts Pd through Mtc one ID higher than the same-named
    /// fields of MissionFailure. Decoding these bytes with the other event type makes values land
    /// on the wrong fields or be skipped as type mismatches.
    /// </summary>
    private string _ctp;
    /// <summary>
    /// challenge type: (sin, dou, tri)
    /// </summary>
    [DataMember(Index = 7)]
    public string Ctp
    {
      get {
        return _ctp;
      }
      set {
        __isset.ctp = true;
        this._ctp = value;
      }
    }

    /// <summary>
    /// Pd is the only double field. Value-type fields have no null state, so Write emits Pd
    /// whenever its flag is set: an assigned 0.0 is sent as 0.0, while a never-assigned Pd is
    /// omitted.
    /// </summary>
    private double _pd;
    /// <summary>
    /// Pass Difficulty: 빠르게 깬 정도를 기입합니다
    /// </summary>
    [DataMember(Index = 8)]
    public double Pd
    {
      get {
        return _pd;
      }
      set {
        __isset.pd = true;
        this._pd = value;
      }
    }

    private long _tt;
    /// <summary>
    /// Total Time: 플레이한 시간
    /// </summary>
    [DataMember(Index = 9)]
    public long Tt
    {
      get {
        return _tt;
      }
      set {
        __isset.tt = true;
        this._tt = value;
      }
    }

    private long _mmc;
    /// <summary>
    /// Mission Moce Count: 사용자의 Move 횟수
    /// </summary>
    [DataMember(Index = 10)]
    public long Mmc
    {
      get {
        return _mmc;
      }
      set {
        __isset.mmc = true;
        this._mmc = value;
      }
    }

    private long _ehc;
    /// <summary>
    /// Enemy Hit Count: 본인의 총알에 맞은 적의 수
    /// </summary>
    [DataMember(Index = 11)]
    public long Ehc
    {
      get {
        return _ehc;
      }
      set {
        __isset.ehc = true;
        this._ehc = value;
      }
    }

    private long _tac;
    /// <summary>
    /// Touch Area Count: 입력 했던 횟수
    /// </summary>
    [DataMember(Index = 12)]
    public long Tac
    {
      get {
        return _tac;
      }
      set {
        __isset.tac = true;
        this._tac = value;
      }
    }

    private long _mtc;
    /// <summary>
    /// Missile Throw Count: Lane 전환 횟수
    /// </summary>
    [DataMember(Index = 13)]
    public long Mtc
    {
      get {
        return _mtc;
      }
      set {
        __isset.mtc = true;
        this._mtc = value;
      }
    }

    /// <summary>
    /// Itmid is gated on both its flag and a null check. Assigning Itmid = null raises the flag,
    /// yet Write and ToString skip the field, so the stream holds no field 14 at all rather than an
    /// empty item ID.
    /// </summary>
    private string _itmid;
    /// <summary>
    /// Item ID: Retry 할 때는 사용자가 입력했던 아이템이 기입됩니다.
    /// 혹여 아이템을 입력하지 않으면 'none' 으로 기입합니다.
    /// </summary>
    [DataMember(Index = 14)]
    public string Itmid
    {
      get {
        return _itmid;
      }
      set {
        __isset.itmid = true;
        this._itmid = value;
      }
    }

    /// <summary>
    /// Itmqty does not depend on Itmid. For example, setting only Itmqty = 2 writes field 15 with
    /// no field 14.
    /// </summary>
    private long _itmqty;
    /// <summary>
    /// Item Quantity
    /// </summary>
    [DataMember(Index = 15)]
    public long Itmqty
    {
      get {
        return _itmqty;
      }
      set {
        __isset.itmqty = true;
        this._itmqty = value;
      }
    }


    /// <summary>
    /// One flag per optional field, thirteen in all, with none for Ec or En. A fresh instance
    /// starts with every flag false because bool fields of a struct default to false.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool parid;
      public bool partp;
      public bool id;
      public bool iid;
      public bool ctp;
      public bool pd;
      public bool tt;
      public bool mmc;
      public bool ehc;
      public bool tac;
      public bool mtc;
      public bool itmid;
      public bool itmqty;
    }

    /// <summary>
    /// Reads fields until the Stop marker, in whatever order they arrive. A field is stored only
    /// when its ID is known and its wire type matches; anything else is skipped, so unknown or
    /// retyped fields do not derail the stream. Fields missing from the stream keep whatever value
    /// and flag this instance already had.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Local presence checks for the required fields, kept apart from __isset. The constructor
      // defaults do not count, so a stream without field 1 fails even though Ec already holds
      // "Mission".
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
        // If the same ID appears twice, the later value overwrites the earlier one.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Ec = iprot.ReadString();
              isset_ec = true;
            } else { 
              // Skip consumes the whole value of the unexpected type, so the next ReadFieldBegin
              // starts on a field header.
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
              // Assigning through the property instead of the backing field is what raises the
              // presence flag for the decoded value.
              Parid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Partp = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              Id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              Iid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              Ctp = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Double) {
              Pd = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I64) {
              Tt = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I64) {
              Mmc = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I64) {
              Ehc = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I64) {
              Tac = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I64) {
              Mtc = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              Itmid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I64) {
              Itmqty = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped rather than rejected, so extra fields in the stream are
          // tolerated.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The required-field check runs only after the whole struct is consumed. For example, a
      // stream holding fields 2 and 5 decodes En and Id, then throws INVALID_DATA here because
      // field 1 never arrived.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes fields in ascending ID order: the two required strings first, then each optional
    /// field whose flag is set and, for strings, whose value is not null.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MissionContinue");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, so Name, Type and ID must all be reassigned before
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
      if (Parid != null && __isset.parid) {
        field.Name = "parid";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Parid);
        oprot.WriteFieldEnd();
      }
      if (Partp != null && __isset.partp) {
        field.Name = "partp";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Partp);
        oprot.WriteFieldEnd();
      }
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (Iid != null && __isset.iid) {
        field.Name = "iid";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Iid);
        oprot.WriteFieldEnd();
      }
      if (Ctp != null && __isset.ctp) {
        field.Name = "ctp";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Ctp);
        oprot.WriteFieldEnd();
      }
      // Numeric fields are gated on the flag alone. For example, setting Tt = 0 and then calling
      // Write sends field 9 with the value 0.
      if (__isset.pd) {
        field.Name = "pd";
        field.Type = TType.Double;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Pd);
        oprot.WriteFieldEnd();
      }
      if (__isset.tt) {
        field.Name = "tt";
        field.Type = TType.I64;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Tt);
        oprot.WriteFieldEnd();
      }
      if (__isset.mmc) {
        field.Name = "mmc";
        field.Type = TType.I64;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mmc);
        oprot.WriteFieldEnd();
      }
      if (__isset.ehc) {
        field.Name = "ehc";
        field.Type = TType.I64;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Ehc);
        oprot.WriteFieldEnd();
      }
      if (__isset.tac) {
        field.Name = "tac";
        field.Type = TType.I64;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Tac);
        oprot.WriteFieldEnd();
      }
      if (__isset.mtc) {
        field.Name = "mtc";
        field.Type = TType.I64;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mtc);
        oprot.WriteFieldEnd();
      }
      if (Itmid != null && __isset.itmid) {
        field.Name = "itmid";
        field.Type = TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Itmid);
        oprot.WriteFieldEnd();
      }
      if (__isset.itmqty) {
        field.Name = "itmqty";
        field.Type = TType.I64;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Itmqty);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the loop in Read. Without it, the reader would take the
      // following bytes as more field headers.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a debug string with the same presence rules as Write, so it lists the fields that
    /// would be serialized, with Ec and En shown unconditionally.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MissionContinue(");
      __sb.Append(", Ec: ");
      __sb.Append(this.Ec);
      __sb.Append(", En: ");
      __sb.Append(this.En);
      if (Parid != null && __isset.parid) {
        __sb.Append(", Parid: ");
        __sb.Append(this.Parid);
      }
      if (Partp != null && __isset.partp) {
        __sb.Append(", Partp: ");
        __sb.Append(this.Partp);
      }
      if (Id != null && __isset.id) {
        __sb.Append(", Id: ");
        __sb.Append(this.Id);
      }
      if (Iid != null && __isset.iid) {
        __sb.Append(", Iid: ");
        __sb.Append(this.Iid);
      }
      if (Ctp != null && __isset.ctp) {
        __sb.Append(", Ctp: ");
        __sb.Append(this.Ctp);
      }
      if (__isset.pd) {
        __sb.Append(", Pd: ");
        __sb.Append(this.Pd);
      }
      if (__isset.tt) {
        __sb.Append(", Tt: ");
        __sb.Append(this.Tt);
      }
      if (__isset.mmc) {
        __sb.Append(", Mmc: ");
        __sb.Append(this.Mmc);
      }
      if (__isset.ehc) {
        __sb.Append(", Ehc: ");
        __sb.Append(this.Ehc);
      }
      if (__isset.tac) {
        __sb.Append(", Tac: ");
        __sb.Append(this.Tac);
      }
      if (__isset.mtc) {
        __sb.Append(", Mtc: ");
        __sb.Append(this.Mtc);
      }
      if (Itmid != null && __isset.itmid) {
        __sb.Append(", Itmid: ");
        __sb.Append(this.Itmid);
      }
      if (__isset.itmqty) {
        __sb.Append(", Itmqty: ");
        __sb.Append(this.Itmqty);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
