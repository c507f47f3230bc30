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
  /// What other players see of a player: name, tag, level, leader hero, last activity and guild.
  /// </summary>
  [Serializable]
  public partial class SocialBasicInfo : TAbstractBase, TBase
  {
    private string _displayWithTag;
    private int _level;
    private string _leaderConfigHeroId;
    private Hero _profileHero;
    private DateTimeUTC _lastActivity;
    private GuildBasicInfo _guildBasicInfo;

    /// <summary>
    /// Tracks which optional fields Write sends. Each setter raises its flag, even when given null,
    /// and nothing lowers one. Reference fields also need a non-null value to be written.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool displayWithTag;
      public bool level;
      public bool leaderConfigHeroId;
      public bool profileHero;
      public bool lastActivity;
      public bool guildBasicInfo;
    }

    public SocialBasicInfo() {
    }

    /// <summary>
    /// GamerId and Display are required: they have no flag, are always written, and Read throws
    /// INVALID_DATA when either is missing.
    /// </summary>
    [DataMember(Index = 1)]
    public string GamerId { get; set; }

    [DataMember(Index = 2)]
    public string Display { get; set; }

    [DataMember(Index = 3)]
    public string DisplayWithTag {
      get {
        return _displayWithTag;
      }
      set {
        __isset.displayWithTag = true;
        this._displayWithTag = value;
      }
    }

    [DataMember(Index = 4)]
    public int Level {
      get {
        return _level;
      }
      set {
        __isset.level = true;
        this._level = value;
      }
    }

    [DataMember(Index = 5)]
    public string LeaderConfigHeroId {
      get {
        return _leaderConfigHeroId;
      }
      set {
        __isset.leaderConfigHeroId = true;
        this._leaderConfigHeroId = value;
      }
    }

    [DataMember(Index = 6)]
    public Hero ProfileHero {
      get {
        return _profileHero;
      }
      set {
        __isset.profileHero = true;
        this._profileHero = value;
      }
    }

    [DataMember(Index = 7)]
    public DateTimeUTC LastActivity {
      get {
        return _lastActivity;
      }
      set {
        __isset.lastActivity = true;
        this._lastActivity = value;
      }
    }

    [DataMember(Index = 8)]
    public GuildBasicInfo GuildBasicInfo {
      get {
        return _guildBasicInfo;
      }
      set {
        __isset.guildBasicInfo = true;
        this._guildBasicInfo = value;
      }
    }

    /// <summary>
    /// Only GamerId and Display are required. Absent optional fields keep their old values and
    /// flags, so reading into a reused object keeps its earlier tag, level, hero and so on.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_gamerId = false;
      bool isset_display = false;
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
              GamerId = iprot.ReadString();
              isset_gamerId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Display = iprot.ReadString();
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              DisplayWithTag = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              LeaderConfigHeroId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              // A new Hero is made for each occurrence, so a repeated field 6 replaces the earlier
              // hero instead of merging into it.
              ProfileHero = new Hero();
              ProfileHero.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Struct) {
              LastActivity = new DateTimeUTC();
              LastActivity.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.Struct) {
              GuildBasicInfo = new GuildBasicInfo();
              GuildBasicInfo.Read(iprot);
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
      // Checked after ReadStructEnd, so the stream is already past this struct even when the read
      // fails.
      if (!isset_gamerId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("SocialBasicInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "gamerId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GamerId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Display);
      oprot.WriteFieldEnd();
      // Written only when the flag is set and the value is non-null. Setting DisplayWithTag to
      // null raises the flag yet still sends nothing.
      if (DisplayWithTag != null && __isset.displayWithTag) {
        field.Name = "displayWithTag";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DisplayWithTag);
        oprot.WriteFieldEnd();
      }
      // An int has no null state, so the flag alone decides. A Level set to 0 is sent and a Level
      // never set is not, and a fresh reader sees 0 either way.
      if (__isset.level) {
        field.Name = "level";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (LeaderConfigHeroId != null && __isset.leaderConfigHeroId) {
        field.Name = "leaderConfigHeroId";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LeaderConfigHeroId);
        oprot.WriteFieldEnd();
      }
      if (ProfileHero != null && __isset.profileHero) {
        field.Name = "profileHero";
        field.Type = TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        ProfileHero.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (LastActivity != null && __isset.lastActivity) {
        field.Name = "lastActivity";
        field.Type = TType.Struct;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        LastActivity.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (GuildBasicInfo != null && __isset.guildBasicInfo) {
        field.Name = "guildBasicInfo";
        field.Type = TType.Struct;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        GuildBasicInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Follows Write's conditions, so the text lists exactly the fields Write would send.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("SocialBasicInfo(");
      __sb.Append(", GamerId: ");
      __sb.Append(GamerId);
      __sb.Append(", Display: ");
      __sb.Append(Display);
      if (DisplayWithTag != null && __isset.displayWithTag) {
        __sb.Append(", DisplayWithTag: ");
        __sb.Append(DisplayWithTag);
      }
      if (__isset.level) {
        __sb.Append(", Level: ");
        __sb.Append(Level);
      }
      if (LeaderConfigHeroId != null && __isset.leaderConfigHeroId) {
        __sb.Append(", LeaderConfigHeroId: ");
        __sb.Append(LeaderConfigHeroId);
      }
      if (ProfileHero != null && __isset.profileHero) {
        __sb.Append(", ProfileHero: ");
        __sb.Append(ProfileHero == null ? "<null>" : ProfileHero.ToString());
      }
      if (LastActivity != null && __isset.lastActivity) {
        __sb.Append(", LastActivity: ");
        __sb.Append(LastActivity == null ? "<null>" : LastActivity.ToString());
      }
      if (GuildBasicInfo != null && __isset.guildBasicInfo) {
        __sb.Append(", GuildBasicInfo: ");
        __sb.Append(GuildBasicInfo == null ? "<null>" : GuildBasicInfo.ToString());
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
