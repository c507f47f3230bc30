/*
 * Holds one analytics event record with two required strings, Ec and En, and ten optional fields,
 * and moves it to and from a Thrift protocol stream. The parameterless constructor presets Ec and
 * En to "Mission" and "Success". Each optional property setter also raises its own flag in the
 * shared __isset struct. Write and ToString check those flags, plus a non-null check for strings,
 * to decide which optional fields to emit. Read assigns through the same setters, so every
 * optional field it decodes gets its flag raised, and it rejects input that lacks field 1 or 2.
 */
using System;
using DORTATIA.Analytics;

namespace DORTATIA.Analytics.Events
{

  [Serializable]
  public class MissionSuccess : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields for the optional members. The numeric ones read as 0 until assigned, and only
    /// the matching __isset flag tells an assigned 0 apart from one that was never set.
    /// </summary>
    private string _parid;
    private string _partp;
    private string _id;
    private string _iid;
    private double _pd;
    private long _tt;
    private long _mmc;
    private long _ehc;
    private long _tac;
    private long _mtc;

    /// <summary>
    /// These defaults only fill the object; Read still demands Ec and En as fields in the incoming
    /// stream and ignores what the constructor put here.
    /// </summary>
    public MissionSuccess() {
      this.Ec = "Mission";
      this.En = "Success";
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so the defaults are assigned and then
    /// replaced by the arguments, null included.
    /// </summary>
    public MissionSuccess(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// The Index values on these attributes match the Thrift field IDs used in Read and Write,
    /// running from 1 for Ec to 12 for Mtc.
    /// </summary>
    [DataMemberAttribute(Index = 1)]
    public string Ec { get; set; }

    [DataMemberAttribute(Index = 2)]
    public string En { get; set; }

    /// <summary>
    /// Any assignment raises the flag, null included; Write still leaves the field out when the
    /// value is null.
    /// </summary>
    [DataMemberAttribute(Index = 3)]
    public string Parid {
      get {
        return this._parid;
      }
      set {
        this.__isset.parid = true;
        this._parid = value;
      }
    }

    [DataMemberAttribute(Index = 4)]
    public string Partp {
      get {
        return this._partp;
      }
      set {
        this.__isset.partp = true;
        this._partp = value;
      }
    }

    [DataMemberAttribute(Index = 5)]
    public string Id {
      get {
        return this._id;
      }
      set {
        this.__isset.id = true;
        this._id = value;
      }
    }

    [DataMemberAttribute(Index = 6)]
    public string Iid {
      get {
        return this._iid;
      }
      set {
        this.__isset.iid = true;
        this._iid = value;
      }
    }

    /// <summary>
    /// Pd is a Thrift double and has no null state, so its flag alone decides whether it is
    /// written; setting Pd = 0.0 still sends field 7 with 0.0.
    /// </summary>
    [DataMemberAttribute(Index = 7)]
    public double Pd {
      get {
        return this._pd;
      }
      set {
        this.__isset.pd = true;
        this._pd = value;
      }
    }

    [DataMemberAttribute(Index = 8)]
    public long Tt {
      get {
        return this._tt;
      }
      set {
        this.__isset.tt = true;
        this._tt = value;
      }
    }

    [DataMemberAttribute(Index = 9)]
    public long Mmc {
      get {
        return this._mmc;
      }
      set {
        this.__isset.mmc = true;
        this._mmc = value;
      }
    }

    [DataMemberAttribute(Index = 10)]
    public long Ehc {
      get {
        return this._ehc;
      }
      set {
        this.__isset.ehc = true;
        this._ehc = value;
      }
    }

    [DataMemberAttribute(Index = 11)]
    public long Tac {
      get {
        return this._tac;
      }
      set {
        this.__isset.tac = true;
        this._tac = value;
      }
    }

    [DataMemberAttribute(Index = 12)]
    public long Mtc {
      get {
        return this._mtc;
      }
      set {
        this.__isset.mtc = true;
        this._mtc = value;
      }
    }

    /// <summary>
    /// One flag per optional field, all false in a new object. Nothing shown clears a flag once it
    /// is set, so a reused instance keeps flags from earlier assignments or reads.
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
    public Isset __isset;

    /// <summary>
    /// Reads fields in a loop until the Stop marker, dispatching on field ID. A field whose wire
    /// type differs from the expected one, or whose ID is unknown, is skipped so later fields can
    /// still be decoded. Fields may arrive in any order, and a repeated ID overwrites the earlier
    /// value.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
      // These locals record whether the two required fields appeared on the wire; the constructor
      // defaults already in Ec and En do not count.
      bool isset_ec = false;
      bool isset_en = false;
      iprot.ReadStructBegin();
      while (true) {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Stop ends the struct, so the loop exits before ReadFieldEnd. This matches the
        // WriteFieldStop that ends Write.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID) {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Ec = iprot.ReadString();
              isset_ec = true;
            } else { 
              // If field 1 arrives with another type, it is skipped and isset_ec stays false, so
              // the read ends in the exception below.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              En = iprot.ReadString();
              isset_en = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              // Assigning through the property raises __isset.parid, so a decoded object written
              // back carries the same optional fields.
              Parid = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Partp = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              Iid = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.Double) {
              Pd = iprot.ReadDouble();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I64) {
              Tt = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I64) {
              Mmc = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I64) {
              Ehc = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I64) {
              Tac = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I64) {
              Mtc = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 12 are consumed and dropped, which keeps the stream position correct
          // when input carries extra fields.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // This check runs only after the whole struct is consumed, so the stream is fully read even
      // when the record is rejected. Properties already assigned stay on the object.
      if (!isset_ec)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes Ec and En unconditionally as fields 1 and 2. Each optional field then follows in
    /// ascending ID order, only when its flag is set, and for strings only when the value is also
    /// non-null. One TField instance is reused, with Name, Type and ID overwritten before each
    /// WriteFieldBegin.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MissionSuccess");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "ec";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Ec);
      oprot.WriteFieldEnd();
      field.Name = "en";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(En);
      oprot.WriteFieldEnd();
      // Both checks are needed: the flag stays true after Parid = null, and the null check keeps
      // such a value off the wire.
      if (Parid != null && __isset.parid) {
        field.Name = "parid";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Parid);
        oprot.WriteFieldEnd();
      }
      if (Partp != null && __isset.partp) {
        field.Name = "partp";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Partp);
        oprot.WriteFieldEnd();
      }
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (Iid != null && __isset.iid) {
        field.Name = "iid";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Iid);
        oprot.WriteFieldEnd();
      }
      // Value-type fields depend only on their flag.
      if (__isset.pd) {
        field.Name = "pd";
        field.Type = Thrift.Protocol.TType.Double;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Pd);
        oprot.WriteFieldEnd();
      }
      // For example, with only Tt = 5 assigned after construction, Write emits fields 1, 2 and 8
      // and nothing else.
      if (__isset.tt) {
        field.Name = "tt";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Tt);
        oprot.WriteFieldEnd();
      }
      if (__isset.mmc) {
        field.Name = "mmc";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mmc);
        oprot.WriteFieldEnd();
      }
      if (__isset.ehc) {
        field.Name = "ehc";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Ehc);
        oprot.WriteFieldEnd();
      }
      if (__isset.tac) {
        field.Name = "tac";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Tac);
        oprot.WriteFieldEnd();
      }
      if (__isset.mtc) {
        field.Name = "mtc";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mtc);
        oprot.WriteFieldEnd();
      }
      // This Stop marker is what ends the field loop in Read on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a debug string using the same inclusion rules as Write. For a new object with only Tt
    /// = 5 set, it yields MissionSuccess(, Ec: Mission, En: Success, Tt: 5).
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MissionSuccess(");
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
        // StringBuilder.Append(double) formats with the current culture, so the decimal separator
        // in this text can differ between machines.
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
