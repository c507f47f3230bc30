using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.Guild
{
  /// <summary>
  /// Asks for the members of a guild (url "guild/members").
  /// </summary>
  [Serializable]
  public partial class GuildMembersListRequest : TAbstractBase, TBase
  {
    public GuildMembersListRequest() {
    }

    /// <summary>
    /// Passing null gives a request that Write sends with no field 1.
    /// </summary>
    public GuildMembersListRequest(string guildId) : this() {
      this.GuildId = guildId;
    }

    [DataMember(Index = 1)]
    public string GuildId { get; set; }

    /// <summary>
    /// GuildId is not required. It stays null if it is missing or arrives with a type other than
    /// string.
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
              GuildId = iprot.ReadString();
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
      TStruct struc = new TStruct("GuildMembersListRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null GuildId leaves the field out entirely, while an empty string is sent as "". The
      // reader sees these as null and "" respectively.
      if (GuildId != null) {
        field.Name = "guildId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GuildId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildMembersListRequest(");
      __sb.Append("GuildId: ");
      __sb.Append(GuildId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
