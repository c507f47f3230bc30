/*
 * Holds one analytics event record with required Ec and En strings and seven optional fields,
 * including two string and I64 pairs, Itmid with Itmqty and Itmid2 with Itmqty2. It reads and
 * writes the record through a Thrift protocol. The parameterless constructor presets Ec and En to
 * "Mission" and "TicketStart". Every optional setter raises a flag in __isset, and Write and
 * ToString consult those flags, plus a non-null check for strings, to choose which optional fields
 * appear. Read fills the object through the same setters and throws if field 1 or 2 is absent from
 * the input.
 */
using System;
using DORTATIA.Analytics;

namespace DORTATIA.Analytics.Events
{

  [Serializable]
  public class MissionTicketStart : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// The two I64 backing fields default to 0, and their flags are the only record of whether a 0
    /// was assigned deliberately.
    /// </summary>
    private string _parid;
    private string _partp;
    private string _id;
    private string _itmid;
    private long _itmqty;
    private string _itmid2;
    private long _itmqty2;

    /// <summary>
    /// Read requires Ec and En on the wire whatever these defaults are; the defaults matter for
    /// objects built in code and then written.
    /// </summary>
    public MissionTicketStart() {
      this.Ec = "Mission";
      this.En = "TicketStart";
    }

    /// <summary>
    /// Chains to the parameterless constructor, so the defaults are overwritten by the arguments,
    /// including null ones.
    /// </summary>
    public MissionTicketStart(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// These indexes follow the wire field IDs, 1 for Ec up to 9 for Itmqty2.
    /// </summary>
    [DataMemberAttribute(Index = 1)]
    public string Ec { get; set; }

    [DataMemberAttribute(Index = 2)]
    public string En { get; set; }

    /// <summary>
    /// Setting the property raises __isset.parid even for null, while Write additionally requires a
    /// non-null value.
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
    public string Itmid {
      get {
        return this._itmid;
      }
      set {
        this.__isset.itmid = true;
        this._itmid = value;
      }
    }

    /// <summary>
    /// Itmqty is independent of Itmid. Either member of a pair can be set without the other, and
    /// Write then emits only the one whose condition holds.
    /// </summary>
    [DataMemberAttribute(Index = 7)]
    public long Itmqty {
      get {
        return this._itmqty;
      }
      set {
        this.__isset.itmqty = true;
        this._itmqty = value;
      }
    }

    /// <summary>
    /// Itmid2 and Itmqty2 are fields 8 and 9, in the same string and I64 layout as fields 6 and 7.
    /// </summary>
    [DataMemberAttribute(Index = 8)]
    public string Itmid2 {
      get {
        return this._itmid2;
      }
      set {
        this.__isset.itmid2 = true;
        this._itmid2 = value;
      }
    }

    [DataMemberAttribute(Index = 9)]
    public long Itmqty2 {
      get {
        return this._itmqty2;
      }
      set {
        this.__isset.itmqty2 = true;
        this._itmqty2 = value;
      }
    }

    /// <summary>
    /// All flags start false, and no shown code resets them, so a reused instance keeps flags from
    /// earlier use.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool parid;
      public bool partp;
      public bool id;
      public bool itmid;
      public bool itmqty;
      public bool itmid2;
      public bool itmqty2;
    }
    public Isset __isset;

    /// <summary>
    /// Consumes fields until Stop, matching each by ID and expected wire type. Wrong types and
    /// unknown IDs are skipped, so a single bad field does not stop decoding of the rest, and a
    /// duplicate ID leaves the last value read.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
      // Presence of fields 1 and 2 is tracked here because Ec and En are required and have no
      // flags in __isset.
      bool isset_ec = false;
      bool isset_en = false;
      iprot.ReadStructBegin();
      while (true) {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // Stop has no body, so the loop exits before ReadFieldEnd.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID) {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Ec = iprot.ReadString();
              isset_ec = true;
            } else { 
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
              Itmid = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I64) {
              Itmqty = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 8 must be a string and field 9 an I64; if they arrive swapped, both are skipped
          // and Itmid2 and Itmqty2 stay unchanged.
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              Itmid2 = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I64) {
              Itmqty2 = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs beyond 9 are skipped so the stream stays aligned for the next field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // This check comes after ReadStructEnd, so the struct is fully consumed before the
      // exception, and optional values already decoded remain set.
      if (!isset_ec)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes fields 1 and 2 every time, then fields 3 to 9 in order when their conditions hold,
    /// reusing one TField and overwriting Name, Type and ID before each field.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MissionTicketStart");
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
      // The flag survives Parid = null, so the null check is what keeps a null out of the output.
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
      if (Itmid != null && __isset.itmid) {
        field.Name = "itmid";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Itmid);
        oprot.WriteFieldEnd();
      }
      // Only the flag matters for Itmqty. For example, after Itmid = null and Itmqty = 4, field 6
      // is left out but field 7 is written with 4.
      if (__isset.itmqty) {
        field.Name = "itmqty";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Itmqty);
        oprot.WriteFieldEnd();
      }
      // Same flag and non-null condition as Itmid, applied to the second pair.
      if (Itmid2 != null && __isset.itmid2) {
        field.Name = "itmid2";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Itmid2);
        oprot.WriteFieldEnd();
      }
      // Itmqty2 is written with any value once assigned, 0 included.
      if (__isset.itmqty2) {
        field.Name = "itmqty2";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Itmqty2);
        oprot.WriteFieldEnd();
      }
      // Marks the end of the fields for the reader's Stop check.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Mirrors Write's inclusion rules. A new object with only Itmqty2 = 1 set gives
    /// MissionTicketStart(, Ec: Mission, En: TicketStart, Itmqty2: 1).
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MissionTicketStart(");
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
      if (Itmid != null && __isset.itmid) {
        __sb.Append(", Itmid: ");
        __sb.Append(this.Itmid);
      }
      if (__isset.itmqty) {
        __sb.Append(", Itmqty: ");
        __sb.Append(this.Itmqty);
      }
      if (Itmid2 != null && __isset.itmid2) {
        __sb.Append(", Itmid2: ");
        __sb.Append(this.Itmid2);
      }
      if (__isset.itmqty2) {
        __sb.Append(", Itmqty2: ");
        __sb.Append(this.Itmqty2);
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
