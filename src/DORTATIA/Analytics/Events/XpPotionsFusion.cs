/*
 * Holds one analytics event recording a fusion and converts it to and from a Thrift protocol
 * stream. The event carries two identifiers, starting and ending quantities, an item and its
 * quantity, a fortune result and six numbered pairs of an item identifier and a level. Every
 * optional property setter raises its own flag in __isset. Write and ToString include a string
 * field only when it is flagged and non-null, and a long field whenever it is flagged. Read
 * assigns through the same setters, so decoded fields end up flagged, and it throws if the
 * category or name is absent.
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
  /// "ec": "XpPotions",
  ///   "en": "Fusion",
  /// 
  /// "Id": "002",
  ///  "IId": "002",
  ///  "InitialQty": 100,
  ///  "FinalQty": 95,
  ///  "ItmId": "002",
  ///  "ItmQty": 5,
  ///  "FortuneResult": "5",
  ///  "Mt1_ItmId": "004" ,
  ///  "Mt1_Lvl": 1 ,
  ///  "Mt2_ItmId": "004" ,
  ///  "Mt2_Lvl": 2 ,
  ///  "Mt3_ItmId": "004" ,
  ///  "Mt3_Lvl": 3 ,
  ///  "Mt4_ItmId": "004" ,
  ///  "Mt4_Lvl": 4 ,
  ///  "Mt5_ItmId": "004" ,
  ///  "Mt5_Lvl": 5 ,
  ///  "Mt6_ItmId": "004" ,
  ///  "Mt6_Lvl": 6
  /// 
  /// </summary>
  [Serializable]
  public class XpPotionsFusion : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing storage for the optional properties. Assigning these directly bypasses the flags, so
    /// the value would not reach Write or ToString.
    /// </summary>
    private string _id;
    private string _iid;
    /// <summary>
    /// The long fields start at 0. Because 0 is also a legitimate value, only the matching __isset
    /// flag distinguishes "set to 0" from "never set".
    /// </summary>
    private long _initialqty;
    private long _finalqty;
    private string _itmid;
    private long _itmqty;
    private long _fortuneresult;
    private string _mtitmid1;
    private long _mtlvl1;
    private string _mtitmid2;
    private long _mtlvl2;
    private string _mtitmid3;
    private long _mtlvl3;
    private string _mtitmid4;
    private long _mtlvl4;
    private string _mtitmid5;
    private long _mtlvl5;
    private string _mtitmid6;
    private long _mtlvl6;

    /// <summary>
    /// One flag per optional property, declared in the same order as the field IDs. Each is set by
    /// its property setter and never reset within this class.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool id;
      public bool iid;
      public bool initialqty;
      public bool finalqty;
      public bool itmid;
      public bool itmqty;
      public bool fortuneresult;
      public bool mtitmid1;
      public bool mtlvl1;
      public bool mtitmid2;
      public bool mtlvl2;
      public bool mtitmid3;
      public bool mtlvl3;
      public bool mtitmid4;
      public bool mtlvl4;
      public bool mtitmid5;
      public bool mtlvl5;
      public bool mtitmid6;
      public bool mtlvl6;
    }

    /// <summary>
    /// Supplies the category and name defaults, so a fresh instance can be written without
    /// assigning them.
    /// </summary>
    public XpPotionsFusion() {
      this.Ec = "XpPotions";
      this.En = "Fusion";
    }

    /// <summary>
    /// Runs the default constructor first, then overwrites both defaults with the arguments.
    /// </summary>
    public XpPotionsFusion(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// The Index values run from 1 to 21 and match the field IDs used by Read and Write.
    /// </summary>
    [DataMemberAttribute(Index = 1)]
    public string Ec { get; set; }

    [DataMemberAttribute(Index = 2)]
    public string En { get; set; }

    /// <summary>
    /// Setting Id to null still raises the flag, but the null check in Write and ToString keeps the
    /// field out.
    /// </summary>
    [DataMemberAttribute(Index = 3)]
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

    [DataMemberAttribute(Index = 4)]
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
    /// Assigning any value, including 0, marks this field for output; for example, Initialqty = 0
    /// is written as field 5 with value 0.
    /// </summary>
    [DataMemberAttribute(Index = 5)]
    public long Initialqty
    {
      get
      {
        return _initialqty;
      }
      set
      {
        __isset.initialqty = true;
        this._initialqty = value;
      }
    }

    [DataMemberAttribute(Index = 6)]
    public long Finalqty
    {
      get
      {
        return _finalqty;
      }
      set
      {
        __isset.finalqty = true;
        this._finalqty = value;
      }
    }

    [DataMemberAttribute(Index = 7)]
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

    [DataMemberAttribute(Index = 8)]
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
    /// Stored as a 64-bit integer and read only from an I64 field, so a stream that carries it as a
    /// string is skipped for this ID.
    /// </summary>
    [DataMemberAttribute(Index = 9)]
    public long Fortuneresult
    {
      get
      {
        return _fortuneresult;
      }
      set
      {
        __isset.fortuneresult = true;
        this._fortuneresult = value;
      }
    }

    /// <summary>
    /// First of six numbered slots. Slot n stores its item identifier at ID 8 + 2n and its level at
    /// ID 9 + 2n, so slot 1 uses IDs 10 and 11 and slot 6 uses IDs 20 and 21.
    /// </summary>
    [DataMemberAttribute(Index = 10)]
    public string Mtitmid1
    {
      get
      {
        return _mtitmid1;
      }
      set
      {
        __isset.mtitmid1 = true;
        this._mtitmid1 = value;
      }
    }

    /// <summary>
    /// The level of slot 1. It is flagged independently of Mtitmid1, so a level can be sent without
    /// an item identifier and the reverse.
    /// </summary>
    [DataMemberAttribute(Index = 11)]
    public long Mtlvl1
    {
      get
      {
        return _mtlvl1;
      }
      set
      {
        __isset.mtlvl1 = true;
        this._mtlvl1 = value;
      }
    }

    [DataMemberAttribute(Index = 12)]
    public string Mtitmid2
    {
      get
      {
        return _mtitmid2;
      }
      set
      {
        __isset.mtitmid2 = true;
        this._mtitmid2 = value;
      }
    }

    [DataMemberAttribute(Index = 13)]
    public long Mtlvl2
    {
      get
      {
        return _mtlvl2;
      }
      set
      {
        __isset.mtlvl2 = true;
        this._mtlvl2 = value;
      }
    }

    [DataMemberAttribute(Index = 14)]
    public string Mtitmid3
    {
      get
      {
        return _mtitmid3;
      }
      set
      {
        __isset.mtitmid3 = true;
        this._mtitmid3 = value;
      }
    }

    [DataMemberAttribute(Index = 15)]
    public long Mtlvl3
    {
      get
      {
        return _mtlvl3;
      }
      set
      {
        __isset.mtlvl3 = true;
        this._mtlvl3 = value;
      }
    }

    [DataMemberAttribute(Index = 16)]
    public string Mtitmid4
    {
      get
      {
        return _mtitmid4;
      }
      set
      {
        __isset.mtitmid4 = true;
        this._mtitmid4 = value;
      }
    }

    [DataMemberAttribute(Index = 17)]
    public long Mtlvl4
    {
      get
      {
        return _mtlvl4;
      }
      set
      {
        __isset.mtlvl4 = true;
        this._mtlvl4 = value;
      }
    }

    [DataMemberAttribute(Index = 18)]
    public string Mtitmid5
    {
      get
      {
        return _mtitmid5;
      }
      set
      {
        __isset.mtitmid5 = true;
        this._mtitmid5 = value;
      }
    }

    [DataMemberAttribute(Index = 19)]
    public long Mtlvl5
    {
      get
      {
        return _mtlvl5;
      }
      set
      {
        __isset.mtlvl5 = true;
        this._mtlvl5 = value;
      }
    }

    [DataMemberAttribute(Index = 20)]
    public string Mtitmid6
    {
      get
      {
        return _mtitmid6;
      }
      set
      {
        __isset.mtitmid6 = true;
        this._mtitmid6 = value;
      }
    }

    [DataMemberAttribute(Index = 21)]
    public long Mtlvl6
    {
      get
      {
        return _mtlvl6;
      }
      set
      {
        __isset.mtlvl6 = true;
        this._mtlvl6 = value;
      }
    }


    /// <summary>
    /// Public and mutable, so a caller can suppress or expose any stored field by flipping its
    /// flag.
    /// </summary>
    public Isset __isset = new Isset();

    /// <summary>
    /// Loops over field headers until Stop. Each known ID is accepted only with its declared type,
    /// String or I64; otherwise the field is skipped. Unknown IDs are also skipped. Properties
    /// missing from the stream keep their earlier values and flags.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // These locals record whether IDs 1 and 2 appeared in this stream. Constructor defaults do
      // not count toward the check.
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
        // The IDs alternate by type from 10 onward: even IDs carry item identifier strings and odd
        // IDs carry I64 levels.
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
          // Quantities require an I64 header. A field 5 sent as I32 is skipped, leaving Initialqty
          // and its flag unchanged.
          case 5:
            if (field.Type == TType.I64) {
              Initialqty = iprot.ReadI64();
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
          case 9:
            if (field.Type == TType.I64) {
              Fortuneresult = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Assigning through the property sets __isset.mtitmid1, so a field read here will be
          // re-emitted by Write.
          case 10:
            if (field.Type == TType.String) {
              Mtitmid1 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I64) {
              Mtlvl1 = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              Mtitmid2 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I64) {
              Mtlvl2 = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              Mtitmid3 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I64) {
              Mtlvl3 = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.String) {
              Mtitmid4 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.I64) {
              Mtlvl4 = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.String) {
              Mtitmid5 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.I64) {
              Mtlvl5 = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.String) {
              Mtitmid6 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.I64) {
              Mtlvl6 = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skipping unknown IDs lets a stream that carries extra fields decode without error.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The check runs after ReadStructEnd, so the whole struct is consumed before the exception
      // propagates. Properties already assigned keep their decoded values.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the category and name unconditionally, then each flagged optional field in ascending
    /// ID order from 3 to 21, and ends with the Stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("XpPotionsFusion");
      oprot.WriteStructBegin(struc);
      // A single TField is reused; its Name, Type and ID are all set again before each
      // WriteFieldBegin, so stale values from the previous field never leak.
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
      // String fields need both the flag and a non-null value; either alone is not enough for the
      // field to be written.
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
      // Long fields have no null state, so the flag alone decides. An untouched Initialqty is
      // omitted, while an explicit 0 is sent.
      if (__isset.initialqty) {
        field.Name = "initialqty";
        field.Type = TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Initialqty);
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
      // Written as I64 to match the type Read accepts for ID 9; a mismatch here would make Read
      // skip the field.
      if (__isset.fortuneresult) {
        field.Name = "fortuneresult";
        field.Type = TType.I64;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Fortuneresult);
        oprot.WriteFieldEnd();
      }
      // Slot pairs are written identifier first, then level. Each half of a pair is included or
      // omitted independently.
      if (Mtitmid1 != null && __isset.mtitmid1) {
        field.Name = "mtitmid1";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mtitmid1);
        oprot.WriteFieldEnd();
      }
      // Level fields follow the long rule: included whenever flagged, whatever their value.
      if (__isset.mtlvl1) {
        field.Name = "mtlvl1";
        field.Type = TType.I64;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mtlvl1);
        oprot.WriteFieldEnd();
      }
      if (Mtitmid2 != null && __isset.mtitmid2) {
        field.Name = "mtitmid2";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mtitmid2);
        oprot.WriteFieldEnd();
      }
      if (__isset.mtlvl2) {
        field.Name = "mtlvl2";
        field.Type = TType.I64;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mtlvl2);
        oprot.WriteFieldEnd();
      }
      if (Mtitmid3 != null && __isset.mtitmid3) {
        field.Name = "mtitmid3";
        field.Type = TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mtitmid3);
        oprot.WriteFieldEnd();
      }
      if (__isset.mtlvl3) {
        field.Name = "mtlvl3";
        field.Type = TType.I64;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mtlvl3);
        oprot.WriteFieldEnd();
      }
      if (Mtitmid4 != null && __isset.mtitmid4) {
        field.Name = "mtitmid4";
        field.Type = TType.String;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mtitmid4);
        oprot.WriteFieldEnd();
      }
      if (__isset.mtlvl4) {
        field.Name = "mtlvl4";
        field.Type = TType.I64;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mtlvl4);
        oprot.WriteFieldEnd();
      }
      if (Mtitmid5 != null && __isset.mtitmid5) {
        field.Name = "mtitmid5";
        field.Type = TType.String;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mtitmid5);
        oprot.WriteFieldEnd();
      }
      if (__isset.mtlvl5) {
        field.Name = "mtlvl5";
        field.Type = TType.I64;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mtlvl5);
        oprot.WriteFieldEnd();
      }
      if (Mtitmid6 != null && __isset.mtitmid6) {
        field.Name = "mtitmid6";
        field.Type = TType.String;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Mtitmid6);
        oprot.WriteFieldEnd();
      }
      if (__isset.mtlvl6) {
        field.Name = "mtlvl6";
        field.Type = TType.I64;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Mtlvl6);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the field loop in Read; without it a reader would keep
      // consuming headers.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a debug string with the same inclusion rules as Write. With only Itmqty = 5 set on a
    /// default-built object, it yields "XpPotionsFusion(, Ec: XpPotions, En: Fusion, Itmqty: 5)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("XpPotionsFusion(");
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
      // Long values are appended whenever flagged, so an explicitly assigned 0 appears as
      // "Initialqty: 0".
      if (__isset.initialqty) {
        __sb.Append(", Initialqty: ");
        __sb.Append(Initialqty);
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
      // String entries need both the flag and a non-null value, matching the corresponding check
      // in Write.
      if (Mtitmid1 != null && __isset.mtitmid1) {
        __sb.Append(", Mtitmid1: ");
        __sb.Append(Mtitmid1);
      }
      if (__isset.mtlvl1) {
        __sb.Append(", Mtlvl1: ");
        __sb.Append(Mtlvl1);
      }
      if (Mtitmid2 != null && __isset.mtitmid2) {
        __sb.Append(", Mtitmid2: ");
        __sb.Append(Mtitmid2);
      }
      if (__isset.mtlvl2) {
        __sb.Append(", Mtlvl2: ");
        __sb.Append(Mtlvl2);
      }
      if (Mtitmid3 != null && __isset.mtitmid3) {
        __sb.Append(", Mtitmid3: ");
        __sb.Append(Mtitmid3);
      }
      if (__isset.mtlvl3) {
        __sb.Append(", Mtlvl3: ");
        __sb.Append(Mtlvl3);
      }
      if (Mtitmid4 != null && __isset.mtitmid4) {
        __sb.Append(", Mtitmid4: ");
        __sb.Append(Mtitmid4);
      }
      if (__isset.mtlvl4) {
        __sb.Append(", Mtlvl4: ");
        __sb.Append(Mtlvl4);
      }
      if (Mtitmid5 != null && __isset.mtitmid5) {
        __sb.Append(", Mtitmid5: ");
        __sb.Append(Mtitmid5);
      }
      if (__isset.mtlvl5) {
        __sb.Append(", Mtlvl5: ");
        __sb.Append(Mtlvl5);
      }
      if (Mtitmid6 != null && __isset.mtitmid6) {
        __sb.Append(", Mtitmid6: ");
        __sb.Append(Mtitmid6);
      }
      if (__isset.mtlvl6) {
        __sb.Append(", Mtlvl6: ");
        __sb.Append(Mtlvl6);
      }
      // The closing parenthesis is appended after all entries, whether or not any optional field
      // was included.
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
