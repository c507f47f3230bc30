/*
 * Holds one analytics event record about a guild's member count change and converts it to and from
 * the Thrift wire format. Two string fields, Ec and En, are required and always written, while the
 * other nine are optional and each optional property setter records in __isset that a value was
 * assigned. Write and ToString consult those flags, so only assigned optional fields go out. Read
 * fills properties through the same setters, marking each optional field it finds, and throws if
 * either required field is absent from the input.
 */
namespace DORTATIA.Analytics.Events { 
  [global::System.Serializable]
  public class GuildMemberCountChange : global::Thrift.Protocol.TAbstractBase, global::Thrift.Protocol.TBase
  {
    /// <summary>
    /// Fills both required fields with fixed defaults so a freshly built instance carries them when
    /// written; all optional flags start false.
    /// </summary>
    public GuildMemberCountChange()
    {
      this.Ec = "Guild";
      this.En = "MemberCountChange";
    }

    /// <summary>
    /// Runs the default constructor first, then overwrites both required fields with the caller's
    /// values, so passing null replaces the defaults with null.
    /// </summary>
    public GuildMemberCountChange(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// One flag per optional field, all false by default; a flag turns true whenever the matching
    /// setter runs, even with null or an unchanged value, and nothing in this class turns it back
    /// to false.
    /// </summary>
    [global::System.Serializable]
    public struct Isset {
      public bool guildleader;
      public bool guildmembers;
      public bool guildmembersmax;
      public bool guildcreatedts;
      public bool guildtag;
      public bool guildlocation;
      public bool guildjointype;
      public bool initialqty;
      public bool finalqty;
    }

    /// <summary>
    /// The DataMember indexes 1 through 11 match the Thrift field IDs used by Read and Write. Ec
    /// and En have no presence flag; Read tracks them in locals instead.
    /// </summary>
    [DataMember(Index = 1)]
    public string Ec { get; set; }

    [DataMember(Index = 2)]
    public string En { get; set; }

    private string _guildleader;
    [DataMember(Index = 3)]
    public string Guildleader
    {
      get
      {
        return _guildleader;
      }
      set
      {
        // The flag is set regardless of the value, so assigning null still marks the field; Write
        // and ToString then drop it through their own null check.
        __isset.guildleader = true;
        this._guildleader = value;
      }
    }

    /// <summary>
    /// Numeric fields have no null to test, so the flag alone decides output: setting Guildmembers
    /// to 0 writes field 4 with value 0, while never setting it omits field 4 and a reader sees 0
    /// with the flag false.
    /// </summary>
    private long _guildmembers;
    [DataMember(Index = 4)]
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

    private long _guildmembersmax;
    [DataMember(Index = 5)]
    public long Guildmembersmax
    {
      get
      {
        return _guildmembersmax;
      }
      set
      {
        __isset.guildmembersmax = true;
        this._guildmembersmax = value;
      }
    }

    private long _guildcreatedts;
    [DataMember(Index = 6)]
    public long Guildcreatedts
    {
      get
      {
        return _guildcreatedts;
      }
      set
      {
        __isset.guildcreatedts = true;
        this._guildcreatedts = value;
      }
    }

    private string _guildtag;
    [DataMember(Index = 7)]
    public string Guildtag
    {
      get
      {
        return _guildtag;
      }
      set
      {
        __isset.guildtag = true;
        this._guildtag = value;
      }
    }

    private string _guildlocation;
    [DataMember(Index = 8)]
    public string Guildlocation
    {
      get
      {
        return _guildlocation;
      }
      set
      {
        __isset.guildlocation = true;
        this._guildlocation = value;
      }
    }

    private string _guildjointype;
    [DataMember(Index = 9)]
    public string Guildjointype
    {
      get
      {
        return _guildjointype;
      }
      set
      {
        __isset.guildjointype = true;
        this._guildjointype = value;
      }
    }

    private long _initialqty;
    [DataMember(Index = 10)]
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

    private long _finalqty;
    [DataMember(Index = 11)]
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


    /// <summary>
    /// Public and a value type, so callers can read or assign the flags directly; assigning a new
    /// Isset changes what Write emits without touching the stored values.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Reads fields in whatever order the stream presents them until a Stop marker, matching them
    /// by field ID rather than position. Properties are assigned through their setters, so each
    /// optional field found also raises its __isset flag.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot)
    {
      // Ec and En have no __isset entry, so these locals record whether each required field
      // appeared in this stream.
      bool isset_Ec = false;
      bool isset_En = false;
      iprot.ReadStructBegin();
      while (true)
      {
        global::Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == global::Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field whose ID is known but whose wire type differs is skipped, not converted; for
            // example field 4 sent as a string leaves Guildmembers and its flag untouched.
            if (field.Type == global::Thrift.Protocol.TType.String) {
              Ec = iprot.ReadString();
              isset_Ec = true;
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == global::Thrift.Protocol.TType.String) {
              En = iprot.ReadString();
              isset_En = true;
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == global::Thrift.Protocol.TType.String) {
              Guildleader = iprot.ReadString();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == global::Thrift.Protocol.TType.I64) {
              Guildmembers = iprot.ReadI64();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == global::Thrift.Protocol.TType.I64) {
              Guildmembersmax = iprot.ReadI64();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == global::Thrift.Protocol.TType.I64) {
              Guildcreatedts = iprot.ReadI64();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == global::Thrift.Protocol.TType.String) {
              Guildtag = iprot.ReadString();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == global::Thrift.Protocol.TType.String) {
              Guildlocation = iprot.ReadString();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == global::Thrift.Protocol.TType.String) {
              Guildjointype = iprot.ReadString();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == global::Thrift.Protocol.TType.I64) {
              Initialqty = iprot.ReadI64();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == global::Thrift.Protocol.TType.I64) {
              Finalqty = iprot.ReadI64();
            } else { 
              global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped so streams carrying field IDs other than 1 through 11 still
          // parse.
          default: 
            global::Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Checked only after ReadStructEnd, so every other field is already assigned when the
      // exception for a missing Ec or En is thrown; a required field skipped for a wrong type
      // counts as missing.
      if (!isset_Ec)
        throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_En)
        throw new global::Thrift.Protocol.TProtocolException(global::Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits fields in ascending ID order: the two required strings unconditionally, then each
    /// optional field only when its flag is set, ending with the Stop marker that Read's loop waits
    /// for.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      global::Thrift.Protocol.TStruct struc = new global::Thrift.Protocol.TStruct("GuildMemberCountChange");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field; each block sets Name, Type and ID before
      // WriteFieldBegin, so any new block must set all three.
      global::Thrift.Protocol.TField field = new global::Thrift.Protocol.TField();
      field.Name = "ec";
      field.Type = global::Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Ec);
      oprot.WriteFieldEnd();
      field.Name = "en";
      field.Type = global::Thrift.Protocol.TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(En);
      oprot.WriteFieldEnd();
      // String fields need both checks: a setter call with null raises the flag, and this test
      // keeps that null off the wire.
      if (Guildleader != null && __isset.guildleader) {
        field.Name = "guildleader";
        field.Type = global::Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guildleader);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildmembers) {
        field.Name = "guildmembers";
        field.Type = global::Thrift.Protocol.TType.I64;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Guildmembers);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildmembersmax) {
        field.Name = "guildmembersmax";
        field.Type = global::Thrift.Protocol.TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Guildmembersmax);
        oprot.WriteFieldEnd();
      }
      if (__isset.guildcreatedts) {
        field.Name = "guildcreatedts";
        field.Type = global::Thrift.Protocol.TType.I64;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Guildcreatedts);
        oprot.WriteFieldEnd();
      }
      if (Guildtag != null && __isset.guildtag) {
        field.Name = "guildtag";
        field.Type = global::Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guildtag);
        oprot.WriteFieldEnd();
      }
      if (Guildlocation != null && __isset.guildlocation) {
        field.Name = "guildlocation";
        field.Type = global::Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guildlocation);
        oprot.WriteFieldEnd();
      }
      if (Guildjointype != null && __isset.guildjointype) {
        field.Name = "guildjointype";
        field.Type = global::Thrift.Protocol.TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Guildjointype);
        oprot.WriteFieldEnd();
      }
      if (__isset.initialqty) {
        field.Name = "initialqty";
        field.Type = global::Thrift.Protocol.TType.I64;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Initialqty);
        oprot.WriteFieldEnd();
      }
      if (__isset.finalqty) {
        field.Name = "finalqty";
        field.Type = global::Thrift.Protocol.TType.I64;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Finalqty);
        oprot.WriteFieldEnd();
      }
      // Read loops until it sees TType.Stop, so this marker is what tells a reader the struct has
      // ended.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a readable summary with the same presence rules as Write, so the text lists exactly
    /// the optional fields Write would emit, after Ec and En which are always appended.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GuildMemberCountChange(");
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      if (Guildleader != null && __isset.guildleader) {
        __sb.Append(", Guildleader: ");
        __sb.Append(Guildleader);
      }
      if (__isset.guildmembers) {
        __sb.Append(", Guildmembers: ");
        __sb.Append(Guildmembers);
      }
      if (__isset.guildmembersmax) {
        __sb.Append(", Guildmembersmax: ");
        __sb.Append(Guildmembersmax);
      }
      if (__isset.guildcreatedts) {
        __sb.Append(", Guildcreatedts: ");
        __sb.Append(Guildcreatedts);
      }
      if (Guildtag != null && __isset.guildtag) {
        __sb.Append(", Guildtag: ");
        __sb.Append(Guildtag);
      }
      if (Guildlocation != null && __isset.guildlocation) {
        __sb.Append(", Guildlocation: ");
        __sb.Append(Guildlocation);
      }
      if (Guildjointype != null && __isset.guildjointype) {
        __sb.Append(", Guildjointype: ");
        __sb.Append(Guildjointype);
      }
      if (__isset.initialqty) {
        __sb.Append(", Initialqty: ");
        __sb.Append(Initialqty);
      }
      if (__isset.finalqty) {
        __sb.Append(", Finalqty: ");
        __sb.Append(Finalqty);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
