using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using DORTATIA.Config;
using DORTATIA.Protocol.Leaderboard;

namespace DORTATIA.Profile
{
  /// <summary>
  /// The player's guild's state in one guild war activity.
  /// </summary>
  [Serializable]
  public partial class GuildWarInfo : TAbstractBase, TBase
  {
    private GuildWarInfoState _state;
    private GuildWarMatch _currentMatch;
    private string _previousMatchId;
    private bool _previousMatchResultsViewed;
    private bool _seasonResultsViewed;
    private DateTimeUTC _expectedNextMatchTime;
    /// <summary>
    /// The type nests itself: Read, Write and ToString each recurse once per level of the
    /// PreviousGuildWarInfo chain, so a long chain deepens the stack.
    /// </summary>
    private GuildWarInfo _previousGuildWarInfo;
    private Dictionary<int, GuildLeaderboardPositionInfo> _positions;

    /// <summary>
    /// Flags behave as in GuildInfo: every setter raises its flag, null or default included, and
    /// nothing here lowers it.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool state;
      public bool currentMatch;
      public bool previousMatchId;
      public bool previousMatchResultsViewed;
      public bool seasonResultsViewed;
      public bool expectedNextMatchTime;
      public bool previousGuildWarInfo;
      public bool positions;
    }

    public GuildWarInfo() {
    }

    /// <summary>
    /// ActivityId has no flag; it is always written, Read rejects a struct without it, and
    /// ConfigActivity looks it up.
    /// </summary>
    [DataMember(Index = 1)]
    public string ActivityId { get; set; }

    [DataMember(Index = 2)]
    public GuildWarInfoState State {
      get {
        return _state;
      }
      set {
        __isset.state = true;
        this._state = value;
      }
    }

    [DataMember(Index = 3)]
    public GuildWarMatch CurrentMatch {
      get {
        return _currentMatch;
      }
      set {
        __isset.currentMatch = true;
        this._currentMatch = value;
      }
    }

    [DataMember(Index = 4)]
    public string PreviousMatchId {
      get {
        return _previousMatchId;
      }
      set {
        __isset.previousMatchId = true;
        this._previousMatchId = value;
      }
    }

    /// <summary>
    /// Once assigned, false is written explicitly; left unassigned, the field is absent, and a
    /// reader also ends up with false but with the flag down.
    /// </summary>
    [DataMember(Index = 5)]
    public bool PreviousMatchResultsViewed {
      get {
        return _previousMatchResultsViewed;
      }
      set {
        __isset.previousMatchResultsViewed = true;
        this._previousMatchResultsViewed = value;
      }
    }

    [DataMember(Index = 6)]
    public bool SeasonResultsViewed {
      get {
        return _seasonResultsViewed;
      }
      set {
        __isset.seasonResultsViewed = true;
        this._seasonResultsViewed = value;
      }
    }

    [DataMember(Index = 7)]
    public DateTimeUTC ExpectedNextMatchTime {
      get {
        return _expectedNextMatchTime;
      }
      set {
        __isset.expectedNextMatchTime = true;
        this._expectedNextMatchTime = value;
      }
    }

    [DataMember(Index = 8)]
    public GuildWarInfo PreviousGuildWarInfo {
      get {
        return _previousGuildWarInfo;
      }
      set {
        __isset.previousGuildWarInfo = true;
        this._previousGuildWarInfo = value;
      }
    }

