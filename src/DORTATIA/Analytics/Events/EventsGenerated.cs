/*
 * Defines two analytics event records, one for a raid-boss list view and one for a raid-boss
 * rally, that serialize themselves through an Apache Thrift protocol. Each record carries two
 * required strings, Ec and En, which the default constructors fill in, plus optional fields whose
 * property setters raise a matching flag in a public Isset struct. Write always emits Ec and En,
 * and emits an optional field only when its flag is raised (and, for strings, when the value is
 * also non-null); ToString uses the same tests. Read walks the fields by numeric ID until a Stop
 * marker, skips anything it does not expect, and throws if field 1 or 2 never arrived.
 */
namespace DORTATIA.Analytics.Events
{
  using System;
  using System.Text;
  using System.Linq;

  using Thrift;
  using Thrift.Collections;
  using Thrift.Protocol;
  using Thrift.Transport;

  /// <summary>
  /// Event record with one identifier string and twelve optional string slots, mapped in
  /// declaration order to Thrift field IDs 3 (Rbactid) and 4 through 15 (Rbl1 to Rbl12).
  /// </summary>
  [Serializable]
    public class RaidBossListView : TAbstractBase, TBase
  {
    /// <summary>
    /// Backing fields start as null and are only assigned through the properties below, so every
    /// assignment also raises the matching Isset flag that Write and ToString check.
    /// </summary>
    private string _rbactid;
    private string _rbl1;
    private string _rbl2;
    private string _rbl3;
    private string _rbl4;
    private string _rbl5;
    private string _rbl6;
    private string _rbl7;
    private string _rbl8;
    private string _rbl9;
    private string _rbl10;
    private string _rbl11;
    private string _rbl12;

    /// <summary>
    /// These defaults give a new event the values "RaidBoss" and "ListView", so Write has values
    /// for its two unconditional fields without any further setup.
    /// </summary>
    public RaidBossListView(){
			Ec = "RaidBoss";
			En = "ListView";
		}

		/// <summary>
		/// Chains to the default constructor first, so the defaults are assigned and then
		/// overwritten by the arguments; passing null here replaces a default with null.
		/// </summary>
		public RaidBossListView(string ec, string en) : this() {
			Ec = ec;
			En = en;
		}


		/// <summary>
		/// Ec and En are plain auto-properties with no Isset flag: Read tracks them with local
		/// booleans, and Write and ToString include them unconditionally.
		/// </summary>
		[DataMember(Index = 1)]
		public string Ec { get; set; }
		[DataMember(Index = 2)]
		public string En { get; set; }
    /// <summary>
    /// The setter raises the flag even when the value assigned is null. Write and ToString still
    /// leave such a field out because they also test for null, but the flag stays raised. Rbl1
    /// through Rbl12 follow the same pattern.
    /// </summary>
    [DataMember(Index = 3)]
    public string Rbactid
    {
      get
      {
        return _rbactid;
      }
      set
      {
        __isset.rbactid = true;
        this._rbactid = value;
      }
    }

    [DataMember(Index = 4)]
    public string Rbl1
    {
      get
      {
        return _rbl1;
      }
      set
      {
        __isset.rbl1 = true;
        this._rbl1 = value;
      }
    }

    [DataMember(Index = 5)]
    public string Rbl2
    {
      get
      {
        return _rbl2;
      }
      set
      {
        __isset.rbl2 = true;
        this._rbl2 = value;
      }
    }

    [DataMember(Index = 6)]
    public string Rbl3
    {
      get
      {
        return _rbl3;
      }
      set
      {
        __isset.rbl3 = true;
        this._rbl3 = value;
      }
    }

    [DataMember(Index = 7)]
    public string Rbl4
    {
      get
      {
        return _rbl4;
      }
      set
      {
        __isset.rbl4 = true;
        this._rbl4 = value;
      }
    }

    [DataMember(Index = 8)]
    public string Rbl5
    {
      get
      {
        return _rbl5;
      }
      set
      {
        __isset.rbl5 = true;
        this._rbl5 = value;
      }
    }

    [DataMember(Index = 9)]
    public string Rbl6
    {
      get
      {
        return _rbl6;
      }
      set
      {
        __isset.rbl6 = true;
        this._rbl6 = value;
      }
    }

    [DataMember(Index = 10)]
    public string Rbl7
    {
      get
      {
        return _rbl7;
      }
      set
      {
        __isset.rbl7 = true;
        this._rbl7 = value;
      }
    }

    [DataMember(Index = 11)]
    public string Rbl8
    {
      get
      {
        return _rbl8;
      }
      set
      {
        __isset.rbl8 = true;
        this._rbl8 = value;
      }
    }

