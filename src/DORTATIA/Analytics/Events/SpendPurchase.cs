/*
 * Holds the values of a Thrift struct named SpendPurchase, with eleven optional fields after the
 * two required strings Ec and En. Property setters flag each optional field in __isset. Write and
 * ToString emit a field only when its flag is set and, for strings, the value is non-null. Read
 * decodes fields by ID through those same setters, so anything decoded is flagged and is written
 * again later. Read rejects input lacking Ec or En only after consuming the whole struct. The ID
 * used for each field in Read must equal the one used in Write, from 1 for Ec to 13 for Skipforce.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Analytics.Events {
  /// <summary>
  /// Optional values sit in private backing fields. Only the property setters raise their __isset
  /// flags, so code inside the class that writes a backing field directly leaves the value
  /// invisible to Write and ToString.
  /// </summary>
  [Serializable]
  public class SpendPurchase : TAbstractBase, TBase
  {
    private string _id;
    private string _iid;
    private string _details;
    private string _reason;
    private string _itmtyp;
    private string _itmid;
    private long _itmqty;
    private string _boxid;
    private string _boxprogress;
    private long _skipavailable;
    private long _skipforce;

    /// <summary>
    /// One bool per optional field, all false in a fresh instance because the struct is
    /// default-initialised. A flag turns true on the first assignment to its property and nothing
    /// in this class turns it back off.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool id;
      public bool iid;
      public bool details;
      public bool reason;
      public bool itmtyp;
      public bool itmid;
      public bool itmqty;
      public bool boxid;
      public bool boxprogress;
      public bool skipavailable;
      public bool skipforce;
    }

    /// <summary>
    /// Gives Ec and En the values "Spend" and "Purchase", so an instance written without further
    /// setup still carries both strings that Read requires.
    /// </summary>
    public SpendPurchase() {
      Ec = "Spend";
      En = "Purchase";

    }

    /// <summary>
    /// Chains to the parameterless constructor, then overwrites Ec and En with the arguments. The
    /// optional fields stay unflagged.
    /// </summary>
    public SpendPurchase(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// Ec and En are ordinary auto-properties outside __isset, so Write sends whatever they hold
    /// without checking whether they were ever assigned.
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
        // Setting Id = null still raises the flag. Write's null check then skips the field, so the
        // flag alone does not guarantee that field 3 appears.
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
    public string Details
    {
      get
      {
        return _details;
      }
      set
      {
        __isset.details = true;
        this._details = value;
      }
    }

    [DataMember(Index = 6)]
    public string Reason
    {
      get
      {
        return _reason;
      }
      set
      {
        __isset.reason = true;
        this._reason = value;
      }
    }

    [DataMember(Index = 7)]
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

    [DataMember(Index = 8)]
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

    [DataMember(Index = 9)]
    public long Itmqty
    {
      get
      {
        return _itmqty;
      }
      set
      {
        // The three long fields (Itmqty, Skipavailable, Skipforce) have no null state, so only the
        // flag governs emission. An explicit 0 is sent, while a never-assigned long is left out.
        __isset.itmqty = true;
        this._itmqty = value;
      }
    }

    [DataMember(Index = 10)]
    public string Boxid
    {
      get
      {
        return _boxid;
      }
      set
      {
        __isset.boxid = true;
        this._boxid = value;
      }
    }

    [DataMember(Index = 11)]
    public string Boxprogress
    {
      get
      {
        return _boxprogress;
      }
      set
      {
        __isset.boxprogress = true;
        this._boxprogress = value;
      }
    }

    [DataMember(Index = 12)]
    public long Skipavailable
    {
      get
      {
        return _skipavailable;
      }
      set
      {
        __isset.skipavailable = true;
        this._skipavailable = value;
      }
    }

    [DataMember(Index = 13)]
    public long Skipforce
    {
      get
      {
        return _skipforce;
      }
      set
      {
        __isset.skipforce = true;
        this._skipforce = value;
      }
    }

    /// <summary>
    /// Public so callers can inspect which optional fields are present. Clearing a flag here
    /// suppresses that field in Write and ToString without changing the stored value.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Loops over incoming fields until the Stop marker and routes each by numeric ID. A field
    /// whose ID is known but whose wire type differs from the expected String or I64 is skipped, as
    /// is any unknown ID, so the read continues instead of failing. Previously held values are not
    /// reset. A field missing from the input keeps its old value, and a duplicated ID leaves the
    /// last value read.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These two locals stand in for the flags Ec and En lack. They are the only inputs to the
      // required-field checks after the loop.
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
              // Ec is assigned directly, with no setter side effect. The local flag on the next
              // line is what records that field 1 arrived.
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
              // Every optional case assigns through its property, which raises the matching
              // __isset flag. A purchase read from the wire and written again therefore keeps its
              // decoded fields.
              Details = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              Reason = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              Itmtyp = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              Itmid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            // IDs 9, 12 and 13 expect I64. If the sender encodes one of them as a string, it is
            // skipped and the property keeps its prior value and flag.
            if (field.Type == TType.I64) {
              Itmqty = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              Boxid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              Boxprogress = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I64) {
              Skipavailable = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I64) {
              Skipforce = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // TProtocolUtil.Skip consumes the unrecognised value according to its declared type,
          // keeping the stream aligned for the next ReadFieldBegin.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Both checks run only after ReadStructEnd, so the struct is fully consumed before
      // TProtocolException with INVALID_DATA is thrown. Fields read before the throw stay assigned
      // on this instance.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes Ec and En unconditionally, then the optional fields in ascending ID order 3 to 13,
    /// then a stop marker. For example, an instance with only Reason = "x" and Skipforce = 0 set
    /// writes fields 1, 2, 6 and 13.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SpendPurchase");
      oprot.WriteStructBegin(struc);
      // One TField serves all thirteen fields. Each block resets Name, Type and ID before
      // WriteFieldBegin, so the order of those three assignments does not matter but none may be
      // left out.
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
      // String fields need both conditions. A flagged null is skipped, and a non-null string never
      // assigned through the setter is not flagged and is also skipped.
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
      if (Details != null && __isset.details) {
        field.Name = "details";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Details);
        oprot.WriteFieldEnd();
      }
      if (Reason != null && __isset.reason) {
        field.Name = "reason";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Reason);
        oprot.WriteFieldEnd();
      }
      if (Itmtyp != null && __isset.itmtyp) {
        field.Name = "itmtyp";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Itmtyp);
        oprot.WriteFieldEnd();
      }
      if (Itmid != null && __isset.itmid) {
        field.Name = "itmid";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Itmid);
        oprot.WriteFieldEnd();
      }
      // No null check here because Itmqty is a long. The flag alone decides, matching the two
      // other long fields below.
      if (__isset.itmqty) {
        field.Name = "itmqty";
        field.Type = TType.I64;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Itmqty);
        oprot.WriteFieldEnd();
      }
      if (Boxid != null && __isset.boxid) {
        field.Name = "boxid";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Boxid);
        oprot.WriteFieldEnd();
      }
      if (Boxprogress != null && __isset.boxprogress) {
        field.Name = "boxprogress";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Boxprogress);
        oprot.WriteFieldEnd();
      }
      if (__isset.skipavailable) {
        field.Name = "skipavailable";
        field.Type = TType.I64;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Skipavailable);
        oprot.WriteFieldEnd();
      }
      if (__isset.skipforce) {
        field.Name = "skipforce";
        field.Type = TType.I64;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Skipforce);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the field list. Read's loop relies on it to know where the struct
      // finishes.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a debug string from Ec, En and the same subset of optional fields Write emits,
    /// checked with identical conditions and in the same ID order.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("SpendPurchase(");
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
      if (Details != null && __isset.details) {
        __sb.Append(", Details: ");
        __sb.Append(Details);
      }
      if (Reason != null && __isset.reason) {
        __sb.Append(", Reason: ");
        __sb.Append(Reason);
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
      if (Boxid != null && __isset.boxid) {
        __sb.Append(", Boxid: ");
        __sb.Append(Boxid);
      }
      if (Boxprogress != null && __isset.boxprogress) {
        __sb.Append(", Boxprogress: ");
        __sb.Append(Boxprogress);
      }
      if (__isset.skipavailable) {
        __sb.Append(", Skipavailable: ");
        __sb.Append(Skipavailable);
      }
      if (__isset.skipforce) {
        __sb.Append(", Skipforce: ");
        __sb.Append(Skipforce);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
