using System;
using System.Collections.Generic;
using System.Linq;

using DORTATIA.Config;
using DORTATIA.Protocol.GuildWar;

namespace DORTATIA.Profile
{
  /// <summary>
  /// What the client knows of one guild war match: its ids, and once a matchdetails response is
  /// set, both sides' guilds, players and scores. Side Ours is the player's guild. Until a
  /// response is set every count is 0 and every list empty.
  /// </summary>
  public class GuildWarMatchDetails
  {
    public string MatchId { get; private set; }
    public string ActivityId { get; private set; }
    public GuildWarMatchDetailsResponse Response { get; private set; }

    public GuildWarMatchDetails(string matchId, string activityId)
    {
      MatchId = matchId;
      ActivityId = activityId;
    }

    /// <summary>
    /// The match context analytics and navigation carry: the match id.
    /// </summary>
    public string ContextString
    {
      get { return MatchId; }
    }

    public GuildWarActivity GuildWarActivity
    {
      get { return ConfigManager.Data.GuildWarActivities[ActivityId]; }
    }

    public void SetWithResponse(GuildWarMatchDetailsResponse response)
    {
      Response = response;
      if (response != null && response.Match != null)
      {
        MatchId = response.Match.MatchId;
        ActivityId = response.Match.ActivityId;
      }
      // The players' heroes and relics are linked to the config, as the profile's are.
      foreach (GuildWarPlayerInfo player in GetPlayerList(GuildWarMatch.Side.Ours).Concat(GetPlayerList(GuildWarMatch.Side.Theirs)))
      {
        player.Heroes.ForEach(hero => hero.Setup(ConfigManager.Data));
        player.Relics.ForEach(relic => relic.Setup(ConfigManager.Data));
      }
    }

    public List<GuildWarPlayerInfo> GetPlayerList(GuildWarMatch.Side side)
    {
      List<GuildWarPlayerInfo> players = null;
      if (Response != null)
      {
        players = side == GuildWarMatch.Side.Ours ? Response.OurPlayers : Response.TheirPlayers;
      }
      return players ?? new List<GuildWarPlayerInfo>();
    }

    public GuildInfo GetGuildInfo(GuildWarMatch.Side side)
    {
      if (Response == null || Response.Match == null)
      {
        return null;
      }
      return side == GuildWarMatch.Side.Ours ? Response.Match.MyGuild : Response.Match.EnemyGuild;
    }

    public int GetGuildKillCount(GuildWarMatch.Side side)
    {
      if (Response == null || Response.Match == null)
      {
        return 0;
      }
      return side == GuildWarMatch.Side.Ours ? Response.Match.MyGuildKillCount : Response.Match.EnemyGuildKillCount;
    }

    public int GetRemainingAttacks(GuildWarMatch.Side side)
    {
      int remaining = 0;
      foreach (GuildWarPlayerInfo player in GetPlayerList(side))
      {
        remaining += player.RemainingAttacks;
      }
      return remaining;
    }

    /// <summary>
    /// Every player of the side has the activity's attacks per match.
    /// </summary>
    public int GetAttacksMax(GuildWarMatch.Side side)
    {
      return GetPlayerList(side).Count * GuildWarActivity.AttacksPerMatch;
    }

    public int GetDefeatedCount(GuildWarMatch.Side side)
    {
      int defeated = 0;
      foreach (GuildWarPlayerInfo player in GetPlayerList(side))
      {
        if (player.IsDefeated)
        {
          defeated++;
        }
      }
      return defeated;
    }

    public int GetDefeatedMax(GuildWarMatch.Side side)
    {
      return GetPlayerList(side).Count;
    }

    /// <summary>
    /// The member places of the side's guild that no player fills (the guild maximum less its
    /// players).
    /// </summary>
    public int GetNumUnfilledPlayerSlots(GuildWarMatch.Side side)
    {
      return Math.Max(0, ConfigManager.Data.GuildSettings.MaxMemberCount - GetPlayerList(side).Count);
    }

    /// <summary>
    /// The kills the side gets for nothing: one for each unfilled place on the other side.
    /// </summary>
    public int GetNumFreeKillsFromTheirSide(GuildWarMatch.Side side)
    {
      return GetNumUnfilledPlayerSlots(Other(side));
    }

    public long GetGuildSeasonScore(GuildWarMatch.Side side)
    {
      if (Response == null)
      {
        return 0;
      }
      return side == GuildWarMatch.Side.Ours ? Response.OurSeasonScore : Response.TheirSeasonScore;
    }

    public long GetResultScore(GuildWarMatch.Side side)
    {
      if (Response == null)
      {
        return 0;
      }
      return side == GuildWarMatch.Side.Ours ? Response.OurResultScore : Response.TheirResultScore;
    }

    public long GetResultScoreDelta(GuildWarMatch.Side side)
    {
      if (Response == null)
      {
        return 0;
      }
      return side == GuildWarMatch.Side.Ours ? Response.OurResultScoreDelta : Response.TheirResultScoreDelta;
    }

    /// <summary>
    /// The side with more kills wins; a tie has no winner.
    /// </summary>
    public bool IsWinner(GuildWarMatch.Side side)
    {
      return GetGuildKillCount(side) > GetGuildKillCount(Other(side));
    }

    /// <summary>
    /// True once the match's end time has passed (false while no match is known).
    /// </summary>
    public bool IsExpired()
    {
      if (Response == null || Response.Match == null || Response.Match.EndTime == null)
      {
        return false;
      }
      return ServerTimeManager.instance.GetUTC() >= Response.Match.EndTime.ToDateTime();
    }

    /// <summary>
    /// The attacks a player of the side has left; 0 for a gamer not on that side.
    /// </summary>
    public int GetRemainingAttacksForGamerId(string gamerId, GuildWarMatch.Side side)
    {
      GuildWarPlayerInfo player = FindPlayer(gamerId, side);
      return player != null ? player.RemainingAttacks : 0;
    }

    public bool IsOnSameTeam(string gamerId, GuildWarMatch.Side side)
    {
      return FindPlayer(gamerId, side) != null;
    }

    private GuildWarPlayerInfo FindPlayer(string gamerId, GuildWarMatch.Side side)
    {
      foreach (GuildWarPlayerInfo player in GetPlayerList(side))
      {
        if (player.SocialBasicInfo != null && player.SocialBasicInfo.GamerId == gamerId)
        {
          return player;
        }
      }
      return null;
    }

    private static GuildWarMatch.Side Other(GuildWarMatch.Side side)
    {
      return side == GuildWarMatch.Side.Ours ? GuildWarMatch.Side.Theirs : GuildWarMatch.Side.Ours;
    }
  }
}