    [DataMember(Index = 12)]
    public string Rbl9
    {
      get
      {
        return _rbl9;
      }
      set
      {
        __isset.rbl9 = true;
        this._rbl9 = value;
      }
    }

    [DataMember(Index = 13)]
    public string Rbl10
    {
      get
      {
        return _rbl10;
      }
      set
      {
        __isset.rbl10 = true;
        this._rbl10 = value;
      }
    }

    [DataMember(Index = 14)]
    public string Rbl11
    {
      get
      {
        return _rbl11;
      }
      set
      {
        __isset.rbl11 = true;
        this._rbl11 = value;
      }
    }

    [DataMember(Index = 15)]
    public string Rbl12
    {
      get
      {
        return _rbl12;
      }
      set
      {
        __isset.rbl12 = true;
        this._rbl12 = value;
      }
    }


    /// <summary>
    /// One flag per optional field. Property setters raise these flags, including the setter calls
    /// that Read makes, and nothing in this class lowers them. To drop a field from the output
    /// after it has been assigned, a caller must clear its flag on __isset directly.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool rbactid;
      public bool rbl1;
      public bool rbl2;
      public bool rbl3;
      public bool rbl4;
      public bool rbl5;
      public bool rbl6;
      public bool rbl7;
      public bool rbl8;
      public bool rbl9;
      public bool rbl10;
      public bool rbl11;
      public bool rbl12;
    }

    /// <summary>
    /// The struct's default value has every flag false, so a freshly constructed instance writes
    /// only Ec and En.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// Fills this instance from iprot one field at a time. A field that is absent from the input
    /// leaves its existing value and flag untouched, so an instance reused across several reads can
    /// carry values over from an earlier message.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Only the two required fields get local flags; the optional fields are recorded through
      // their property setters instead.
      bool isset_ec = false;
      bool isset_en = false;

