/*
 * Holds one analytics event carrying only the required Ec and En, which default to "Player" and
 * "Gamer ID", and converts it to and from Thrift. Read keeps only these two fields and skips any
 * other; once the struct ends, it throws if either was never read. Write always sends both.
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
  /// Indicates a player's gamer ID
  /// </summary>
  [Serializable]
  public class PlayerGamerID : TAbstractBase, TBase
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

    public PlayerGamerID() {
      this.Ec = "Player";
      this.En = "Gamer ID";
    }

    /// <summary>
    /// Runs the default constructor first, then replaces both defaults with the arguments.
    /// </summary>
    public PlayerGamerID(string ec, string en) : this() {
      this.Ec = ec;
      this.En = en;
    }

    public void Read (TProtocol iprot)
    {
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
          // Any field ID other than 1 or 2 is skipped, so extra fields in the input are read past
          // and dropped.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The check follows ReadStructEnd, so the whole struct is consumed before the exception is
      // thrown.
      if (!isset_ec)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_en)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PlayerGamerID");
      oprot.WriteStructBegin(struc);
      // One TField is reused, with its name, type and ID reset before each WriteFieldBegin.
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
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PlayerGamerID(");
      // Every part starts with ", ", so the defaults give "PlayerGamerID(, Ec: Player, En: Gamer
      // ID)".
      __sb.Append(", Ec: ");
      __sb.Append(Ec);
      __sb.Append(", En: ");
      __sb.Append(En);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
