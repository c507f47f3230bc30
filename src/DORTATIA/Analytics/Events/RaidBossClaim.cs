/*
 * Holds one raid boss claim analytics event and converts it to and from the Thrift wire format
 * through a TProtocol. The required category and event name, Ec and En, default to "RaidBoss" and
 * "Claim". Each of the eleven optional fields raises its own flag in the public __isset struct
 * when its setter runs. Read fills the instance through those setters, so every decoded optional
 * field is marked set, and it fails if field 1 or 2 never arrived. Write and ToString always emit
 * Ec and En, but emit an optional field only when its flag is set and, for strings, its value is
 * non-null.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;

namespace DORTATIA.Analytics.Events
{
  /**
   * Raid boss claim event 
   */
  [Serializable]
  public class RaidBossClaim : TAbstractBase, TBase
  {
    /**
     * Parent class category 
     */
    [DataMember( Index = 1)]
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
    /// Field 3 on the wire, matching the DataMember index. Assigning any value, null included,
    /// marks the field as set, but Write still leaves out a null string, so a set-but-null Id is
    /// not sent.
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
        // The flag is raised before the value is stored. No method here clears it, so once a
        // property is assigned it stays marked unless a caller writes to the public __isset field
        // directly.
        __isset.id = true;
        this._id = value;
      }
    }
    /**
     * (Optional) Raidboss instance ID 
     */
    private string _iid;
    /// <summary>
    /// Field 4. Write omits it while it is null or never assigned, which is how the optional
    /// instance ID is left out.
    /// </summary>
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
    /// <summary>
    /// Field 5, a plain string like the other IDs, so any text is accepted without checking.
    /// </summary>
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
    /// Field 6, the only non-string field, sent as a Thrift I64. Because a long cannot be null, the
    /// flag alone decides whether it is written: an unassigned level of 0 is omitted, while
    /// explicitly assigning 0 makes Write emit 0.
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
    /// <summary>
    /// Field 8, free-form text passed through unchanged.
    /// </summary>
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
     * First Strike (suggest value is player ID) 
     */
    private string _rbfirststrike;
    /// <summary>
    /// Fields 9 to 12 are plain strings, and nothing here checks that they hold player IDs.
    /// </summary>
    [DataMemberAttribute(Index = 9)]
    public string Rbfirststrike
    {
      get 
      {
        return _rbfirststrike;
      }
      set
      {
        __isset.rbfirststrike = true;
        this._rbfirststrike = value;
      }
    }
    /**
     * Last Strike (suggest value is player ID) 
     */
    private string _rblaststrike;
    [DataMemberAttribute(Index = 10)]
    public string Rblaststrike
    {
      get 
      {
        return _rblaststrike;
      }
      set
      {
        __isset.rblaststrike = true;
        this._rblaststrike = value;
      }
    }
    /**
     * MVP (suggest value is player ID) 
     */
    private string _rbmvp;
    [DataMemberAttribute(Index = 11)]
    public string Rbmvp
    {
      get 
      {
        return _rbmvp;
      }
      set
      {
        __isset.rbmvp = true;
        this._rbmvp = value;
      }
    }
    /**
     * Rally player (suggest value is player ID) 
     */
    private string _rbrally;
    [DataMemberAttribute(Index = 12)]
    public string Rbrally
    {
      get 
      {
        return _rbrally;
      }
      set
      {
        __isset.rbrally = true;
        this._rbrally = value;
      }
    }
    /**
     * Raidboss participant (suggest values are input by comma separator) 
     */
    private string _rbparticipant;
    /// <summary>
    /// Field 13 holds the whole participant list as one string; no code here splits on or joins
    /// with commas.
    /// </summary>
    [DataMemberAttribute(Index = 13)]
    public string Rbparticipant
    {
      get 
      {
        return _rbparticipant;
      }
      set
      {
        __isset.rbparticipant = true;
        this._rbparticipant = value;
      }
    }

    /// <summary>
    /// Public and mutable, so callers can clear a flag directly to stop Write and ToString from
    /// emitting a field without changing its stored value.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// One flag per optional field, all false in a new instance because the struct is
    /// default-initialised. Ec and En have no flag because they are always written.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool id;
      public bool iid;
      public bool bossid;
      public bool bosslevel;
      public bool details;
      public bool reason;
      public bool rbfirststrike;
      public bool rblaststrike;
      public bool rbmvp;
      public bool rbrally;
      public bool rbparticipant;
    }

    /// <summary>
    /// Sets the required fields so a fresh event is already complete for Write, while all optional
    /// flags start false.
    /// </summary>
    public RaidBossClaim() {
      Ec = "RaidBoss";
      En = "Claim";
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so the defaults are assigned and then
    /// replaced by the given values.
    /// </summary>
    public RaidBossClaim(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    /// <summary>
    /// Decodes one struct from the protocol into this instance in place, matching fields by numeric
    /// ID, not by name. Flags already set are never cleared, so fields absent from the input keep
    /// their earlier values and flags.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Required-field tracking is kept in locals because Ec and En have no entries in __isset.
      bool isset_ec = false;
      bool isset_en = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // The loop ends only at the Stop marker, so field order on the wire does not matter and a
        // repeated ID simply overwrites the earlier value.
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field whose wire type differs from the expected one is skipped rather than
            // rejected, so it counts as absent. For field 1 or 2, that later triggers the
            // exception below.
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
              // Assigning through the property rather than the backing field is what marks the
              // optional field as set.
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
              Rbfirststrike = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              Rblaststrike = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              Rbmvp = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.String) {
              Rbrally = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String) {
              Rbparticipant = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped whatever their type, so extra fields in the input do not break
          // decoding.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The check runs only after the whole struct has been consumed, so on failure the stream is
      // positioned past this struct and the instance keeps whatever fields were read. Example:
      // input holding only fields 2 and 6 sets En and Bosslevel, then throws because Ec never
      // arrived.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Encodes the instance as a struct named RaidBossClaim: fields 1 and 2 first, then the
    /// optional fields in ascending ID order, then the Stop marker that Read relies on to end its
    /// loop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaidBossClaim");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, and each block overwrites its name, type and ID
      // before writing.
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
      // Both conditions are needed: the flag alone would pass a value explicitly set to null, and
      // the null check alone would send fields never assigned.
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
      // There is no null check here because the value is a long, so only the flag decides.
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
      if (Rbfirststrike != null && __isset.rbfirststrike) {
        field.Name = "rbfirststrike";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbfirststrike);
        oprot.WriteFieldEnd();
      }
      if (Rblaststrike != null && __isset.rblaststrike) {
        field.Name = "rblaststrike";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rblaststrike);
        oprot.WriteFieldEnd();
      }
      if (Rbmvp != null && __isset.rbmvp) {
        field.Name = "rbmvp";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbmvp);
        oprot.WriteFieldEnd();
      }
      if (Rbrally != null && __isset.rbrally) {
        field.Name = "rbrally";
        field.Type = TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbrally);
        oprot.WriteFieldEnd();
      }
      if (Rbparticipant != null && __isset.rbparticipant) {
        field.Name = "rbparticipant";
        field.Type = TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Rbparticipant);
        oprot.WriteFieldEnd();
      }
      // Without this marker, a reader could not tell where the struct's fields end.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a debug string with Ec and En, then only the optional fields that Write would also
    /// send, using the same conditions. Example: a default instance with Bosslevel set to 7 yields
    /// "RaidBossClaim(, Ec: RaidBoss, En: Claim, Bosslevel: 7)".
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RaidBossClaim(");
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
      if (Rbfirststrike != null && __isset.rbfirststrike) {
        __sb.Append(", Rbfirststrike: ");
        __sb.Append(this.Rbfirststrike);
      }
      if (Rblaststrike != null && __isset.rblaststrike) {
        __sb.Append(", Rblaststrike: ");
        __sb.Append(this.Rblaststrike);
      }
      if (Rbmvp != null && __isset.rbmvp) {
        __sb.Append(", Rbmvp: ");
        __sb.Append(this.Rbmvp);
      }
      if (Rbrally != null && __isset.rbrally) {
        __sb.Append(", Rbrally: ");
        __sb.Append(this.Rbrally);
      }
      if (Rbparticipant != null && __isset.rbparticipant) {
        __sb.Append(", Rbparticipant: ");
        __sb.Append(this.Rbparticipant);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