    [DataMember(Index = 9)]
    public Dictionary<int, GuildLeaderboardPositionInfo> Positions {
      get {
        return _positions;
      }
      set {
        __isset.positions = true;
        this._positions = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      bool isset_activityId = false;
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
              ActivityId = iprot.ReadString();
              isset_activityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              // Unchecked cast: a number outside the GuildWarInfoState members is kept as it is.
              State = (GuildWarInfoState)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              // The new match is assigned, and flagged, before its own Read runs, so if that Read
              // throws the property holds a partly read object.
              CurrentMatch = new GuildWarMatch();
              CurrentMatch.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              PreviousMatchId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Bool) {
              PreviousMatchResultsViewed = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Bool) {
              SeasonResultsViewed = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Struct) {
              // Same order as field 3: assigned first, then filled.
              ExpectedNextMatchTime = new DateTimeUTC();
              ExpectedNextMatchTime.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Struct) {
              // Recurses into the previous war's record; each nested level needs its own
              // activityId or Read throws.
              PreviousGuildWarInfo = new GuildWarInfo();
              PreviousGuildWarInfo.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Map) {
              {
                // A fresh map replaces any earlier one; a repeated int key keeps its last value.
                Positions = new Dictionary<int, GuildLeaderboardPositionInfo>();
                TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  int _key3;
                  GuildLeaderboardPositionInfo _val4;
                  _key3 = iprot.ReadI32();
                  _val4 = new GuildLeaderboardPositionInfo();
                  _val4.Read(iprot);
                  Positions[_key3] = _val4;
                }
                iprot.ReadMapEnd();
              }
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
      // A throw here leaves the fields read so far assigned on this instance.
      if (!isset_activityId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildWarInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "activityId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ActivityId);
      oprot.WriteFieldEnd();
      // State is a value type, so it is written whenever flagged, default included.
      if (__isset.state) {
        field.Name = "state";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)State);
        oprot.WriteFieldEnd();
      }
      if (CurrentMatch != null && __isset.currentMatch) {
        field.Name = "currentMatch";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        CurrentMatch.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PreviousMatchId != null && __isset.previousMatchId) {
        field.Name = "previousMatchId";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PreviousMatchId);
        oprot.WriteFieldEnd();
      }
      if (__isset.previousMatchResultsViewed) {
        field.Name = "previousMatchResultsViewed";
        field.Type = TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(PreviousMatchResultsViewed);
        oprot.WriteFieldEnd();
      }
      if (__isset.seasonResultsViewed) {
        field.Name = "seasonResultsViewed";
        field.Type = TType.Bool;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(SeasonResultsViewed);
        oprot.WriteFieldEnd();
      }
      // Struct fields need a raised flag and a non-null value; CurrentMatch, ExpectedNextMatchTime
      // and PreviousGuildWarInfo are each dropped otherwise.
      if (ExpectedNextMatchTime != null && __isset.expectedNextMatchTime) {
        field.Name = "expectedNextMatchTime";
        field.Type = TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        ExpectedNextMatchTime.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (PreviousGuildWarInfo != null && __isset.previousGuildWarInfo) {
        field.Name = "previousGuildWarInfo";
        field.Type = TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        PreviousGuildWarInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Positions != null && __isset.positions) {
        field.Name = "positions";
        field.Type = TType.Map;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          // The count is taken before iterating, so Positions must not change during the write,
          // and every value must be non-null.
          oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Positions.Count));
          foreach (int _iter5 in Positions.Keys)
          {
            oprot.WriteI32(_iter5);
            Positions[_iter5].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildWarInfo(");
      __sb.Append(", ActivityId: ");
      __sb.Append(ActivityId);
      if (__isset.state) {
        __sb.Append(", State: ");
        __sb.Append(State);
      }
      if (CurrentMatch != null && __isset.currentMatch) {
        __sb.Append(", CurrentMatch: ");
        __sb.Append(CurrentMatch == null ? "<null>" : CurrentMatch.ToString());
      }
      if (PreviousMatchId != null && __isset.previousMatchId) {
        __sb.Append(", PreviousMatchId: ");
        __sb.Append(PreviousMatchId);
      }
      if (__isset.previousMatchResultsViewed) {
        __sb.Append(", PreviousMatchResultsViewed: ");
        __sb.Append(PreviousMatchResultsViewed);
      }
      if (__isset.seasonResultsViewed) {
        __sb.Append(", SeasonResultsViewed: ");
        __sb.Append(SeasonResultsViewed);
      }
      if (ExpectedNextMatchTime != null && __isset.expectedNextMatchTime) {
        __sb.Append(", ExpectedNextMatchTime: ");
        __sb.Append(ExpectedNextMatchTime == null ? "<null>" : ExpectedNextMatchTime.ToString());
      }
      // Prints the whole nested chain, one level inside another.
      if (PreviousGuildWarInfo != null && __isset.previousGuildWarInfo) {
        __sb.Append(", PreviousGuildWarInfo: ");
        __sb.Append(PreviousGuildWarInfo == null ? "<null>" : PreviousGuildWarInfo.ToString());
      }
      if (Positions != null && __isset.positions) {
        __sb.Append(", Positions: ");
        // Dictionaries print as their type name, not their entries.
        __sb.Append(Positions);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
