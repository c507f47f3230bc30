/*
 * Carries one analytics event with eight numbered fields and converts it to and from a Thrift
 * protocol stream. Ec and En are required: they are preset to "Hero" and "Evolution", always
 * written, and must be present when reading. Id, Iid, Finalid, Finalqty, Itmid and Itmqty are
 * optional, and assigning one through its property raises its flag in __isset. Write and ToString
 * include only flagged fields, and string fields must also be non-null.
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
  /// Field numbers 1 to 8 in Read and Write match the DataMember indexes. Peers decode by number,
  /// so changing one makes older streams land in the wrong property or be skipped.
  /// </summary>
  [Serializable]
  public class HeroEvolution : TAbstractBase, TBase
  {
    private string _id;
    private string _iid;
    private string _finalid;
    private long _finalqty;
    private string _itmid;
    private long _itmqty;
    /// <summary>
    /// A flag stays raised once set, and no member here lowers it; only direct assignment to a flag
    /// drops a field from output.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool id;
      public bool iid;
      public bool finalid;
      public bool finalqty;
      public bool itmid;
      public bool itmqty;
    }

    public HeroEvolution() {
      this.Ec = "Hero";
      this.En = "Evolution";
    }

    /// <summary>
    /// This runs the parameterless constructor first, so both values given here replace the
    /// defaults.
    /// </summary>
    public HeroEvolution(string ec, string en) : this() {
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
    public string Finalid {
      get {
        return _finalid;
      }
      // The flag is raised even for a null value, but Write still omits Finalid then, because it
      // also tests for null.
      set {
        __isset.finalid = true;
        this._finalid = value;
      }
    }

    [DataMember(Index = 6)]
    public long Finalqty {
      get {
        return _finalqty;
      }
      // Assigning any value, including 0, raises the flag, and that flag alone makes Write emit
      // field 6.
      set {
        __isset.finalqty = true;
        this._finalqty = value;
      }
    }

    [DataMember(Index = 7)]
    public string Itmid {
      get {
        return _itmid;
      }
      set {
        __isset.itmid = true;
        this._itmid = value;
      }
    }

    [DataMember(Index = 8)]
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
    /// Loops over incoming fields until Stop, matching each by number and wire type. Values arrive
    /// through the property setters, so flags end up raised exactly for the optional fields
    /// present. Fields the stream omits keep whatever this instance already held.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These track presence on the wire, separately from the Ec and En properties, which already
      // hold non-null defaults from the constructor.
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
        // A known number with the wrong wire type falls to Skip, just like an unknown number, so a
        // type change by the sender silently drops that field.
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
            if (field.Type == TType.String) {
              Finalid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I64) {
              Finalqty = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              Itmid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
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
      // The required check runs after the whole struct is read, so missing Ec or En only surfaces
      // here as INVALID_DATA.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits the struct in ascending field number. Ec and En are written unconditionally, and each
    /// optional field is written only if its presence test passes.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("HeroEvolution");
      oprot.WriteStructBegin(struc);
      // This single TField is overwritten for each field. Every block sets all three of Name, Type
      // and ID so that no value leaks from the previous field.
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
      // For example, with Finalid = "x" and Itmid never set, field 5 is written and field 7 is
      // not.
      if (Finalid != null && __isset.finalid) {
        field.Name = "finalid";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Finalid);
        oprot.WriteFieldEnd();
      }
      if (__isset.finalqty) {
        field.Name = "finalqty";
        field.Type = TType.I64;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Finalqty);
        oprot.WriteFieldEnd();
      }
      if (Itmid != null && __isset.itmid) {
        field.Name = "itmid";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Itmid);
        oprot.WriteFieldEnd();
      }
      if (__isset.itmqty) {
        field.Name = "itmqty";
        field.Type = TType.I64;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Itmqty);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the reader's field loop; the struct has no field count.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The output follows Write's presence rules and field order, so it reflects what would go on
    /// the wire.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("HeroEvolution(");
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
      if (Finalid != null && __isset.finalid) {
        __sb.Append(", Finalid: ");
        __sb.Append(Finalid);
      }
      if (__isset.finalqty) {
        __sb.Append(", Finalqty: ");
        __sb.Append(Finalqty);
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
