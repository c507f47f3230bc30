/*
 * Holds the values of a Thrift struct named RaidBossReward and converts it to and from a TProtocol
 * stream. Each optional property setter raises a matching flag in __isset. Write and ToString
 * check those flags, plus a null check for strings, to decide which fields to emit. Read assigns
 * through the same setters, so decoded fields end up flagged too. Ec and En have no flags: Write
 * sends them unconditionally, and Read throws if either is missing from the input. Field IDs 1 to
 * 7 must match between Read and Write for a value to survive a round trip.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Analytics.Events {
  /// <summary>
  /// Values live in private backing fields, and only the property setters update __isset. A value
  /// stored straight into a backing field from inside the class would never be emitted by Write.
  /// </summary>
  [Serializable]
  public class RaidBossReward : TAbstractBase, TBase
  {
    private string _iid;
    private string _rbrewardid;
    private string _itmtyp;
    private string _itmid;
    private long _itmqty;

    /// <summary>
    /// One flag per optional field. The struct starts default-initialised, so every flag is false
    /// until its property is assigned. Any assignment sets the flag, including null or zero.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool iid;
      public bool rbrewardid;
      public bool itmtyp;
      public bool itmid;
      public bool itmqty;
    }

    /// <summary>
    /// Fills Ec and En with "RaidBoss" and "Reward", so a caller that only sets optional fields
    /// still produces the two strings Read requires.
    /// </summary>
    public RaidBossReward() {
      Ec = "RaidBoss";
      En = "Reward";

    }

    /// <summary>
    /// Runs the parameterless constructor first, then replaces both defaults with the caller's
    /// strings, which may be null.
    /// </summary>
    public RaidBossReward(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// Ec and En are plain auto-properties with no __isset entry, so Write cannot tell whether they
    /// were assigned and sends them every time.
    /// </summary>
    [DataMember(Index = 1)]
    public string Ec { get; set; }

    [DataMember(Index = 2)]
    public string En { get; set; }

    [DataMember(Index = 3)]
    public string Iid
    {
      get
      {
        return _iid;
      }
      set
      {
        // The flag is raised even when value is null. Write and ToString still skip a null Iid
        // because of their separate null check.
        __isset.iid = true;
        this._iid = value;
      }
    }

    [DataMember(Index = 4)]
    public string Rbrewardid
    {
      get
      {
        return _rbrewardid;
      }
      set
      {
        __isset.rbrewardid = true;
        this._rbrewardid = value;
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
        // A long has no null state, so the flag alone decides emission. After Itmqty = 0, field 7
        // is written with value 0. An instance whose Itmqty was never assigned omits field 7
        // entirely.
        __isset.itmqty = true;
        this._itmqty = value;
      }
    }

    public Isset __isset;

    /// <summary>
    /// Reads fields until the Stop marker, matching each by ID and expected wire type. A known ID
    /// with the wrong type, or an unknown ID, is skipped, so input carrying extra fields still
    /// decodes. Nothing is cleared first, so properties absent from the input keep this instance's
    /// earlier values. A repeated ID overwrites the value read before it.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Local trackers for the two required fields, needed because Ec and En have no __isset
      // flags.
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
              // Assigning through Iid rather than _iid marks the field in __isset, so a decoded
              // value is emitted again by a later Write.
              Iid = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Rbrewardid = iprot.ReadString();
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
      // Checked only after ReadStructEnd, so the whole struct has been consumed even when this
      // throws. Properties decoded before the throw remain assigned.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Emits Ec and En first, then each optional field in ascending ID order, ending with a
    /// field-stop marker. For example, a new instance with only Itmqty = 5 set writes fields 1, 2
    /// and 7.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaidBossReward");
      oprot.WriteStructBegin(struc);
      // A single TField is reused for every field. Name, Type and ID are all reassigned before
      // each WriteFieldBegin, so no value carries over from the previous field.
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
      if (Iid != null && __isset.iid) {
        field.Name = "iid";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Iid);
        oprot.WriteFieldEnd();
      }
      if (Rbrewardid != null && __isset.rbrewardid) {
        field.Name = "rbrewardid";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbrewardid);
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
    /// Lists Ec and En, then exactly the optional fields Write would emit, using the same flag and
    /// null conditions. That keeps the debug text in step with what goes on the wire.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RaidBossReward(");
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      if (Iid != null && __isset.iid) {
        __sb.Append(", Iid: ");
        __sb.Append(Iid);
      }
      if (Rbrewardid != null && __isset.rbrewardid) {
        __sb.Append(", Rbrewardid: ");
        __sb.Append(Rbrewardid);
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
