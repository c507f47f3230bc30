/*
 * Represents one analytics event as a Thrift struct with eight numbered fields and reads or writes
 * it through a TProtocol. The constructor presets the required Ec and En to "Hero" and "Fortune
 * Respin", and Read insists both appear in the stream. The six optional fields each raise a flag
 * in __isset when set. Write and ToString use those flags, plus a null test for strings, to decide
 * which fields to include.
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
  /// Field numbers here, 1 to 8, must stay aligned across Read, Write and the DataMember indexes;
  /// Fortuneresult takes number 8.
  /// </summary>
  [Serializable]
  public class HeroFortuneRespin : TAbstractBase, TBase
  {
    private string _id;
    private string _iid;
    private long _finalqty;
    private string _itmid;
    private long _itmqty;
    private long _fortuneresult;
    /// <summary>
    /// Every flag starts false, and each setter raises its own; Write, ToString and Read's setters
    /// all depend on these flags.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool id;
      public bool iid;
      public bool finalqty;
      public bool itmid;
      public bool itmqty;
      public bool fortuneresult;
    }

    /// <summary>
    /// En keeps its space as given; nothing here trims or rewrites either value before it is
    /// written.
    /// </summary>
    public HeroFortuneRespin() {
      this.Ec = "Hero";
      this.En = "Fortune Respin";
    }

    /// <summary>
    /// The parameterless constructor runs first, then both arguments overwrite its defaults.
    /// </summary>
    public HeroFortuneRespin(string ec, string en) : this() {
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
    public long Finalqty {
      get {
        return _finalqty;
      }
      set {
        __isset.finalqty = true;
        this._finalqty = value;
      }
    }

    [DataMember(Index = 6)]
    public string Itmid {
      get {
        return _itmid;
      }
      set {
        __isset.itmid = true;
        this._itmid = value;
      }
    }

    [DataMember(Index = 7)]
    public long Itmqty {
      get {
        return _itmqty;
      }
      set {
        __isset.itmqty = true;
        this._itmqty = value;
      }
    }

    [DataMember(Index = 8)]
    public long Fortuneresult {
      get {
        return _fortuneresult;
      }
      // Raising this flag is what makes Write emit field 8, so a zero result is sent only if it
      // was explicitly assigned.
      set {
        __isset.fortuneresult = true;
        this._fortuneresult = value;
      }
    }

    /// <summary>
    /// Reads fields until the Stop marker, accepting each only when its number and wire type match.
    /// Anything else is skipped, so unknown or retyped fields are dropped without error.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Ec and En already hold constructor defaults, so these locals are the only record of
      // whether the stream actually carried them.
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
        // Because values go through the property setters, each accepted optional field also raises
        // its __isset flag. A later Write then emits it again.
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
              Finalqty = iprot.ReadI64();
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
          case 8:
            if (field.Type == TType.I64) {
              Fortuneresult = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skipping unknown numbers lets this reader accept structs carrying fields beyond number
          // 8.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Both required checks come after ReadStructEnd, so the struct has been consumed before
      // INVALID_DATA is thrown.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the required Ec and En first, then the optional fields in number order, each guarded
    /// by its presence test, and finishes with Stop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("HeroFortuneRespin");
      oprot.WriteStructBegin(struc);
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
      // For example, Iid = "a" with Id never set writes field 4 but not field 3. A null string is
      // left out even when its flag is raised.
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
      if (__isset.finalqty) {
        field.Name = "finalqty";
        field.Type = TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Finalqty);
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
      // Fortuneresult is a long, so only its flag is checked, and an assigned 0 is still written.
      if (__isset.fortuneresult) {
        field.Name = "fortuneresult";
        field.Type = TType.I64;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Fortuneresult);
        oprot.WriteFieldEnd();
      }
      // Without the Stop marker, Read's loop on the other side would not know where this struct
      // ends.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Follows the same presence tests and order as Write. For example, with only Fortuneresult = 2
    /// set, the text shows Ec, En and Fortuneresult: 2.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("HeroFortuneRespin(");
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
      if (__isset.fortuneresult) {
        __sb.Append(", Fortuneresult: ");
        __sb.Append(Fortuneresult);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
