using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using DORTATIA.Config;

namespace DORTATIA.Profile
{
  /// <summary>
  /// One match of a guild war between the player's guild and an enemy guild.
  /// </summary>
  [Serializable]
  public partial class GuildWarMatch : TAbstractBase, TBase
  {
    private GuildInfo _myGuild;
    private GuildInfo _enemyGuild;
    private int _myGuildKillCount;
    private int _enemyGuildKillCount;
    private DateTimeUTC _endTime;

    /// <summary>
    /// Records which optional fields were assigned, so a 0 kill count or a null guild that was sent
    /// can be told from one never set. MatchId and ActivityId have no flag: they are required, and
    /// Read tracks them itself.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool myGuild;
      public bool enemyGuild;
      public bool myGuildKillCount;
      public bool enemyGuildKillCount;
      public bool endTime;
    }

    /// <summary>
    /// The two sides of a match, as seen from the player: their own guild and the enemy guild.
    /// </summary>
    public enum Side {
      Ours,
      Theirs
    }

    public GuildWarMatch() {
    }

    [DataMember(Index = 1)]
    public string MatchId { get; set; }

    [DataMember(Index = 2)]
    public string ActivityId { get; set; }

    [DataMember(Index = 3)]
    public GuildInfo MyGuild {
      get {
        return _myGuild;
      }
      // Any assignment sets the flag, even null. Write then sends a set 0 count but still drops a
      // null guild.
      set {
        __isset.myGuild = true;
        this._myGuild = value;
      }
    }

    [DataMember(Index = 4)]
    public GuildInfo EnemyGuild {
      get {
        return _enemyGuild;
      }
      set {
        __isset.enemyGuild = true;
        this._enemyGuild = value;
      }
    }

    [DataMember(Index = 5)]
    public int MyGuildKillCount {
      get {
        return _myGuildKillCount;
      }
      set {
        __isset.myGuildKillCount = true;
        this._myGuildKillCount = value;
      }
    }

    [DataMember(Index = 6)]
    public int EnemyGuildKillCount {
      get {
        return _enemyGuildKillCount;
      }
      set {
        __isset.enemyGuildKillCount = true;
        this._enemyGuildKillCount = value;
      }
    }

    [DataMember(Index = 7)]
    public DateTimeUTC EndTime {
      get {
        return _endTime;
      }
      set {
        __isset.endTime = true;
        this._endTime = value;
      }
    }

    /// <summary>
    /// Reads fields in any order until Stop. A field with an unknown id, or a known id with the
    /// wrong wire type, is skipped and leaves its property as it was, so fields from newer senders
    /// are ignored.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_matchId = false;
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
              MatchId = iprot.ReadString();
              isset_matchId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              ActivityId = iprot.ReadString();
              isset_activityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              // The property is assigned before the nested Read, so its flag is already true if
              // that Read throws.
              MyGuild = new GuildInfo();
              MyGuild.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              EnemyGuild = new GuildInfo();
              EnemyGuild.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              MyGuildKillCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              EnemyGuildKillCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Struct) {
              EndTime = new DateTimeUTC();
              EndTime.Read(iprot);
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
      // The required ids are checked only after the whole struct is consumed, so a missing one
      // fails with INVALID_DATA even when every other field read well.
      if (!isset_matchId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_activityId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// matchId and activityId are always written. Optional fields go out only when their flag is
    /// set and, for structs, the value is non-null, so the reader sees only what was assigned.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildWarMatch");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field, and each block sets name, type and id before
      // WriteFieldBegin.
      TField field = new TField();
      field.Name = "matchId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(MatchId);
      oprot.WriteFieldEnd();
      field.Name = "activityId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ActivityId);
      oprot.WriteFieldEnd();
      if (MyGuild != null && __isset.myGuild) {
        field.Name = "myGuild";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        MyGuild.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (EnemyGuild != null && __isset.enemyGuild) {
        field.Name = "enemyGuild";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        EnemyGuild.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.myGuildKillCount) {
        field.Name = "myGuildKillCount";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MyGuildKillCount);
        oprot.WriteFieldEnd();
      }
      if (__isset.enemyGuildKillCount) {
        field.Name = "enemyGuildKillCount";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(EnemyGuildKillCount);
        oprot.WriteFieldEnd();
      }
      if (EndTime != null && __isset.endTime) {
        field.Name = "endTime";
        field.Type = TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        EndTime.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the field loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Optional fields appear only when Write would send them, so the text matches the wire
    /// content.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildWarMatch(");
      __sb.Append(", MatchId: ");
      __sb.Append(MatchId);
      __sb.Append(", ActivityId: ");
      __sb.Append(ActivityId);
      if (MyGuild != null && __isset.myGuild) {
        __sb.Append(", MyGuild: ");
        __sb.Append(MyGuild == null ? "<null>" : MyGuild.ToString());
      }
      if (EnemyGuild != null && __isset.enemyGuild) {
        __sb.Append(", EnemyGuild: ");
        __sb.Append(EnemyGuild == null ? "<null>" : EnemyGuild.ToString());
      }
      if (__isset.myGuildKillCount) {
        __sb.Append(", MyGuildKillCount: ");
        __sb.Append(MyGuildKillCount);
      }
      if (__isset.enemyGuildKillCount) {
        __sb.Append(", EnemyGuildKillCount: ");
        __sb.Append(EnemyGuildKillCount);
      }
      if (EndTime != null && __isset.endTime) {
        __sb.Append(", EndTime: ");
        __sb.Append(EndTime == null ? "<null>" : EndTime.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
