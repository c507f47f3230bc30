/*
 * Holds one analytics event record and moves it to and from a Thrift protocol stream as a struct
 * with eleven numbered fields. Ec and En are required: the constructor presets them, Write always
 * emits them, and Read fails if the stream lacked either one. The other nine fields are optional,
 * and each property setter raises a matching flag in __isset. Write and ToString check those
 * flags, so only assigned fields appear. Read assigns through the same setters, so an instance
 * read from a stream writes back the same set of optional fields it received.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Analytics.Events
{
  /// <summary>
  /// The field numbers used by Read and Write (1 to 11) are the wire contract and match the
  /// DataMember indexes. Renumbering any of them breaks exchange with peers that still use the old
  /// numbers.
  /// </summary>
  [Serializable]
  public class HeroAwakening : TAbstractBase, TBase
  {
    private string _id;
    private string _iid;
    private long _herolevel1;
    private long _initialqty;
    private long _finalqty;
    private string _mtitmid1;
    private long _mtlvl1;
    private string _itmid;
    private long _itmqty;
    /// <summary>
    /// This is public, so callers can inspect or clear a flag directly. Clearing one makes Write
    /// and ToString omit that field while its backing value stays. A new instance starts with every
    /// flag false.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool id;
      public bool iid;
      public bool herolevel1;
      public bool initialqty;
      public bool finalqty;
      public bool mtitmid1;
      public bool mtlvl1;
      public bool itmid;
      public bool itmqty;
    }

    /// <summary>
    /// Ec and En start with fixed values, so a new event already satisfies the two fields that
    /// Write sends unconditionally.
    /// </summary>
    public HeroAwakening() {
      this.Ec = "Hero";
      this.En = "Awakening";
    }

    /// <summary>
    /// This chains to the parameterless constructor first, then replaces both defaults with the
    /// arguments, null included.
    /// </summary>
    public HeroAwakening(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    [DataMember(Index = 1)]
    public string Ec { get; set; }

    [DataMember(Index = 2)]
    public string En { get; set; }

    [DataMember(Index = 3)]
    public string Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    [DataMember(Index = 4)]
    public string Iid {
      get {
        return _iid;
      }
      set {
        __isset.iid = true;
        this._iid = value;
      }
    }

    [DataMember(Index = 5)]
    public long Herolevel1 {
      get {
        return _herolevel1;
      }
      // For long fields the flag alone decides output. Setting Herolevel1 to 0 makes Write emit a
      // zero, while never setting it emits nothing, even though the getter returns 0 in both
      // cases.
      set {
        __isset.herolevel1 = true;
        this._herolevel1 = value;
      }
    }

    [DataMember(Index = 6)]
    public long Initialqty {
      get {
        return _initialqty;
      }
      set {
        __isset.initialqty = true;
        this._initialqty = value;
      }
    }

    [DataMember(Index = 7)]
    public long Finalqty {
      get {
        return _finalqty;
      }
      set {
        __isset.finalqty = true;
        this._finalqty = value;
      }
    }

    [DataMember(Index = 8)]
    public string Mtitmid1 {
      get {
        return _mtitmid1;
      }
      set {
        __isset.mtitmid1 = true;
        this._mtitmid1 = value;
      }
    }

    [DataMember(Index = 9)]
    public long Mtlvl1 {
      get {
        return _mtlvl1;
      }
      set {
        __isset.mtlvl1 = true;
        this._mtlvl1 = value;
      }
    }

    [DataMember(Index = 10)]
    public string Itmid {
      get {
        return _itmid;
      }
      set {
        __isset.itmid = true;
        this._itmid = value;
      }
    }

    [DataMember(Index = 11)]
    public long Itmqty {
      get {
        return _itmqty;
      }
      set {
        __isset.itmqty = true;
        this._itmqty = value;
      }
    }

    /// <summary>
    /// Fills this instance from iprot, taking fields in whatever order they arrive until the Stop
    /// marker. Fields absent from the stream are left untouched, so reading into a used instance
    /// keeps their earlier values and flags.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These locals, not the properties, record whether Ec and En actually came off the wire;
      // otherwise the constructor defaults would hide a stream that omitted them.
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
        // Each case accepts its field only when the wire type matches the declared one. A
        // mismatched type is skipped whole, which leaves the property unchanged and keeps the
        // stream positioned at the next field.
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
            if (field.Type == TType.I64) {
              Herolevel1 = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I64) {
              Initialqty = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I64) {
              Finalqty = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              Mtitmid1 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I64) {
              Mtlvl1 = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              Itmid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I64) {
              Itmqty = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field numbers are skipped rather than rejected, so a sender with extra fields
          // can still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run after ReadStructEnd, so the whole struct has been consumed even when the
      // exception is thrown.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes Ec and En first, then each optional field in ascending field number, and ends with
    /// the Stop marker that ends Read's loop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("HeroAwakening");
      oprot.WriteStructBegin(struc);
      // One descriptor is reused for every field, so each block must reassign Name, Type and ID
      // before WriteFieldBegin.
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
      // A string field needs both a non-null value and a raised flag. For example, Id = null
      // raises the flag, but this test still fails and field 3 is left out.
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
      if (__isset.herolevel1) {
        field.Name = "herolevel1";
        field.Type = TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Herolevel1);
        oprot.WriteFieldEnd();
      }
      if (__isset.initialqty) {
        field.Name = "initialqty";
        field.Type = TType.I64;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Initialqty);
        oprot.WriteFieldEnd();
      }
      if (__isset.finalqty) {
        field.Name = "finalqty";
        field.Type = TType.I64;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Finalqty);
        oprot.WriteFieldEnd();
      }
      if (Mtitmid1 != null && __isset.mtitmid1) {
        field.Name = "mtitmid1";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mtitmid1);
        oprot.WriteFieldEnd();
      }
      if (__isset.mtlvl1) {
        field.Name = "mtlvl1";
        field.Type = TType.I64;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mtlvl1);
        oprot.WriteFieldEnd();
      }
      if (Itmid != null && __isset.itmid) {
        field.Name = "itmid";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Itmid);
        oprot.WriteFieldEnd();
      }
      if (__isset.itmqty) {
        field.Name = "itmqty";
        field.Type = TType.I64;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Itmqty);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Uses the same presence tests as Write, so the text lists exactly the fields that would be
    /// serialized, in field-number order. For example, an event with only Herolevel1 = 3 set shows
    /// Ec, En and Herolevel1: 3.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("HeroAwakening(");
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
      if (__isset.herolevel1) {
        __sb.Append(", Herolevel1: ");
        __sb.Append(Herolevel1);
      }
      if (__isset.initialqty) {
        __sb.Append(", Initialqty: ");
        __sb.Append(Initialqty);
      }
      if (__isset.finalqty) {
        __sb.Append(", Finalqty: ");
        __sb.Append(Finalqty);
      }
      if (Mtitmid1 != null && __isset.mtitmid1) {
        __sb.Append(", Mtitmid1: ");
        __sb.Append(Mtitmid1);
      }
      if (__isset.mtlvl1) {
        __sb.Append(", Mtlvl1: ");
        __sb.Append(Mtlvl1);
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
