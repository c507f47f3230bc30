using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.Leaderboard
{
  /// <summary>
  /// Asks for the page of a guild leaderboard that holds the guild (url "leaderboard/guild/fetchbyguild").
  /// </summary>
  [Serializable]
  public partial class GuildLeaderboardFetchGuildRequest : TAbstractBase, TBase
  {
    public GuildLeaderboardFetchGuildRequest() {
    }

    /// <summary>
    /// Sets only the leaderboard id. GuildId stays null and is then not written.
    /// </summary>
    public GuildLeaderboardFetchGuildRequest(string guildLeaderboardId) : this() {
      this.GuildLeaderboardId = guildLeaderboardId;
    }

    [DataMember(Index = 1)]
    public string GuildLeaderboardId { get; set; }

    /// <summary>
    /// The guild whose page is wanted. It is optional on the wire and left out when null.
    /// </summary>
    [DataMember(Index = 2)]
    public string GuildId { get; set; }

    /// <summary>
    /// Neither field is required. A missing one stays null, and a field of the wrong type is
    /// skipped.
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
              GuildLeaderboardId = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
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
      TStruct struc = new TStruct("GuildLeaderboardFetchGuildRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (GuildLeaderboardId != null) {
        field.Name = "guildLeaderboardId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GuildLeaderboardId);
        oprot.WriteFieldEnd();
      }
      if (GuildId != null) {
        field.Name = "guildId";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GuildId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildLeaderboardFetchGuildRequest(");
      __sb.Append("GuildLeaderboardId: ");
      __sb.Append(GuildLeaderboardId);
      __sb.Append(", GuildId: ");
      __sb.Append(GuildId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
