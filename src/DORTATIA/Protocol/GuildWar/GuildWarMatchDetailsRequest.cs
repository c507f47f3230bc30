using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Protocol.GuildWar
{
  /// <summary>
  /// Asks for the details of a guild war match (url "guildwar/matchdetails").
  /// </summary>
  [Serializable]
  public partial class GuildWarMatchDetailsRequest : TAbstractBase, TBase
  {
    public GuildWarMatchDetailsRequest() {
    }

    public GuildWarMatchDetailsRequest(string matchId) : this() {
      this.MatchId = matchId;
    }

    [DataMember(Index = 1)]
    public string MatchId { get; set; }

    /// <summary>
    /// An unknown ID, or a MatchId of another type, is skipped, so MatchId stays null when it is
    /// absent from the wire.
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
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildWarMatchDetailsRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A null MatchId writes an empty struct that holds only the stop marker.
      if (MatchId != null) {
        field.Name = "matchId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MatchId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildWarMatchDetailsRequest(");
      __sb.Append("MatchId: ");
      __sb.Append(MatchId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