      iprot.ReadStructBegin();
      while (true)
      {
        // Each iteration reads one field header. A Stop type ends the struct, so the loop depends
        // on the sender finishing the struct with a Stop field.
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // Dispatch uses only the numeric ID, never the field name in the header. If an ID repeats
        // in the input, the later value overwrites the earlier one.
        switch (field.ID)
        {
          case 1:
            // The wire type must match as well as the ID. A field 1 of another type is skipped,
            // which leaves isset_ec false and makes Read throw at the end.
            if (field.Type == TType.String) {
              Ec = iprot.ReadString();
              isset_ec = true;
            } else { 
              // Skip consumes a value of whatever type the header announced, which keeps the
              // stream aligned on the next field header.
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
              // Assigning through the property rather than the backing field is what raises
              // __isset.rbactid, so any optional field read here is written back out by a later
              // Write.
              Rbactid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Rbl1 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              Rbl2 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              Rbl3 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              Rbl4 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              Rbl5 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              Rbl6 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              Rbl7 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              Rbl8 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              Rbl9 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String) {
              Rbl10 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              Rbl11 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.String) {
              Rbl12 = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 15 are skipped rather than rejected, so extra fields in the input do
          // not make the read fail.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every field, skipped ones included, so each ReadFieldBegin is paired with a
        // ReadFieldEnd.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The required-field checks run only after the whole struct has been consumed. For example,
      // input holding only field 3 sets Rbactid and then throws INVALID_DATA here because Ec never
      // arrived.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the struct "RaidBossListView": Ec as field 1 and En as field 2 every time, then each
    /// optional string in ascending ID order when it is flagged and non-null, then a Stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaidBossListView");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field. Name, type and ID are reassigned before each
      // WriteFieldBegin, so any new block must set all three or it will inherit the previous
      // field's values.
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
      // The null test matters because assigning null through the setter still raises the flag;
      // without the test, such a field would reach WriteString with a null value.
      if (Rbactid != null && __isset.rbactid) {
        field.Name = "rbactid";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbactid);
        oprot.WriteFieldEnd();
      }
      if (Rbl1 != null && __isset.rbl1) {
        field.Name = "rbl1";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbl1);
        oprot.WriteFieldEnd();
      }
      if (Rbl2 != null && __isset.rbl2) {
        field.Name = "rbl2";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbl2);
        oprot.WriteFieldEnd();
      }
      if (Rbl3 != null && __isset.rbl3) {
        field.Name = "rbl3";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbl3);
        oprot.WriteFieldEnd();
      }
      if (Rbl4 != null && __isset.rbl4) {
        field.Name = "rbl4";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbl4);
        oprot.WriteFieldEnd();
      }
      if (Rbl5 != null && __isset.rbl5) {
        field.Name = "rbl5";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbl5);
        oprot.WriteFieldEnd();
      }
      if (Rbl6 != null && __isset.rbl6) {
        field.Name = "rbl6";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbl6);
        oprot.WriteFieldEnd();
      }
      if (Rbl7 != null && __isset.rbl7) {
        field.Name = "rbl7";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbl7);
        oprot.WriteFieldEnd();
      }
      if (Rbl8 != null && __isset.rbl8) {
        field.Name = "rbl8";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbl8);
        oprot.WriteFieldEnd();
      }
      if (Rbl9 != null && __isset.rbl9) {
        field.Name = "rbl9";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbl9);
        oprot.WriteFieldEnd();
      }
      if (Rbl10 != null && __isset.rbl10) {
        field.Name = "rbl10";
        field.Type = TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbl10);
        oprot.WriteFieldEnd();
      }
      if (Rbl11 != null && __isset.rbl11) {
        field.Name = "rbl11";
        field.Type = TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbl11);
        oprot.WriteFieldEnd();
      }
      if (Rbl12 != null && __isset.rbl12) {
        field.Name = "rbl12";
        field.Type = TType.String;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbl12);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the field loop in Read on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line text form that lists Ec and En and then only those optional fields Write
    /// would emit, using the same flag and null tests in the same order.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RaidBossListView(");
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      if (Rbactid != null && __isset.rbactid) {
        __sb.Append(", Rbactid: ");
        __sb.Append(Rbactid);
      }
      if (Rbl1 != null && __isset.rbl1) {
        __sb.Append(", Rbl1: ");
        __sb.Append(Rbl1);
      }
      if (Rbl2 != null && __isset.rbl2) {
        __sb.Append(", Rbl2: ");
        __sb.Append(Rbl2);
      }
      if (Rbl3 != null && __isset.rbl3) {
        __sb.Append(", Rbl3: ");
        __sb.Append(Rbl3);
      }
      if (Rbl4 != null && __isset.rbl4) {
        __sb.Append(", Rbl4: ");
        __sb.Append(Rbl4);
      }
      if (Rbl5 != null && __isset.rbl5) {
        __sb.Append(", Rbl5: ");
        __sb.Append(Rbl5);
      }
      if (Rbl6 != null && __isset.rbl6) {
        __sb.Append(", Rbl6: ");
        __sb.Append(Rbl6);
      }
      if (Rbl7 != null && __isset.rbl7) {
        __sb.Append(", Rbl7: ");
        __sb.Append(Rbl7);
      }
      if (Rbl8 != null && __isset.rbl8) {
        __sb.Append(", Rbl8: ");
        __sb.Append(Rbl8);
      }
      if (Rbl9 != null && __isset.rbl9) {
        __sb.Append(", Rbl9: ");
        __sb.Append(Rbl9);
      }
      if (Rbl10 != null && __isset.rbl10) {
        __sb.Append(", Rbl10: ");
        __sb.Append(Rbl10);
      }
      if (Rbl11 != null && __isset.rbl11) {
        __sb.Append(", Rbl11: ");
        __sb.Append(Rbl11);
      }
      if (Rbl12 != null && __isset.rbl12) {
        __sb.Append(", Rbl12: ");
        __sb.Append(Rbl12);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }


  /// <summary>
  /// Rally event record that mixes strings and 64-bit integers, carried as Thrift field IDs 3
  /// through 11. Its Read, Write and ToString follow the same flag rules as the list-view record.
  /// </summary>
  [Serializable]
    public class RaidBossRally : TAbstractBase, TBase
  {
    private string _id;
    private string _iid;
    private string _bossid;
    /// <summary>
    /// The long fields default to 0, and 0 can also be a real value, so only the Isset flag tells
    /// whether one of them was assigned.
    /// </summary>
    private long _bosslevel;
    private string _details;
    private string _reason;
    private string _autorally;
    private long _rallygamers;
    private long _guildmembers;

    /// <summary>
    /// The default values here are "RaidBoss" and "Rally".
    /// </summary>
    public RaidBossRally(){
			Ec = "RaidBoss";
			En = "Rally";
		}

		/// <summary>
		/// As in the other record, the defaults are assigned first and then replaced by the
		/// arguments.
		/// </summary>
		public RaidBossRally(string ec, string en) : this() {
			Ec = ec;
			En = en;
		}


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
    public string Bossid
    {
      get
      {
        return _bossid;
      }
      set
      {
        __isset.bossid = true;
        this._bossid = value;
      }
    }

    /// <summary>
    /// A long cannot be null, so raising this flag is the only condition for Write to emit the
    /// field. Assigning 0 explicitly writes a 0; never assigning writes nothing. Rallygamers and
    /// Guildmembers behave the same way.
    /// </summary>
    [DataMember(Index = 6)]
    public long Bosslevel
    {
      get
      {
        return _bosslevel;
      }
      set
      {
        __isset.bosslevel = true;
        this._bosslevel = value;
      }
    }

    [DataMember(Index = 7)]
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

    [DataMember(Index = 8)]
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

    [DataMember(Index = 9)]
    public string Autorally
    {
      get
      {
        return _autorally;
      }
      set
      {
        __isset.autorally = true;
        this._autorally = value;
      }
    }

    [DataMember(Index = 10)]
    public long Rallygamers
    {
      get
      {
        return _rallygamers;
      }
      set
      {
        __isset.rallygamers = true;
        this._rallygamers = value;
      }
    }

    [DataMember(Index = 11)]
    public long Guildmembers
    {
      get
      {
        return _guildmembers;
      }
      set
      {
        __isset.guildmembers = true;
        this._guildmembers = value;
      }
    }


    /// <summary>
    /// The flags for the three long fields are the whole output condition, while each string flag
    /// is combined with a null test.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool id;
      public bool iid;
      public bool bossid;
      public bool bosslevel;
      public bool details;
      public bool reason;
      public bool autorally;
      public bool rallygamers;
      public bool guildmembers;
    }

    public Isset __isset;
    /// <summary>
    /// Same read loop as the list-view record, except that IDs 6, 10 and 11 expect I64. A bosslevel
    /// sent with a string type, for example, is skipped and leaves Bosslevel and its flag as they
    /// were.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_ec = false;
      bool isset_en = false;

      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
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
              Bossid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // ReadI64 is reached only after the type check; going through the property raises
            // __isset.bosslevel, so a value read here will be written back out.
            if (field.Type == TType.I64) {
              Bosslevel = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              Details = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              Reason = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              Autorally = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I64) {
              Rallygamers = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I64) {
              Guildmembers = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped here too, so input with fields beyond 11 still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // As in the other record, a missing or mistyped field 1 or 2 only surfaces here, after the
      // struct end has been read.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the struct "RaidBossRally" with Ec and En first, then the optional fields in
    /// ascending ID order, then a Stop marker.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaidBossRally");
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
      if (Bossid != null && __isset.bossid) {
        field.Name = "bossid";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Bossid);
        oprot.WriteFieldEnd();
      }
      // There is no null test for the long fields, only the flag. For example, setting Bosslevel =
      // 0 writes field 6 with the value 0.
      if (__isset.bosslevel) {
        field.Name = "bosslevel";
        field.Type = TType.I64;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Bosslevel);
        oprot.WriteFieldEnd();
      }
      if (Details != null && __isset.details) {
        field.Name = "details";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Details);
        oprot.WriteFieldEnd();
      }
      if (Reason != null && __isset.reason) {
        field.Name = "reason";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Reason);
        oprot.WriteFieldEnd();
      }
      if (Autorally != null && __isset.autorally) {
        field.Name = "autorally";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Autorally);
        oprot.WriteFieldEnd();
      }
      // Same rule as Bosslevel: the flag alone decides, whatever the value.
      if (__isset.rallygamers) {
        field.Name = "rallygamers";
        field.Type = TType.I64;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Rallygamers);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildmembers) {
        field.Name = "guildmembers";
        field.Type = TType.I64;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Guildmembers);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the receiving Read loop; the struct end follows it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists the fields in the same order and under the same conditions as Write.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RaidBossRally(");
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
      if (Bossid != null && __isset.bossid) {
        __sb.Append(", Bossid: ");
        __sb.Append(Bossid);
      }
      // StringBuilder.Append(long) writes the decimal form, so Bosslevel 25 appears as ",
      // Bosslevel: 25".
      if (__isset.bosslevel) {
        __sb.Append(", Bosslevel: ");
        __sb.Append(Bosslevel);
      }
      if (Details != null && __isset.details) {
        __sb.Append(", Details: ");
        __sb.Append(Details);
      }
      if (Reason != null && __isset.reason) {
        __sb.Append(", Reason: ");
        __sb.Append(Reason);
      }
      if (Autorally != null && __isset.autorally) {
        __sb.Append(", Autorally: ");
        __sb.Append(Autorally);
      }
      if (__isset.rallygamers) {
        __sb.Append(", Rallygamers: ");
        __sb.Append(Rallygamers);
      }
      if (__isset.guildmembers) {
        __sb.Append(", Guildmembers: ");
        __sb.Append(Guildmembers);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
