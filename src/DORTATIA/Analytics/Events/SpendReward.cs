/*
 * Holds the values of a Thrift struct named SpendReward, made of two required strings, Ec and En,
 * and five optional fields. Setters of the optional properties record assignment in __isset. Write
 * and ToString consult those flags, with a null test for strings, to choose which fields to emit.
 * Read decodes by field ID through the same setters and throws after the struct if Ec or En never
 * arrived. IDs 1 to 7 must agree between Read and Write.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Analytics.Events {
  /// <summary>
  /// Backing fields are private and only the property setters flag them. A direct write to a
  /// backing field from inside the class therefore never reaches the wire.
  /// </summary>
  [Serializable]
  public class SpendReward : TAbstractBase, TBase
  {
    private string _id;
    private string _iid;
    private string _itmtyp;
    private string _itmid;
    private long _itmqty;

    /// <summary>
    /// Flags default to false and become true on any assignment, null and zero included. The class
    /// has no code that resets them.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool id;
      public bool iid;
      public bool itmtyp;
      public bool itmid;
      public bool itmqty;
    }

    /// <summary>
    /// Presets Ec to "Spend" and En to "Reward", so Read's requirement for both is met by any
    /// instance built this way.
    /// </summary>
    public SpendReward() {
      Ec = "Spend";
      En = "Reward";

    }

    /// <summary>
    /// Calls the parameterless constructor, then replaces both presets with the given strings.
    /// </summary>
    public SpendReward(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// No __isset entry exists for Ec or En, so Write has no way to omit them and sends their
    /// current values.
    /// </summary>
    [DataMember(Index = 1)]
    public string Ec { get; set; }

    [DataMember(Index = 2)]
    public string En { get; set; }

    [DataMember(Index = 3)]
    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        // The flag is raised before the value is stored and regardless of it. A null Id is flagged
        // but then dropped by Write's null check.
        __isset.id = true;
        this._id = value;
      }
    }

    [DataMember(Index = 4)]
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

    [DataMember(Index = 5)]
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

    [DataMember(Index = 6)]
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

    [DataMember(Index = 7)]
    public long Itmqty
    {
      get
      {
        return _itmqty;
      }
      set
      {
        // Itmqty is a long, so an explicit 0 counts as present and is written. Only a
        // never-assigned quantity is omitted.
        __isset.itmqty = true;
        this._itmqty = value;
      }
    }

    public Isset __isset;

    /// <summary>
    /// Consumes fields until Stop, dispatching by ID and checking the expected wire type.
    /// Mismatched types and unknown IDs are skipped via TProtocolUtil.Skip. Existing property
    /// values are not cleared first, so absent fields keep their previous contents, and a repeated
    /// ID keeps the last one read.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Ec and En lack __isset flags, so these locals record whether each required field was seen.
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
              // Assigning through Id instead of _id raises the flag, so a decoded Id is emitted
              // again by Write.
              Id = iprot.ReadString();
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
              Itmtyp = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              Itmid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I64) {
              Itmqty = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The checks come after ReadStructEnd, so the stream sits past the struct even when
      // TProtocolException is thrown. Properties decoded up to that point remain set.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes fields 1 and 2 unconditionally, then each optional field by ascending ID when flagged
    /// and, for strings, non-null, then a stop marker. A fresh instance with only Itmid = "a" set
    /// writes fields 1, 2 and 6.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SpendReward");
      oprot.WriteStructBegin(struc);
      // The same TField is reused. Name, Type and ID are reassigned before each WriteFieldBegin so
      // each field is described by its own values.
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
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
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
      if (Itmtyp != null && __isset.itmtyp) {
        field.Name = "itmtyp";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Itmtyp);
        oprot.WriteFieldEnd();
      }
      if (Itmid != null && __isset.itmid) {
        field.Name = "itmid";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Itmid);
        oprot.WriteFieldEnd();
      }
      if (__isset.itmqty) {
        field.Name = "itmqty";
        field.Type = TType.I64;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Itmqty);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows Ec, En and only those optional fields Write would emit, applying the same flag and
    /// null tests.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("SpendReward(");
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      if (Id != null && __isset.id) {
        __sb.Append(", Id: ");
        __sb.Append(Id);
      }
      if (Iid != null && __isset.iid) {
        __sb.Append(", Iid: ");
        __sb.Append(Iid);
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
