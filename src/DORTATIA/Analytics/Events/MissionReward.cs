/*
 * Holds one analytics event record and converts it to and from the Thrift wire format. Ec and En
 * are required strings that default to "Mission" and "Reward". The eight optional fields each have
 * a flag in the public __isset struct, and their setters raise that flag. Read consumes fields by
 * ID until a Stop marker and fills the properties through those setters, then rejects the record
 * if field 1 or 2 never arrived. Write and ToString include an optional field only when its flag
 * is set and, for strings, its value is non-null.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using DORTATIA.Analytics.Events;

namespace DORTATIA.Analytics.Events
{
  [Serializable]
  public class MissionReward : TAbstractBase, TBase
  {
    /// <summary>
    /// Seeds the two required fields, so an object built here can be written without assigning Ec
    /// or En first.
    /// </summary>
    public MissionReward()
    {
      this.Ec = "Mission";
      this.En = "Reward";
    }

    /// <summary>
    /// Chains to the parameterless constructor, so the defaults are set first and then replaced by
    /// the arguments.
    /// </summary>
    public MissionReward(string ec, string en) : this()
    {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// Ec and En have no __isset flags. Write always emits them, and Read tracks their presence
    /// only in local variables.
    /// </summary>
    [DataMemberAttribute(Index =  1)]
    public string Ec { get; set; }

    [DataMemberAttribute(Index =  2)]
    public string En { get; set; }

    /// <summary>
    /// Each optional property follows this pattern: the setter raises its flag even when the value
    /// is null. For example, Parid = null sets __isset.parid to true, but Write still leaves field
    /// 3 out because of its null check.
    /// </summary>
    private string _parid;
    [DataMemberAttribute(Index = 3)]
    public string Parid
    {
      get
      {
        return _parid;
      }
      set
      {
        __isset.parid = true;
        this._parid = value;
      }
    }

    private string _partp;
    [DataMemberAttribute(Index = 4)]
    public string Partp
    {
      get
      {
        return _partp;
      }
      set
      {
        __isset.partp = true;
        this._partp = value;
      }
    }

    private string _id;
    [DataMemberAttribute(Index = 5)]
    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    private string _iid;
    [DataMemberAttribute(Index = 6)]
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
    /// For long fields the flag is the only presence marker. An unset Ehc reads as 0 and is not
    /// written, while an explicit Ehc = 0 is written.
    /// </summary>
    private long _ehc;
    [DataMemberAttribute(Index = 7)]
    public long Ehc
    {
      get
      {
        return _ehc;
      }
      set
      {
        __isset.ehc = true;
        this._ehc = value;
      }
    }

    private string _itmtyp;
    [DataMemberAttribute(Index = 8)]
    public string Itmtyp
    {
      get
      {
        return _itmtyp;
      }
      set
      {
        __isset.itmtyp = true;
        this._itmtyp = value;
      }
    }

    private string _itmid;
    [DataMemberAttribute(Index = 9)]
    public string Itmid
    {
      get
      {
        return _itmid;
      }
      set
      {
        __isset.itmid = true;
        this._itmid = value;
      }
    }

    private long _itmqty;
    [DataMemberAttribute(Index = 10)]
    public long Itmqty
    {
      get
      {
        return _itmqty;
      }
      set
      {
        __isset.itmqty = true;
        this._itmqty = value;
      }
    }


    /// <summary>
    /// Because Isset is a struct stored in a public field, a caller can clear a flag directly with
    /// __isset.ehc = false. That drops the field from Write and ToString without changing the
    /// stored value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool parid;
      public bool partp;
      public bool id;
      public bool iid;
      public bool ehc;
      public bool itmtyp;
      public bool itmid;
      public bool itmqty;
    }

    /// <summary>
    /// Expects the protocol to be positioned at the start of a struct, and consumes it through
    /// ReadStructEnd.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These locals record whether the required fields appeared in this stream. They do not look
      // at the constructor defaults, which Read leaves in place without counting them as present.
      bool isset_ec = false;
      bool isset_en = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // Stop is the marker Write emits after the last field, so the loop ends there.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // When the wire type does not match, the value is skipped rather than rejected. The
            // property keeps its previous value, and for required fields the presence local stays
            // false.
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
              // Assigning through the property setter raises __isset.parid, so a value read here
              // is written again by Write.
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
            if (field.Type == TType.I64) {
              Ehc = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              Itmtyp = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              Itmid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I64) {
              Itmqty = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field IDs other than 1–10 are skipped, so a stream carrying extra fields can still be
          // read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // This check runs only after the whole struct has been consumed. When it throws, the object
      // has already taken every value that was read.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MissionReward");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for the whole write. Each block sets Name, Type and ID again
      // before calling WriteFieldBegin.
      TField field = new TField();
      field.Name = "ec";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Ec and En are written without a null or flag check.
      oprot.WriteString(Ec);
      oprot.WriteFieldEnd();
      field.Name = "en";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(En);
      oprot.WriteFieldEnd();
      // For example, with Parid = "x" and Partp never assigned, field 3 is written and field 4 is
      // left out. Read then leaves Partp and its flag untouched.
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
      // A long cannot be null, so the presence flag is the only condition here.
      if (__isset.ehc) {
        field.Name = "ehc";
        field.Type = TType.I64;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Ehc);
        oprot.WriteFieldEnd();
      }
      if (Itmtyp != null && __isset.itmtyp) {
        field.Name = "itmtyp";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Itmtyp);
        oprot.WriteFieldEnd();
      }
      if (Itmid != null && __isset.itmid) {
        field.Name = "itmid";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Itmid);
        oprot.WriteFieldEnd();
      }
      if (__isset.itmqty) {
        field.Name = "itmqty";
        field.Type = TType.I64;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Itmqty);
        oprot.WriteFieldEnd();
      }
      // Ends the field list that Read's loop stops on, followed by the struct end.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Uses the same inclusion conditions as Write, so the text lists exactly the fields that would
    /// be serialized.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MissionReward(");
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      if (Parid != null && __isset.parid) {
        __sb.Append(", Parid: ");
        __sb.Append(Parid);
      }
      if (Partp != null && __isset.partp) {
        __sb.Append(", Partp: ");
        __sb.Append(Partp);
      }
      if (Id != null && __isset.id) {
        __sb.Append(", Id: ");
        __sb.Append(Id);
      }
      if (Iid != null && __isset.iid) {
        __sb.Append(", Iid: ");
        __sb.Append(Iid);
      }
      if (__isset.ehc) {
        __sb.Append(", Ehc: ");
        // StringBuilder.Append(long) formats the value using the current culture.
        __sb.Append(Ehc);
      }
      if (Itmtyp != null && __isset.itmtyp) {
        __sb.Append(", Itmtyp: ");
        __sb.Append(Itmtyp);
      }
      if (Itmid != null && __isset.itmid) {
        __sb.Append(", Itmid: ");
        __sb.Append(Itmid);
      }
      if (__isset.itmqty) {
        __sb.Append(", Itmqty: ");
        __sb.Append(Itmqty);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
