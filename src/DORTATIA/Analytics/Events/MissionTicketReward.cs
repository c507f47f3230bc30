/*
 * Holds one analytics event record with required Ec and En strings and six optional fields, and
 * encodes or decodes it through a Thrift protocol. The parameterless constructor presets Ec and En
 * to "Mission" and "TicketReward". Each optional setter raises the matching flag in __isset. Write
 * and ToString emit an optional field only when that flag is set and, for strings, only when the
 * value is also non-null. Read assigns through the same setters and throws once the struct ends if
 * field 1 or 2 never appeared.
 */
using System;
using DORTATIA.Analytics;

namespace DORTATIA.Analytics.Events
{

  [Serializable]
  public class MissionTicketReward : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Only _itmqty is numeric. It reads as 0 until assigned, and only its flag separates an
    /// assigned 0 from an unset one.
    /// </summary>
    private string _parid;
    private string _partp;
    private string _id;
    private string _itmtyp;
    private string _itmid;
    private long _itmqty;

    /// <summary>
    /// The preset Ec and En serve Write; Read does not accept them in place of fields 1 and 2 on
    /// the wire.
    /// </summary>
    public MissionTicketReward() {
      this.Ec = "Mission";
      this.En = "TicketReward";
    }

    /// <summary>
    /// Runs the parameterless constructor first, then replaces both defaults with the arguments,
    /// null included.
    /// </summary>
    public MissionTicketReward(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// The attribute indexes line up with the Thrift field IDs, from 1 for Ec through 8 for Itmqty.
    /// </summary>
    [DataMemberAttribute(Index = 1)]
    public string Ec { get; set; }

    [DataMemberAttribute(Index = 2)]
    public string En { get; set; }

    /// <summary>
    /// A null assignment still raises the flag; the null check in Write and ToString is what keeps
    /// such a value out.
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
    public string Itmtyp {
      get {
        return this._itmtyp;
      }
      set {
        this.__isset.itmtyp = true;
        this._itmtyp = value;
      }
    }

    [DataMemberAttribute(Index = 7)]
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
    /// Itmqty travels as a Thrift I64; nothing shown bounds it, so Itmqty = -3 is written as field
    /// 8 with value -3.
    /// </summary>
    [DataMemberAttribute(Index = 8)]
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
    /// Flags start false and are only ever set by the property setters shown here; no code clears
    /// them.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool parid;
      public bool partp;
      public bool id;
      public bool itmtyp;
      public bool itmid;
      public bool itmqty;
    }
    public Isset __isset;

    /// <summary>
    /// Loops over incoming fields until Stop and matches each one by ID and expected wire type.
    /// Mismatched or unknown fields are skipped rather than rejected, and a repeated ID leaves the
    /// last value read.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
      // These locals track wire presence of the two required fields, independent of the
      // constructor defaults.
      bool isset_ec = false;
      bool isset_en = false;
      iprot.ReadStructBegin();
      while (true) {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The loop leaves before ReadFieldEnd because Stop carries no field body.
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
              // If field 6 arrives as, for instance, an I64, the value is skipped and Itmtyp and
              // its flag stay as they were.
              Itmtyp = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              Itmid = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I64) {
              Itmqty = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field IDs above 8 are read past and discarded, so the following fields stay aligned.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // This runs after ReadStructEnd, so a rejected record has still been fully consumed, and any
      // optional values read remain on the object.
      if (!isset_ec)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Always emits fields 1 and 2, then the optional fields 3 to 8 in order, reusing one TField
    /// whose Name, Type and ID are overwritten each time.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MissionTicketReward");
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
      // The flag alone is not enough, since Parid = null sets it; both conditions must hold for
      // field 3 to be written.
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
      if (Itmtyp != null && __isset.itmtyp) {
        field.Name = "itmtyp";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Itmtyp);
        oprot.WriteFieldEnd();
      }
      if (Itmid != null && __isset.itmid) {
        field.Name = "itmid";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Itmid);
        oprot.WriteFieldEnd();
      }
      // With no null state, Itmqty is written whenever its flag is set, even when the value is 0.
      if (__isset.itmqty) {
        field.Name = "itmqty";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Itmqty);
        oprot.WriteFieldEnd();
      }
      // Ends the struct on the wire; Read on the other side stops its loop at this marker.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Follows the same inclusion rules as Write. A fresh object with only Itmqty = 2 set prints as
    /// MissionTicketReward(, Ec: Mission, En: TicketReward, Itmqty: 2).
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MissionTicketReward(");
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
      if (Itmtyp != null && __isset.itmtyp) {
        __sb.Append(", Itmtyp: ");
        __sb.Append(this.Itmtyp);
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
