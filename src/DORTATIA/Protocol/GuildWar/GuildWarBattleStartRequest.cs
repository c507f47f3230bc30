using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.GuildWar
{
  /// <summary>
  /// Starts a guild war battle against a defender of the match with a team (url "guildwar/battle/start").
  /// </summary>
  [Serializable]
  public partial class GuildWarBattleStartRequest : TAbstractBase, TBase
  {
    /// <summary>
    /// The parameterless constructor leaves both strings null and TeamIndex at 0.
    /// </summary>
    public GuildWarBattleStartRequest() {
    }

    public GuildWarBattleStartRequest(string matchId, string targetGamerId, int teamIndex) : this() {
      this.MatchId = matchId;
      this.TargetGamerId = targetGamerId;
      this.TeamIndex = teamIndex;
    }

    [DataMember(Index = 1)]
    public string MatchId { get; set; }

    [DataMember(Index = 2)]
    public string TargetGamerId { get; set; }

    [DataMember(Index = 3)]
    public int TeamIndex { get; set; }

    /// <summary>
    /// Fields are matched by ID, not by order. An unknown ID, or a field whose type does not match,
    /// is skipped and the property keeps its value, so peers with more or fewer fields can still
    /// read each other.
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
              MatchId = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              TargetGamerId = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              TeamIndex = iprot.ReadI32();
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
      TStruct struc = new TStruct("GuildWarBattleStartRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null id is left out of the struct instead of being written.
      if (MatchId != null) {
        field.Name = "matchId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MatchId);
        oprot.WriteFieldEnd();
      }
      if (TargetGamerId != null) {
        field.Name = "targetGamerId";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TargetGamerId);
        oprot.WriteFieldEnd();
      }
      // TeamIndex has no null state, so it is always sent; 0 goes on the wire like any other
      // index.
      field.Name = "teamIndex";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TeamIndex);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildWarBattleStartRequest(");
      __sb.Append("MatchId: ");
      __sb.Append(MatchId);
      __sb.Append(", TargetGamerId: ");
      __sb.Append(TargetGamerId);
      __sb.Append(", TeamIndex: ");
      __sb.Append(TeamIndex);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
