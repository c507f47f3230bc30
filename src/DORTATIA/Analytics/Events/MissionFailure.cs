/*
 * Holds one mission-failure analytics event as a Thrift struct of twelve fields and reads or
 * writes it through a TProtocol. Ec and En are required and get "Mission"/"Failure" defaults. The
 * ten optional fields record presence through their setters in __isset, which Write and ToString
 * consult before emitting anything. Compared with MissionContinue there is no ctp, itmid or itmqty
 * field, so pd and the counters sit one field ID lower and the two events cannot be decoded as
 * each other.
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
  /// Mission 실패 할 때 로깅합니다.
  /// END Event {"ec":"mission", "en":"failure", "id":"sh301", "iid":"wqj7sdf[0-9]",
  /// "parid":"sh301w", "partp":"world", pd:2.341234 tt:15235, mmc:5, ehc:30, tac:33, mtc:2}
  /// [id필드] - 미션 ID / 'mission'
  /// [iid필드] - 어뷰징 구별을 위한 인스턴스 ID / 'wqj7sdf[0-9]'
  /// [parid필드] - 월드 ID  / Parent ID, 부모 ID 의미 / 'sh301w', 1-1
  /// [partp필드] - 파켄트 타입 / 'world', 월드는 world로 내보냅니다, 1-1
  /// [pd필드] - 패스 난이도, 깬 직후 사용자의 체력 퍼센트, 진행 바 퍼센트 / 2.341234
  /// [tt필드] - 미션을 시작한 후 종료까지의 총 시간 / 플레이 할 때마다 수행시간이 초단위 측정
  /// [mmc필드] - 유저가 이동한 횟수 / 방향전환 및 레인전환 횟수
  /// [ehc필드] - 몬스터를 총으로 맞힌 횟수
  /// [tac필드] - 유저가 입력한 횟수를 집계. (방향전환 발사버튼 포함) / 탭 횟수
  /// [mtc필드] - 유저가 미사일을 쏜 횟수 / 공격 횟수
  /// </summary>
  [Serializable]
  public class MissionFailure : TAbstractBase, TBase
  {
    /// <summary>
    /// Presence flags for the ten optional fields. Only the property setters raise them, and Write
    /// and ToString read them to pick which fields to output.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Required-field defaults. An instance written without further setup still carries Ec and En.
    /// </summary>
    public MissionFailure() {
      this.Ec = "Mission";
      this.En = "Failure";
    }

    /// <summary>
    /// Chains to the parameterless constructor and then overrides its defaults with the caller's
    /// values.
    /// </summary>
    public MissionFailure(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// Index matches the Thrift field ID used in Read and Write; the required fields carry no isset
    /// flag.
    /// </summary>
    [DataMember(Index = 1)]
    public string Ec { get; set; }

    [DataMember(Index = 2)]
    public string En { get; set; }

    /// <summary>
    /// The setter raises the flag before storing the value, so assigning null still marks Parid as
    /// set; Write then omits it only because of its separate null check.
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
    /// Pd uses ID 7 here, one lower than in MissionContinue, because no challenge-type field sits
    /// before it.
    /// </summary>
    private double _pd;
    /// <summary>
    /// Pass Difficulty: 빠르게 깬 정도를 기입합니다
    /// </summary>
    [DataMember(Index = 7)]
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
    [DataMember(Index = 8)]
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
    [DataMember(Index = 9)]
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
    [DataMember(Index = 10)]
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
    [DataMember(Index = 11)]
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
    [DataMember(Index = 12)]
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
    /// Ten flags, one per optional field, all false until a setter runs.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool parid;
      public bool partp;
      public bool id;
      public bool iid;
      public bool pd;
      public bool tt;
      public bool mmc;
      public bool ehc;
      public bool tac;
      public bool mtc;
    }

    /// <summary>
    /// Consumes fields until Stop, stores each one whose ID and wire type match, and skips the
    /// rest. It then requires that fields 1 and 2 were both seen in this stream. Fields the stream
    /// lacks keep their previous values and flags.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These locals, not the constructor defaults, decide whether the required fields were
      // present on the wire.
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
        // A repeated ID is simply stored again, so the last occurrence wins.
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
          // Field 7 must arrive as a double. A string at ID 7, as MissionContinue writes for ctp,
          // is skipped instead of read.
          case 7:
            if (field.Type == TType.Double) {
              Pd = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I64) {
              Tt = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I64) {
              Mmc = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I64) {
              Ehc = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I64) {
              Tac = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I64) {
              Mtc = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognized IDs are skipped so the rest of the struct can still be decoded.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Checked after ReadStructEnd, so a stream carrying field 1 but not field 2 is fully read
      // and then rejected with INVALID_DATA.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits Ec and En unconditionally, then each set optional field in ascending ID order, and
    /// ends with a Stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MissionFailure");
      oprot.WriteStructBegin(struc);
      // The single TField is overwritten for each field, so all three of its properties are
      // assigned every time.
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
      // String fields need both a raised flag and a non-null value before they are written.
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
      // For doubles and longs the flag alone decides. For example, Pd = 0.0 set by a caller is
      // written as 0.0.
      if (__isset.pd) {
        field.Name = "pd";
        field.Type = TType.Double;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Pd);
        oprot.WriteFieldEnd();
      }
      if (__isset.tt) {
        field.Name = "tt";
        field.Type = TType.I64;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Tt);
        oprot.WriteFieldEnd();
      }
      if (__isset.mmc) {
        field.Name = "mmc";
        field.Type = TType.I64;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mmc);
        oprot.WriteFieldEnd();
      }
      if (__isset.ehc) {
        field.Name = "ehc";
        field.Type = TType.I64;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Ehc);
        oprot.WriteFieldEnd();
      }
      if (__isset.tac) {
        field.Name = "tac";
        field.Type = TType.I64;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Tac);
        oprot.WriteFieldEnd();
      }
      if (__isset.mtc) {
        field.Name = "mtc";
        field.Type = TType.I64;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mtc);
        oprot.WriteFieldEnd();
      }
      // Terminates the struct so that Read's loop sees TType.Stop and exits.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Mirrors Write's emission rules in text form, listing Ec and En first and then only the
    /// optional fields that Write would send.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MissionFailure(");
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
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
