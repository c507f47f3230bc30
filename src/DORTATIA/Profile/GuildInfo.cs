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
  /// The full record of a guild: its settings, members count and leaderboard standings.
  /// </summary>
  [Serializable]
  public partial class GuildInfo : TAbstractBase, TBase
  {
    private string _displayTag;
    private string _description;
    private string _locationId;
    private GuildJoinType _joinType;
    private int _memberCount;
    private string _guildEmblemId;
    private string _frameAssetId;
    private Dictionary<string, GuildLeaderboard> _guildLeaderboards;
    private Dictionary<string, string> _provisionalGuildLeaderboardPlacements;

    /// <summary>
    /// Each flag is raised by its property setter, even when the value is null or the type's
    /// default, and nothing here lowers it again. Write and ToString emit an optional field only
    /// when its flag is raised and, for reference types, when the value is also non-null.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool displayTag;
      public bool description;
      public bool locationId;
      public bool joinType;
      public bool memberCount;
      public bool guildEmblemId;
      public bool frameAssetId;
      public bool guildLeaderboards;
      public bool provisionalGuildLeaderboardPlacements;
    }

    /// <summary>
    /// Leaves every flag false, so a fresh instance writes only GuildId and Display.
    /// </summary>
    public GuildInfo() {
    }

    /// <summary>
    /// createTime has no field in this struct: it is taken and not kept.
    /// </summary>
    public GuildInfo(string guildId, DateTimeUTC createTime, string display, string displayTag, string description, GuildJoinType joinType, int memberCount, string locationId, string guildEmblemId, string frameAssetId, Dictionary<string, GuildLeaderboard> guildLeaderboards) : this() {
      // Setting through the properties raises the flags of fields 3 to 10, so JoinType and
      // MemberCount are written even when zero. ProvisionalGuildLeaderboardPlacements is not a
      // parameter, so its flag stays down.
      this.GuildId = guildId;
      this.Display = display;
      this.DisplayTag = displayTag;
      this.Description = description;
      this.JoinType = joinType;
      this.MemberCount = memberCount;
      this.LocationId = locationId;
      this.GuildEmblemId = guildEmblemId;
      this.FrameAssetId = frameAssetId;
      this.GuildLeaderboards = guildLeaderboards;
    }

    /// <summary>
    /// A deep copy, made by writing this struct and reading it back, so edits to the copy leave
    /// this one as it was.
    /// </summary>
    public GuildInfo CopySelf() {
      var stream = new System.IO.MemoryStream();
      // A flagged field holding null is not written, so the copy comes back with that field's flag
      // false.
      Write(new TCompactProtocol(new TStreamTransport(null, stream)));
      // Rewind before reading; reading from the end position would find no struct.
      stream.Position = 0;
      var copy = new GuildInfo();
      copy.Read(new TCompactProtocol(new TStreamTransport(stream, null)));
      return copy;
    }

    /// <summary>
    /// GuildId and Display have no flags: Write always emits them, and Read throws when either is
    /// absent.
    /// </summary>
    [DataMember(Index = 1)]
    public string GuildId { get; set; }

    [DataMember(Index = 2)]
    public string Display { get; set; }

    [DataMember(Index = 3)]
    public string DisplayTag {
      get {
        return _displayTag;
      }
      set {
        // Raised even for null; Write still drops a null tag.
        __isset.displayTag = true;
        this._displayTag = value;
      }
    }

    [DataMember(Index = 4)]
    public string Description {
      get {
        return _description;
      }
      set {
        __isset.description = true;
        this._description = value;
      }
    }

    [DataMember(Index = 5)]
    public string LocationId {
      get {
        return _locationId;
      }
      set {
        __isset.locationId = true;
        this._locationId = value;
      }
    }

    [DataMember(Index = 6)]
    public GuildJoinType JoinType {
      get {
        return _joinType;
      }
      // A value type has no null to fall back on, so once assigned it is always written, 0
      // included.
      set {
        __isset.joinType = true;
        this._joinType = value;
      }
    }

    [DataMember(Index = 7)]
    public int MemberCount {
      get {
        return _memberCount;
      }
      set {
        __isset.memberCount = true;
        this._memberCount = value;
      }
    }

    [DataMember(Index = 8)]
    public string GuildEmblemId {
      get {
        return _guildEmblemId;
      }
      set {
        __isset.guildEmblemId = true;
        this._guildEmblemId = value;
      }
    }

    [DataMember(Index = 9)]
    public string FrameAssetId {
      get {
        return _frameAssetId;
      }
      set {
        __isset.frameAssetId = true;
        this._frameAssetId = value;
      }
    }

    [DataMember(Index = 10)]
    public Dictionary<string, GuildLeaderboard> GuildLeaderboards {
      get {
        return _guildLeaderboards;
      }
      set {
        __isset.guildLeaderboards = true;
        this._guildLeaderboards = value;
      }
    }

    [DataMember(Index = 11)]
    public Dictionary<string, string> ProvisionalGuildLeaderboardPlacements {
      get {
        return _provisionalGuildLeaderboardPlacements;
      }
      set {
        __isset.provisionalGuildLeaderboardPlacements = true;
        this._provisionalGuildLeaderboardPlacements = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // Required fields are tracked locally and checked only after the stop field, so fields may
      // arrive in any order.
      bool isset_guildId = false;
      bool isset_display = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // An unknown ID, or a known ID with an unexpected wire type, is skipped rather than
        // rejected, and the property keeps its previous value.
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              GuildId = iprot.ReadString();
              isset_guildId = true;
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
              DisplayTag = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Description = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              LocationId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              // The cast does not check that the number names a defined GuildJoinType member;
              // unknown values pass through as they are.
              JoinType = (GuildJoinType)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I32) {
              MemberCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              GuildEmblemId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              FrameAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Map) {
              {
                // Replaces any earlier map, even when the wire map is empty. A key repeated on the
                // wire keeps its last value.
                GuildLeaderboards = new Dictionary<string, GuildLeaderboard>();
                TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  string _key3;
                  GuildLeaderboard _val4;
                  _key3 = iprot.ReadString();
                  _val4 = new GuildLeaderboard();
                  _val4.Read(iprot);
                  GuildLeaderboards[_key3] = _val4;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Map) {
              {
                // Same rules as field 10: a fresh map, and the last duplicate key wins.
                ProvisionalGuildLeaderboardPlacements = new Dictionary<string, string>();
                TMap _map5 = iprot.ReadMapBegin();
                for( int _i6 = 0; _i6 < _map5.Count; ++_i6)
                {
                  string _key7;
                  string _val8;
                  _key7 = iprot.ReadString();
                  _val8 = iprot.ReadString();
                  ProvisionalGuildLeaderboardPlacements[_key7] = _val8;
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
      // By this point the fields read so far are already assigned on this instance, so a throw
      // here leaves it partly filled.
      if (!isset_guildId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "guildId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GuildId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Display);
      oprot.WriteFieldEnd();
      // Optional reference fields need both a raised flag and a non-null value; either one alone
      // leaves the field out.
      if (DisplayTag != null && __isset.displayTag) {
        field.Name = "displayTag";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DisplayTag);
        oprot.WriteFieldEnd();
      }
      if (Description != null && __isset.description) {
        field.Name = "description";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      if (LocationId != null && __isset.locationId) {
        field.Name = "locationId";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocationId);
        oprot.WriteFieldEnd();
      }
      // Value-type fields depend on the flag alone.
      if (__isset.joinType) {
        field.Name = "joinType";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)JoinType);
        oprot.WriteFieldEnd();
      }
      if (__isset.memberCount) {
        field.Name = "memberCount";
        field.Type = TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MemberCount);
        oprot.WriteFieldEnd();
      }
      if (GuildEmblemId != null && __isset.guildEmblemId) {
        field.Name = "guildEmblemId";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GuildEmblemId);
        oprot.WriteFieldEnd();
      }
      if (FrameAssetId != null && __isset.frameAssetId) {
        field.Name = "frameAssetId";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(FrameAssetId);
        oprot.WriteFieldEnd();
      }
      if (GuildLeaderboards != null && __isset.guildLeaderboards) {
        field.Name = "guildLeaderboards";
        field.Type = TType.Map;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          // The count comes from the dictionary before the loop, so the map must not change while
          // it is being written. Every value is written through its own Write, so none may be
          // null.
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, GuildLeaderboards.Count));
          foreach (string _iter9 in GuildLeaderboards.Keys)
          {
            oprot.WriteString(_iter9);
            GuildLeaderboards[_iter9].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ProvisionalGuildLeaderboardPlacements != null && __isset.provisionalGuildLeaderboardPlacements) {
        field.Name = "provisionalGuildLeaderboardPlacements";
        field.Type = TType.Map;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new TMap(TType.String, TType.String, ProvisionalGuildLeaderboardPlacements.Count));
          foreach (string _iter10 in ProvisionalGuildLeaderboardPlacements.Keys)
          {
            oprot.WriteString(_iter10);
            oprot.WriteString(ProvisionalGuildLeaderboardPlacements[_iter10]);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Dictionaries print as their type name, not their entries.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildInfo(");
      __sb.Append(", GuildId: ");
      __sb.Append(GuildId);
      __sb.Append(", Display: ");
      __sb.Append(Display);
      if (DisplayTag != null && __isset.displayTag) {
        __sb.Append(", DisplayTag: ");
        __sb.Append(DisplayTag);
      }
      if (Description != null && __isset.description) {
        __sb.Append(", Description: ");
        __sb.Append(Description);
      }
      if (LocationId != null && __isset.locationId) {
        __sb.Append(", LocationId: ");
        __sb.Append(LocationId);
      }
      if (__isset.joinType) {
        __sb.Append(", JoinType: ");
        __sb.Append(JoinType);
      }
      if (__isset.memberCount) {
        __sb.Append(", MemberCount: ");
        __sb.Append(MemberCount);
      }
      if (GuildEmblemId != null && __isset.guildEmblemId) {
        __sb.Append(", GuildEmblemId: ");
        __sb.Append(GuildEmblemId);
      }
      if (FrameAssetId != null && __isset.frameAssetId) {
        __sb.Append(", FrameAssetId: ");
        __sb.Append(FrameAssetId);
      }
      if (GuildLeaderboards != null && __isset.guildLeaderboards) {
        __sb.Append(", GuildLeaderboards: ");
        __sb.Append(GuildLeaderboards);
      }
      if (ProvisionalGuildLeaderboardPlacements != null && __isset.provisionalGuildLeaderboardPlacements) {
        __sb.Append(", ProvisionalGuildLeaderboardPlacements: ");
        __sb.Append(ProvisionalGuildLeaderboardPlacements);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
