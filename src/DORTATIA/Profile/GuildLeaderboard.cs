using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Profile
{
  /// <summary>
  /// A guild's standing on one guild leaderboard.
  /// </summary>
  [Serializable]
  public partial class GuildLeaderboard : TAbstractBase, TBase
  {
    private string _guildLeaderboardLeagueId;
    private int _divisionId;
    private int _yourGuildPlacement;
    private long _yourGuildScore;
    private int _totalGuilds;

    /// <summary>
    /// Flags work as in GuildInfo: each setter raises its flag, even for null or zero, and Write
    /// and ToString check it before emitting an optional field.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool guildLeaderboardLeagueId;
      public bool divisionId;
      public bool yourGuildPlacement;
      public bool yourGuildScore;
      public bool totalGuilds;
    }

    public GuildLeaderboard() {
    }

    /// <summary>
    /// LeaderboardId has no flag; it is always written, and Read rejects a struct without it.
    /// </summary>
    [DataMember(Index = 1)]
    public string LeaderboardId { get; set; }

    [DataMember(Index = 2)]
    public string GuildLeaderboardLeagueId {
      get {
        return _guildLeaderboardLeagueId;
      }
      set {
        __isset.guildLeaderboardLeagueId = true;
        this._guildLeaderboardLeagueId = value;
      }
    }

    [DataMember(Index = 3)]
    public int DivisionId {
      get {
        return _divisionId;
      }
      set {
        __isset.divisionId = true;
        this._divisionId = value;
      }
    }

    [DataMember(Index = 4)]
    public int YourGuildPlacement {
      get {
        return _yourGuildPlacement;
      }
      set {
        __isset.yourGuildPlacement = true;
        this._yourGuildPlacement = value;
      }
    }

    /// <summary>
    /// When field 5 never arrived this stays 0, the same value GetGuildWarLeaderboardScore returns
    /// for no standing.
    /// </summary>
    [DataMember(Index = 5)]
    public long YourGuildScore {
      get {
        return _yourGuildScore;
      }
      set {
        __isset.yourGuildScore = true;
        this._yourGuildScore = value;
      }
    }

    [DataMember(Index = 6)]
    public int TotalGuilds {
      get {
        return _totalGuilds;
      }
      set {
        __isset.totalGuilds = true;
        this._totalGuilds = value;
      }
    }

    /// <summary>
    /// Fields arrive keyed by ID; unknown IDs and mismatched types are skipped, not rejected.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Checked after the loop, so field order on the wire does not matter.
      bool isset_leaderboardId = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              LeaderboardId = iprot.ReadString();
              isset_leaderboardId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              GuildLeaderboardLeagueId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              DivisionId = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              YourGuildPlacement = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // Only an I64 is accepted; a score sent under any other type is skipped and left
            // unset.
            if (field.Type == TType.I64) {
              YourGuildScore = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              TotalGuilds = iprot.ReadI32();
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
      // Fields read before the stop are already assigned when this throws.
      if (!isset_leaderboardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildLeaderboard");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "leaderboardId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LeaderboardId);
      oprot.WriteFieldEnd();
      if (GuildLeaderboardLeagueId != null && __isset.guildLeaderboardLeagueId) {
        field.Name = "guildLeaderboardLeagueId";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GuildLeaderboardLeagueId);
        oprot.WriteFieldEnd();
      }
      // Int fields go out whenever flagged, so an explicit 0 division, placement or total is sent,
      // while one never set is not.
      if (__isset.divisionId) {
        field.Name = "divisionId";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DivisionId);
        oprot.WriteFieldEnd();
      }
      if (__isset.yourGuildPlacement) {
        field.Name = "yourGuildPlacement";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(YourGuildPlacement);
        oprot.WriteFieldEnd();
      }
      if (__isset.yourGuildScore) {
        field.Name = "yourGuildScore";
        field.Type = TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(YourGuildScore);
        oprot.WriteFieldEnd();
      }
      if (__isset.totalGuilds) {
        field.Name = "totalGuilds";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TotalGuilds);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Only flagged fields appear, so a zero that was never set is not printed.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildLeaderboard(");
      __sb.Append(", LeaderboardId: ");
      __sb.Append(LeaderboardId);
      if (GuildLeaderboardLeagueId != null && __isset.guildLeaderboardLeagueId) {
        __sb.Append(", GuildLeaderboardLeagueId: ");
        __sb.Append(GuildLeaderboardLeagueId);
      }
      if (__isset.divisionId) {
        __sb.Append(", DivisionId: ");
        __sb.Append(DivisionId);
      }
      if (__isset.yourGuildPlacement) {
        __sb.Append(", YourGuildPlacement: ");
        __sb.Append(YourGuildPlacement);
      }
      if (__isset.yourGuildScore) {
        __sb.Append(", YourGuildScore: ");
        __sb.Append(YourGuildScore);
      }
      if (__isset.totalGuilds) {
        __sb.Append(", TotalGuilds: ");
        __sb.Append(TotalGuilds);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
