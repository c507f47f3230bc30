/*
 * Carries one page of a guild ranking: a total count, a map from rank position to per-guild info,
 * the requesting guild's position, and optional paging ids, a league id and a division. Read and
 * Write move it across the Thrift protocol. They require the first three fields and emit the
 * optional four only when their Isset flags are set. Parse is a separate step that the caller
 * triggers; it scans the position keys once to cache the lowest and highest position on the page.
 * Parse must run after Positions is filled, because every later call returns early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;
using DORTATIA.Profile;

namespace DORTATIA.Protocol.Leaderboard
{
  [Serializable]
  public class GuildLeaderboardFetchResponse : TAbstractBase, TBase
  {
    private string _prevPageId;
    private string _nextPageId;
    private string _guildLeaderboardLeagueId;
    private int _divisionId;

    /// <summary>
    /// One flag for each optional field. Each flag is raised by that property's setter, including
    /// when Read assigns the property.
    /// </summary>
    public Isset __isset;

    public GuildLeaderboardFetchResponse()
    {
    }

    public GuildLeaderboardFetchResponse(int totalGuilds, Dictionary<int, GuildLeaderboardPositionInfo> positions, int requestedGuildPosition) : this()
    {
      this.TotalGuilds = totalGuilds;
      this.Positions = positions;
      this.RequestedGuildPosition = requestedGuildPosition;
    }

    /// <summary>
    /// Parsed is only assigned in Parse, which makes Parse a one-shot operation for this instance.
    /// </summary>
    public bool Parsed { get; private set; }
    public bool HasMissingPositions { get; private set; }
    public bool HasMissingPlayers { get; private set; }
    /// <summary>
    /// PositionMin and PositionMax keep their default of 0 until Parse sets them. If Positions is
    /// empty, Parse leaves both at -1.
    /// </summary>
    public int PositionMin { get; private set; }
    public int PositionMax { get; private set; }

    public void Parse()
    {
      if (Parsed == true)
      {
        return;
      }

      // -1 marks that no key has been seen yet. Example with keys 5, 3, 8: the first key sets the
      // minimum to 5 and the maximum to 5 (the Max of -1 and 5). Then 3 lowers the minimum to 3,
      // and 8 raises the maximum to 8.
      this.PositionMin = -1;
      this.PositionMax = -1;
      // Positions must be non-null here, otherwise the foreach throws.
      foreach (KeyValuePair<int, GuildLeaderboardPositionInfo> posInfo in this.Positions)
      {
        // The minimum needs the sentinel test because Min with -1 would stay at -1. The maximum
        // needs no test, since any key above -1 replaces it.
        this.PositionMin = this.PositionMin == -1 ? posInfo.Key : Mathf.Min(this.PositionMin, posInfo.Key);
        this.PositionMax = Mathf.Max(this.PositionMax, posInfo.Key);
      }

      this.Parsed = true;
    }

    [DataMember(Index = 1)]
    public int TotalGuilds { get; set; }

    [DataMember(Index = 2)]
    public Dictionary<int, GuildLeaderboardPositionInfo> Positions { get; set; }

    [DataMember(Index = 3)]
    public int RequestedGuildPosition { get; set; }

    [DataMember(Index = 4)]
    public string PrevPageId
    {
      get
      {
        return _prevPageId;
      }
      set
      {
        __isset.prevPageId = true;
        this._prevPageId = value;
      }
    }

    [DataMember(Index = 5)]
    public string NextPageId
    {
      get
      {
        return _nextPageId;
      }
      set
      {
        __isset.nextPageId = true;
        this._nextPageId = value;
      }
    }

    [DataMember(Index = 6)]
    public string GuildLeaderboardLeagueId
    {
      get
      {
        return _guildLeaderboardLeagueId;
      }
      set
      {
        __isset.guildLeaderboardLeagueId = true;
        this._guildLeaderboardLeagueId = value;
      }
    }

    [DataMember(Index = 7)]
    public int DivisionId
    {
      get
      {
        return _divisionId;
      }
      set
      {
        // An int cannot be null, so this flag alone decides whether Write emits DivisionId, even
        // when its value is 0.
        __isset.divisionId = true;
        this._divisionId = value;
      }
    }

    public void Read(TProtocol iprot)
    {
      bool isset_totalGuilds = false;
      bool isset_positions = false;
      bool isset_requestedGuildPosition = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
        {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32)
            {
              TotalGuilds = iprot.ReadI32();
              isset_totalGuilds = true;
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Map)
            {
              // A fresh dictionary replaces any previous Positions, so reading into a reused
              // instance does not merge two pages.
              Positions = new Dictionary<int, GuildLeaderboardPositionInfo>();
              TMap positionMap = iprot.ReadMapBegin();
              for (int i = 0; i < positionMap.Count; i++)
              {
                // Each entry is an i32 key followed by a nested struct that reads itself from the
                // same protocol. The key must be consumed first to keep the stream aligned.
                int position = iprot.ReadI32();
                GuildLeaderboardPositionInfo positionInfo = new GuildLeaderboardPositionInfo();
                positionInfo.Read(iprot);
                // Indexer assignment means a repeated key overwrites the earlier entry instead of
                // throwing. The dictionary can therefore hold fewer entries than
                // positionMap.Count.
                Positions[position] = positionInfo;
              }
              iprot.ReadMapEnd();
              isset_positions = true;
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32)
            {
              RequestedGuildPosition = iprot.ReadI32();
              isset_requestedGuildPosition = true;
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String)
            {
              PrevPageId = iprot.ReadString();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String)
            {
              NextPageId = iprot.ReadString();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String)
            {
              GuildLeaderboardLeagueId = iprot.ReadString();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32)
            {
              DivisionId = iprot.ReadI32();
            }
            else
            {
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
      // These checks follow ReadStructEnd, so the whole struct is consumed before a missing
      // required field raises INVALID_DATA.
      if (!isset_totalGuilds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_positions)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_requestedGuildPosition)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot)
    {
      TStruct struc = new TStruct("GuildLeaderboardFetchResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "totalGuilds";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TotalGuilds);
      oprot.WriteFieldEnd();
      field.Name = "positions";
      field.Type = TType.Map;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      // The header count is taken from Positions.Count and must equal the number of key and value
      // pairs the following loop writes. Positions must be non-null.
      oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Positions.Count));
      // Pairs are written in the dictionary's key enumeration order, which is not sorted by
      // position.
      foreach (int position in Positions.Keys)
      {
        oprot.WriteI32(position);
        Positions[position].Write(oprot);
      }
      oprot.WriteMapEnd();
      oprot.WriteFieldEnd();
      field.Name = "requestedGuildPosition";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RequestedGuildPosition);
      oprot.WriteFieldEnd();
      // An optional string needs both its flag and a non-null value, because assigning null
      // through the property still raises the flag.
      if (PrevPageId != null && __isset.prevPageId)
      {
        field.Name = "prevPageId";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PrevPageId);
        oprot.WriteFieldEnd();
      }
      if (NextPageId != null && __isset.nextPageId)
      {
        field.Name = "nextPageId";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(NextPageId);
        oprot.WriteFieldEnd();
      }
      if (GuildLeaderboardLeagueId != null && __isset.guildLeaderboardLeagueId)
      {
        field.Name = "guildLeaderboardLeagueId";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GuildLeaderboardLeagueId);
        oprot.WriteFieldEnd();
      }
      if (__isset.divisionId)
      {
        field.Name = "divisionId";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(DivisionId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("GuildLeaderboardFetchResponse(");
      sb.Append(", TotalGuilds: ");
      sb.Append(TotalGuilds);
      sb.Append(", Positions: ");
      // The dictionary is appended as an object, so the text shows its type name rather than its
      // entries.
      sb.Append((object)Positions);
      sb.Append(", RequestedGuildPosition: ");
      sb.Append(RequestedGuildPosition);
      if (PrevPageId != null && __isset.prevPageId)
      {
        sb.Append(", PrevPageId: ");
        sb.Append(PrevPageId);
      }
      if (NextPageId != null && __isset.nextPageId)
      {
        sb.Append(", NextPageId: ");
        sb.Append(NextPageId);
      }
      if (GuildLeaderboardLeagueId != null && __isset.guildLeaderboardLeagueId)
      {
        sb.Append(", GuildLeaderboardLeagueId: ");
        sb.Append(GuildLeaderboardLeagueId);
      }
      if (__isset.divisionId)
      {
        sb.Append(", DivisionId: ");
        sb.Append(DivisionId);
      }
      sb.Append(")");
      return sb.ToString();
    }

    [Serializable]
    public struct Isset
    {
      public bool prevPageId;
      public bool nextPageId;
      public bool guildLeaderboardLeagueId;
      public bool divisionId;
    }
  }
}
