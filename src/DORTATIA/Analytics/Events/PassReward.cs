/*
 * Carries one analytics event recording a claimed pass reward and converts it to and from Thrift's
 * wire form. The required category and name, Ec and En, start as "Pass" and "Reward", and Write
 * always sends them. The five optional fields are tracked by flags in __isset, which their
 * property setters raise. Read walks the incoming struct field by field and assigns through those
 * setters, so the flags follow what arrived; once the struct is consumed, it rejects input that
 * lacked field 1 or 2. Write and ToString check the same flags, so a field left untouched since
 * construction is neither sent nor printed.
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
  /// Indicates that a player has claimed a reward earned through a <c>Pass</c>
  /// </summary>
  [Serializable]
  public class PassReward : TAbstractBase, TBase
  {
    /// <summary>
    /// Event Category
    /// </summary>
    [DataMember(Index = 1)]
    public string Ec { get; set; }
    /// <summary>
    /// Event Name
    /// </summary>
    [DataMember(Index = 2)]
    public string En { get; set; }
    /// <summary>
    /// The Id of the <c>Pass</c>
    /// </summary>
    private string _id;
    /// <summary>
    /// Assigning through this setter raises __isset.id even when the value is null; that flag, not
    /// the value alone, decides whether Write emits field 3.
    /// </summary>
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

    /// <summary>
    /// The Inventory Id of the <c>Reward</c>
    /// </summary>
    private string _iid;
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

    /// <summary>
    /// The Item Type of the <c>Reward</c>
    /// </summary>
    private string _itmtyp;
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

    /// <summary>
    /// The Item Id of the <c>Reward</c>
    /// </summary>
    private string _itmid;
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

    /// <summary>
    /// The quantity of the <c>Reward</c> earned
    /// </summary>
    private long _itmqty;
    /// <summary>
    /// A long can't be null, so the flag alone marks presence: assigning 0 still makes Write send a
    /// quantity of 0.
    /// </summary>
    [DataMember(Index = 7)]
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
    /// Presence flags for fields 3 to 7, all false on a fresh instance. Read never clears them, so
    /// a reused instance keeps flags and values from earlier reads for fields the new input omits.
    /// </summary>
    public Isset __isset;

    public PassReward() {
      this.Ec = "Pass";
      this.En = "Reward";
    }

    /// <summary>
    /// Runs the default constructor first, then overwrites both defaults with the given values.
    /// </summary>
    public PassReward(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    [Serializable]
    public struct Isset {
      public bool id;
      public bool iid;
      public bool itmtyp;
      public bool itmid;
      public bool itmqty;
    }

    public void Read (TProtocol iprot)
    {
      // The two required fields are tracked in locals because Ec and En are plain auto-properties
      // with no flag in __isset.
      bool isset_ec = false;
      bool isset_en = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // The Stop marker ends the field list; each field before it has been read or skipped.
        if (field.Type == TType.Stop) { 
          break;
        }
        // If an ID appears twice, the later value overwrites the earlier one.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Ec = iprot.ReadString();
              isset_ec = true;
            } else { 
              // A known ID that arrives with an unexpected type is skipped rather than failing, so
              // the property keeps its prior value; for field 1 this means it still counts as
              // missing.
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
          // Unknown IDs are skipped with TProtocolUtil.Skip, so the reader stays aligned on the
          // next field header.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run after ReadStructEnd, so the whole struct is consumed before the exception
      // is thrown.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PassReward");
      oprot.WriteStructBegin(struc);
      // Fields are written in ID order. One TField is reused, and its name, type and ID are all
      // overwritten before each WriteFieldBegin.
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
      // A string is sent only when it is non-null and its flag is set, so setting Id to null
      // leaves field 3 out.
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
      // The Stop marker is what Read's loop waits for to finish the struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PassReward(");
      // Every part, the first included, is prefixed with ", ". With the defaults and only Itmqty
      // set to 3, the result is "PassReward(, Ec: Pass, En: Reward, Itmqty: 3)".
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
