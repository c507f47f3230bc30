/*
 * Holds one raid boss dismiss analytics event and converts it to and from the Thrift wire format
 * through a TProtocol. Ec and En are required and default to "RaidBoss" and "Dismiss". Each of the
 * seven optional fields, IDs 3 to 9, raises a flag in the public __isset struct when its setter
 * runs. Read decodes fields by ID through those setters and, once the struct ends, throws if field
 * 1 or 2 was missing. Write and ToString include an optional field only when its flag is set and,
 * for strings, its value is non-null.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;

namespace DORTATIA.Analytics.Events
{
  /**
   * Raidboss dismiss
   */
  [Serializable]
  public class RaidBossDismiss : TAbstractBase, TBase
  {
    /**
     * Parent class category
     */
    [DataMember(Index = 1)]
    public string Ec { get; set; }
    /**
     * Parent class event name
     */
    [DataMemberAttribute(Index = 2)]
    public string En { get; set; }
    /**
     * Raid Boss ID
     */
    private string _id;
    /// <summary>
    /// Field 3. Any assignment, null included, raises the flag, but Write still leaves out a null
    /// value.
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
        // Flags are only ever raised here; no method in this class clears them.
        __isset.id = true;
        this._id = value;
      }
    }
    /**
     * (Optional) Raidboss instance ID
     */
    private string _iid;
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
    /**
     * Raidboss spawn location ID
     */
    private string _bossid;
    [DataMemberAttribute(Index = 5)]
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
    /**
     * Raidboss level value
     */
    private long _bosslevel;
    /// <summary>
    /// Field 6, sent as I64. Being a long, it is written whenever its flag is set, so an explicit 0
    /// is sent while a never-assigned 0 is not.
    /// </summary>
    [DataMemberAttribute(Index = 6)]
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
    /**
     * Raidboss details
     */
    private string _details;
    [DataMemberAttribute(Index = 7)]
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
    /**
     * Raidboss disappear reason
     */
    private string _reason;
    [DataMemberAttribute(Index = 8)]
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
    /**
     * (Optional) Final state enum of Raid Boss instance, because ID is not matched.
     */
    private string _raidbossstate;
    /// <summary>
    /// Field 9, free text passed through as given; nothing here checks it against a fixed set of
    /// states.
    /// </summary>
    [DataMemberAttribute(Index = 9)]
    public string Raidbossstate
    {
      get
      {
        return _raidbossstate;
      }
      set
      {
        __isset.raidbossstate = true;
        this._raidbossstate = value;
      }
    }

    /// <summary>
    /// Public, so a caller can clear a flag to drop a field from Write and ToString while the
    /// stored value stays.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool id;
      public bool iid;
      public bool bossid;
      public bool bosslevel;
      public bool details;
      public bool reason;
      public bool raidbossstate;
    }

    /// <summary>
    /// A fresh instance carries both required fields and no optional ones, so Write produces a
    /// complete struct immediately.
    /// </summary>
    public RaidBossDismiss() {
      Ec = "RaidBoss";
      En = "Dismiss";
    }

    /// <summary>
    /// Runs the parameterless constructor first, then overwrites both defaults.
    /// </summary>
    public RaidBossDismiss(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// Reads into this instance in place. Nothing is reset first, so fields absent from the input
    /// keep their prior values and flags.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_ec = false;
      bool isset_en = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // Fields may arrive in any order. The loop stops only at the Stop marker, and a repeated
        // ID overwrites the earlier value.
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A wrong wire type is skipped, so the field counts as missing and the required check
            // below fails.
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
              // Going through the setter is what marks the field as set.
              Raidbossstate = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped, so extra fields in the input are tolerated.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // This is checked only after the struct end, so the stream is fully consumed and any fields
      // read before the throw stay in the instance. Example: input with only field 1 sets Ec and
      // then throws for En.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes fields 1 and 2 unconditionally, then the optional ones in ascending ID order, then
    /// the Stop marker that ends Read's loop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaidBossDismiss");
      oprot.WriteStructBegin(struc);
      // One TField object is reused and reconfigured for each field.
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
      // The flag excludes never-assigned fields and the null check excludes ones explicitly set to
      // null; both must pass.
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
      if (Raidbossstate != null && __isset.raidbossstate) {
        field.Name = "raidbossstate";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Raidbossstate);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Mirrors Write's conditions, so the text lists exactly the fields that would be sent.
    /// Example: a default instance with Reason set to "timeout" gives "RaidBossDismiss(, Ec:
    /// RaidBoss, En: Dismiss, Reason: timeout)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RaidBossDismiss(");
      __sb.Append(", Ec: ");
      __sb.Append(this.Ec);
      __sb.Append(", En: ");
      __sb.Append(this.En);
      if (Id != null && __isset.id) {
        __sb.Append(", Id: ");
        __sb.Append(this.Id);
      }
      if (Iid != null && __isset.iid) {
        __sb.Append(", Iid: ");
        __sb.Append(this.Iid);
      }
      if (Bossid != null && __isset.bossid) {
        __sb.Append(", Bossid: ");
        __sb.Append(this.Bossid);
      }
      if (__isset.bosslevel) {
        __sb.Append(", Bosslevel: ");
        __sb.Append(this.Bosslevel);
      }
      if (Details != null && __isset.details) {
        __sb.Append(", Details: ");
        __sb.Append(this.Details);
      }
      if (Reason != null && __isset.reason) {
        __sb.Append(", Reason: ");
        __sb.Append(this.Reason);
      }
      if (Raidbossstate != null && __isset.raidbossstate) {
        __sb.Append(", Raidbossstate: ");
        __sb.Append(this.Raidbossstate);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
