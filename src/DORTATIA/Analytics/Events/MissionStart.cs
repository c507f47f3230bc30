/*
 * Defines a record with two required strings and twenty-one optional string and long values, and
 * converts it to and from the Thrift wire format. Each optional property setter stores its value
 * and raises a matching flag in the shared Isset struct. Write and ToString check those flags, so
 * only fields that were assigned are emitted. Read walks the incoming fields by numeric ID,
 * assigns them through the same setters so the flags follow, and rejects input that lacks either
 * required field.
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
  /// Every property carries a DataMember index that equals the Thrift field ID used for it in Read
  /// and Write, from 1 for Ec through 23 for Herolevel5; keep the two numbers in step when adding
  /// or moving a field.
  /// </summary>
  [Serializable]
  public class MissionStart : TAbstractBase, TBase {
    /// <summary>
    /// Backing stores for the optional properties; each one pairs with a flag of the same name in
    /// Isset, which only the property setters raise.
    /// </summary>
    private string _parid;
    private string _partp;
    private string _id;
    private string _iid;
    private long _tmid;
    private long _ehc;
    private string _itmid;
    private long _itmqty;
    private string _fid;
    private string _fhid;
    private long _fhlv;
    private string _heroid1;
    private long _herolevel1;
    private string _heroid2;
    private long _herolevel2;
    private string _heroid3;
    private long _herolevel3;
    private string _heroid4;
    private long _herolevel4;
    private string _heroid5;
    private long _herolevel5;

    /// <summary>
    /// Public and mutable, so callers can clear a flag directly; a cleared flag hides the field
    /// from Write and ToString while the backing value stays in place.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Gives the two required fields non-null starting values, so Write on a fresh instance has
    /// something to put in fields 1 and 2.
    /// </summary>
    public MissionStart() {
      this.Ec = "Mission";
      this.En = "Start";
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so the defaults are set and then replaced by
    /// the arguments; passing null leaves Ec or En null.
    /// </summary>
    public MissionStart(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// Ec and En are plain auto-properties with no Isset flag, because Write emits them
    /// unconditionally.
    /// </summary>
    [DataMember(Index = 1)]
    public string Ec { get; set; }

    [DataMember(Index = 2)]
    public string En { get; set; }

    /// <summary>
    /// Assigning this property always raises its flag, even when the value is null; Write and
    /// ToString still skip a null string because they test for null as well as the flag.
    /// </summary>
    [DataMember(Index = 3)]
    public string Parid {
      get {
        return _parid;
      }
      set {
        __isset.parid = true;
        this._parid = value;
      }
    }

    [DataMember(Index = 4)]
    public string Partp {
      get {
        return _partp;
      }
      set {
        __isset.partp = true;
        this._partp = value;
      }
    }

    [DataMember(Index = 5)]
    public string Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    [DataMember(Index = 6)]
    public string Iid {
      get {
        return _iid;
      }
      set {
        __isset.iid = true;
        this._iid = value;
      }
    }

    /// <summary>
    /// For long fields the flag is the only sign of presence: 0 assigned through the setter is
    /// written, while the untouched default of 0 is not.
    /// </summary>
    [DataMember(Index = 7)]
    public long Tmid {
      get {
        return _tmid;
      }
      set {
        __isset.tmid = true;
        this._tmid = value;
      }
    }

    [DataMember(Index = 8)]
    public long Ehc {
      get {
        return _ehc;
      }
      set {
        __isset.ehc = true;
        this._ehc = value;
      }
    }

    [DataMember(Index = 9)]
    public string Itmid {
      get {
        return _itmid;
      }
      set {
        __isset.itmid = true;
        this._itmid = value;
      }
    }

    [DataMember(Index = 10)]
    public long Itmqty {
      get {
        return _itmqty;
      }
      set {
        __isset.itmqty = true;
        this._itmqty = value;
      }
    }

    [DataMember(Index = 11)]
    public string Fid {
      get {
        return _fid;
      }
      set {
        __isset.fid = true;
        this._fid = value;
      }
    }

    [DataMember(Index = 12)]
    public string Fhid {
      get {
        return _fhid;
      }
      set {
        __isset.fhid = true;
        this._fhid = value;
      }
    }

    [DataMember(Index = 13)]
    public long Fhlv {
      get {
        return _fhlv;
      }
      set {
        __isset.fhlv = true;
        this._fhlv = value;
      }
    }

    [DataMember(Index = 14)]
    public string Heroid1 {
      get {
        return _heroid1;
      }
      set {
        __isset.heroid1 = true;
        this._heroid1 = value;
      }
    }

    [DataMember(Index = 15)]
    public long Herolevel1 {
      get {
        return _herolevel1;
      }
      set {
        __isset.herolevel1 = true;
        this._herolevel1 = value;
      }
    }

    [DataMember(Index = 16)]
    public string Heroid2 {
      get {
        return _heroid2;
      }
      set {
        __isset.heroid2 = true;
        this._heroid2 = value;
      }
    }

    [DataMember(Index = 17)]
    public long Herolevel2 {
      get {
        return _herolevel2;
      }
      set {
        __isset.herolevel2 = true;
        this._herolevel2 = value;
      }
    }

    [DataMember(Index = 18)]
    public string Heroid3 {
      get {
        return _heroid3;
      }
      set {
        __isset.heroid3 = true;
        this._heroid3 = value;
      }
    }

    [DataMember(Index = 19)]
    public long Herolevel3 {
      get {
        return _herolevel3;
      }
      set {
        __isset.herolevel3 = true;
        this._herolevel3 = value;
      }
    }

    [DataMember(Index = 20)]
    public string Heroid4 {
      get {
        return _heroid4;
      }
      set {
        __isset.heroid4 = true;
        this._heroid4 = value;
      }
    }

    [DataMember(Index = 21)]
    public long Herolevel4 {
      get {
        return _herolevel4;
      }
      set {
        __isset.herolevel4 = true;
        this._herolevel4 = value;
      }
    }

    [DataMember(Index = 22)]
    public string Heroid5 {
      get {
        return _heroid5;
      }
      set {
        __isset.heroid5 = true;
        this._heroid5 = value;
      }
    }

    [DataMember(Index = 23)]
    public long Herolevel5 {
      get {
        return _herolevel5;
      }
      set {
        __isset.herolevel5 = true;
        this._herolevel5 = value;
      }
    }


    /// <summary>
    /// Reads fields until the Stop marker. For example, a stream holding field 1 as a string, field
    /// 7 as an I64 and field 30 of any type sets Ec and Tmid, raises the tmid flag and discards
    /// field 30. It then throws, because field 2 never arrived. Fields missing from the stream keep
    /// whatever value and flag this instance already had, since nothing is cleared beforehand.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Tracked in locals rather than in Isset, so the values set by the constructor do not count;
      // a stream without fields 1 and 2 is rejected even though Ec and En already hold strings.
      bool isset_ec = false;
      bool isset_en = false;
      TField field;
      iprot.ReadStructBegin();
      // The loop ends only on a Stop field, which Write emits last; field order in the stream does
      // not matter because each ID is dispatched on its own.
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // A repeated ID is simply assigned again, so the last occurrence in the stream wins.
        switch (field.ID)
        {
          case 1:
            // Each case checks the wire type before reading. A field with the expected ID but a
            // different type is skipped whole instead of being misread, and its property and flag
            // stay untouched.
            if (field.Type == TType.String) {
              // Reading a required field also sets its local marker; the later checks depend on
              // this.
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
              // Assigning through the property, not the backing field, is what raises the Isset
              // flag, so a value read here is written again by a later Write.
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
              // I64 fields follow the same pattern: read through the setter, flagged as present
              // even when the value read is 0.
              Tmid = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I64) {
              Ehc = iprot.ReadI64();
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
          case 11:
            if (field.Type == TType.String) {
              Fid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              Fhid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I64) {
              Fhlv = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              Heroid1 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I64) {
              Herolevel1 = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.String) {
              Heroid2 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.I64) {
              Herolevel2 = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.String) {
              Heroid3 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.I64) {
              Herolevel3 = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.String) {
              Heroid4 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.I64) {
              Herolevel4 = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.String) {
              Heroid5 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.I64) {
              Herolevel5 = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 23 are skipped according to their declared type, so data carrying
          // extra fields can still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Every field is closed whether it was read or skipped, keeping the protocol's position
        // aligned for the next ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      // The required-field checks run only after the whole struct is consumed, so the protocol has
      // already passed the struct's end when the exception is thrown.
      iprot.ReadStructEnd();
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits fields 1 and 2 unconditionally, then each optional field in ascending ID order, gated
    /// by its flag and, for strings, by a non-null value. The Stop field at the end is what lets
    /// Read's loop end.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MissionStart");
      oprot.WriteStructBegin(struc);
      // One TField instance is reused for every field, with name, type and ID overwritten before
      // each WriteFieldBegin, so all three must be set together whenever a field is added.
      TField field = new TField();
      field.Name = "ec";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Ec and En have no presence check here; whatever value they hold is passed straight to
      // WriteString.
      oprot.WriteString(Ec);
      oprot.WriteFieldEnd();
      field.Name = "en";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(En);
      oprot.WriteFieldEnd();
      // Both conditions are needed: the flag alone would pass a null string that was assigned
      // explicitly, and a non-null value alone cannot happen without the setter but is checked for
      // consistency with ToString.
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
      // Long fields need only the flag, because a long cannot be null.
      if (__isset.tmid) {
        field.Name = "tmid";
        field.Type = TType.I64;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Tmid);
        oprot.WriteFieldEnd();
      }
      if (__isset.ehc) {
        field.Name = "ehc";
        field.Type = TType.I64;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Ehc);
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
      if (Fid != null && __isset.fid) {
        field.Name = "fid";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Fid);
        oprot.WriteFieldEnd();
      }
      if (Fhid != null && __isset.fhid) {
        field.Name = "fhid";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Fhid);
        oprot.WriteFieldEnd();
      }
      if (__isset.fhlv) {
        field.Name = "fhlv";
        field.Type = TType.I64;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Fhlv);
        oprot.WriteFieldEnd();
      }
      if (Heroid1 != null && __isset.heroid1) {
        field.Name = "heroid1";
        field.Type = TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Heroid1);
        oprot.WriteFieldEnd();
      }
      if (__isset.herolevel1) {
        field.Name = "herolevel1";
        field.Type = TType.I64;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Herolevel1);
        oprot.WriteFieldEnd();
      }
      if (Heroid2 != null && __isset.heroid2) {
        field.Name = "heroid2";
        field.Type = TType.String;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Heroid2);
        oprot.WriteFieldEnd();
      }
      if (__isset.herolevel2) {
        field.Name = "herolevel2";
        field.Type = TType.I64;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Herolevel2);
        oprot.WriteFieldEnd();
      }
      if (Heroid3 != null && __isset.heroid3) {
        field.Name = "heroid3";
        field.Type = TType.String;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Heroid3);
        oprot.WriteFieldEnd();
      }
      if (__isset.herolevel3) {
        field.Name = "herolevel3";
        field.Type = TType.I64;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Herolevel3);
        oprot.WriteFieldEnd();
      }
      if (Heroid4 != null && __isset.heroid4) {
        field.Name = "heroid4";
        field.Type = TType.String;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Heroid4);
        oprot.WriteFieldEnd();
      }
      if (__isset.herolevel4) {
        field.Name = "herolevel4";
        field.Type = TType.I64;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Herolevel4);
        oprot.WriteFieldEnd();
      }
      if (Heroid5 != null && __isset.heroid5) {
        field.Name = "heroid5";
        field.Type = TType.String;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Heroid5);
        oprot.WriteFieldEnd();
      }
      if (__isset.herolevel5) {
        field.Name = "herolevel5";
        field.Type = TType.I64;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Herolevel5);
        oprot.WriteFieldEnd();
      }
      // Marks the end of the field list; Read stops at this marker and never reads past it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a single-line text form that follows the same presence rules as Write, so it shows
    /// exactly the optional fields Write would emit. For example, with only Tmid set to 5 the
    /// result is "MissionStart(, Ec: Mission, En: Start, Tmid: 5)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MissionStart(");
      // Every entry, including the first, is prefixed with a comma and space, which is why the
      // text has a separator right after the opening parenthesis.
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      // Mirrors the null and flag test in Write, so a string assigned as null is left out here
      // too.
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
      // A long appears whenever its flag is set, including a value of 0 that was assigned
      // explicitly.
      if (__isset.tmid) {
        __sb.Append(", Tmid: ");
        __sb.Append(Tmid);
      }
      if (__isset.ehc) {
        __sb.Append(", Ehc: ");
        __sb.Append(Ehc);
      }
      if (Itmid != null && __isset.itmid) {
        __sb.Append(", Itmid: ");
        __sb.Append(Itmid);
      }
      if (__isset.itmqty) {
        __sb.Append(", Itmqty: ");
        __sb.Append(Itmqty);
      }
      if (Fid != null && __isset.fid) {
        __sb.Append(", Fid: ");
        __sb.Append(Fid);
      }
      if (Fhid != null && __isset.fhid) {
        __sb.Append(", Fhid: ");
        __sb.Append(Fhid);
      }
      if (__isset.fhlv) {
        __sb.Append(", Fhlv: ");
        __sb.Append(Fhlv);
      }
      if (Heroid1 != null && __isset.heroid1) {
        __sb.Append(", Heroid1: ");
        __sb.Append(Heroid1);
      }
      if (__isset.herolevel1) {
        __sb.Append(", Herolevel1: ");
        __sb.Append(Herolevel1);
      }
      if (Heroid2 != null && __isset.heroid2) {
        __sb.Append(", Heroid2: ");
        __sb.Append(Heroid2);
      }
      if (__isset.herolevel2) {
        __sb.Append(", Herolevel2: ");
        __sb.Append(Herolevel2);
      }
      if (Heroid3 != null && __isset.heroid3) {
        __sb.Append(", Heroid3: ");
        __sb.Append(Heroid3);
      }
      if (__isset.herolevel3) {
        __sb.Append(", Herolevel3: ");
        __sb.Append(Herolevel3);
      }
      if (Heroid4 != null && __isset.heroid4) {
        __sb.Append(", Heroid4: ");
        __sb.Append(Heroid4);
      }
      if (__isset.herolevel4) {
        __sb.Append(", Herolevel4: ");
        __sb.Append(Herolevel4);
      }
      if (Heroid5 != null && __isset.heroid5) {
        __sb.Append(", Heroid5: ");
        __sb.Append(Heroid5);
      }
      if (__isset.herolevel5) {
        __sb.Append(", Herolevel5: ");
        __sb.Append(Herolevel5);
      }
      // Closes the text with a parenthesis; the builder is then turned into a string and returned.
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// A value type held by value in the __isset field, so copying a MissionStart copies its flags
    /// along with it. All flags start false, and only the setters or direct writes to __isset
    /// change them.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool parid;
      public bool partp;
      public bool id;
      public bool iid;
      public bool tmid;
      public bool ehc;
      public bool itmid;
      public bool itmqty;
      public bool fid;
      public bool fhid;
      public bool fhlv;
      public bool heroid1;
      public bool herolevel1;
      public bool heroid2;
      public bool herolevel2;
      public bool heroid3;
      public bool herolevel3;
      public bool heroid4;
      public bool herolevel4;
      public bool heroid5;
      public bool herolevel5;
    }
  }
}
