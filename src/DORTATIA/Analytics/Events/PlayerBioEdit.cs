/*
 * Holds one analytics event for a bio edit and converts it to and from Thrift. It has the required
 * Ec and En, which default to "Player" and "BioEdit", and one optional string, Details. The
 * Details setter raises __isset.details, and Write and ToString emit Details only when that flag
 * is set and the value is non-null. Read fills the instance from a protocol and skips unknown or
 * mistyped fields; once the struct ends, it throws if field 1 or 2 was never read.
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
  /// Indicates a player has edited their bio
  /// </summary>
  [Serializable]
  public class PlayerBioEdit : TAbstractBase, TBase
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
    /// The Details
    /// </summary>
    private string _details;
    /// <summary>
    /// Assigning null here still raises the flag, but Write then leaves field 3 out because it also
    /// checks for null.
    /// </summary>
    [DataMember(Index = 3)]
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


    /// <summary>
    /// All false on a new instance. Read never resets it, so a reused instance keeps an earlier
    /// Details when new input lacks field 3.
    /// </summary>
    public Isset __isset;

    public PlayerBioEdit() {
      this.Ec = "Player";
      this.En = "BioEdit";
    }

    public PlayerBioEdit(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    [Serializable]
    public struct Isset {
      public bool details;
    }

    public void Read (TProtocol iprot)
    {
      // Required fields use locals because Ec and En carry no flag in __isset.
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
          // Field 3 must arrive as a string; any other type is skipped and leaves Details and its
          // flag unchanged.
          case 3:
            if (field.Type == TType.String) {
              Details = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped so the reader stays aligned on the next field header.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Checked only after ReadStructEnd, so a missing Ec or En fails after the whole struct has
      // been consumed.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PlayerBioEdit");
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
      if (Details != null && __isset.details) {
        field.Name = "details";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Details);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PlayerBioEdit(");
      // Each part starts with ", ". With the defaults and no Details, the result is
      // "PlayerBioEdit(, Ec: Player, En: BioEdit)".
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      if (Details != null && __isset.details) {
        __sb.Append(", Details: ");
        __sb.Append(Details);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
