using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.Guild
{
  /// <summary>
  /// Invites a player to the sender's guild with a message (url "guild/invite/send").
  /// </summary>
  [Serializable]
  public partial class GuildInviteSendRequest : TAbstractBase, TBase
  {
    public GuildInviteSendRequest() {
    }

    [DataMember(Index = 1)]
    public string GamerId { get; set; }

    [DataMember(Index = 2)]
    public string Message { get; set; }

    /// <summary>
    /// Neither field is required. One that is missing or of the wrong type leaves its property
    /// unchanged, which is null on a new instance.
    /// </summary>
    public void Read (TProtocol iprot)
    {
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
              GamerId = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Message = iprot.ReadString();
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
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildInviteSendRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null value leaves the field out, while an empty string is still written. The reader
      // tells the two apart as null versus "".
      if (GamerId != null) {
        field.Name = "gamerId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GamerId);
        oprot.WriteFieldEnd();
      }
      // Written independently of GamerId, so a message can go without a player id.
      if (Message != null) {
        field.Name = "message";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Message);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildInviteSendRequest(");
      __sb.Append("GamerId: ");
      // A null string appends nothing, so a missing id shows as "GamerId: " followed by nothing.
      __sb.Append(GamerId);
      __sb.Append(", Message: ");
      __sb.Append(Message);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
