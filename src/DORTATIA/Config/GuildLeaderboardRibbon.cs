/*
 * Describes one guild leaderboard ribbon with its start and end positions, display text, asset
 * ids, colours and two reward lists, and serializes it over a Thrift protocol. Read loops over
 * incoming fields until the stop marker, dispatching on field ID and skipping unknown or mistyped
 * fields. Nested LocalizedString and GuildLeaderboardReward values read themselves from the same
 * stream. After the loop, any of the twelve required fields that did not arrive causes a
 * TProtocolException. Write emits fields in ascending ID order, and the four optional ones are
 * gated by Isset flags that their property setters raise.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Field IDs are not contiguous and are matched by number in Read. Renumbering a field would send
  /// its incoming data to the default case, where it is skipped.
  /// </summary>
  [Serializable]
  public class GuildLeaderboardRibbon : TAbstractBase, TBase
  {
    /// <summary>
    /// Flags exist only for the four optional fields. Required fields have no lasting presence flag
    /// and are checked only during Read.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool leaderboardLeagueId;
      public bool localizedDisplay;
      public bool memberRewards;
      public bool leaderRewards;
    }

    [DataMember(Index = 1)]
    public string LeaderboardId { get; set; }

    [DataMember(Index = 3)]
    public string LeaderboardRibbonId { get; set; }

    private string _leaderboardLeagueId;
    [DataMember(Index = 4)]
    public string LeaderboardLeagueId
    {
        get
        {
            return _leaderboardLeagueId;
        }
        set
        {
            // The setter raises the flag even for null. Write and ToString also test for non-null,
            // so a null alone keeps field 4 out.
            __isset.leaderboardLeagueId = true;
            this._leaderboardLeagueId = value;
        }
    }

    /// <summary>
    /// Optional plain-string field 10 sits beside the required Display struct at ID 9, and Write
    /// can emit both.
    /// </summary>
    private string _localizedDisplay;
    [DataMember(Index = 10)]
    public string LocalizedDisplay
    {
        get
        {
            return _localizedDisplay;
        }
        set
        {
            __isset.localizedDisplay = true;
            this._localizedDisplay = value;
        }
    }

    /// <summary>
    /// Declared after LocalizedDisplay but carries ID 9, so Write emits it before field 10.
    /// Declaration order has no effect on the wire.
    /// </summary>
    [DataMember(Index = 9)]
    public LocalizedString Display { get; set; }

    [DataMember(Index = 11)]
    public int PositionStart { get; set; }

    [DataMember(Index = 12)]
    public int PositionEnd { get; set; }

    [DataMember(Index = 13)]
    public string TrophyAssetId { get; set; }

    [DataMember(Index = 14)]
    public string BannerAssetId { get; set; }

    [DataMember(Index = 15)]
    public string SubchildBannerAssetId { get; set; }

    [DataMember(Index = 16)]
    public string RibbonColor { get; set; }

    [DataMember(Index = 17)]
    public string PlayerRibbonColor { get; set; }

    private List<GuildLeaderboardReward> _memberRewards;
    [DataMember(Index = 20)]
    public List<GuildLeaderboardReward> MemberRewards
    {
        get
        {
            return _memberRewards;
        }
        set
        {
            // Replacing the list raises the flag, but changing its contents in place does not.
            // Write uses whatever Count the list has at the moment it writes.
            __isset.memberRewards = true;
            this._memberRewards = value;
        }
    }

    private List<GuildLeaderboardReward> _leaderRewards;
    [DataMember(Index = 21)]
    public List<GuildLeaderboardReward> LeaderRewards
    {
        get
        {
            return _leaderRewards;
        }
        set
        {
            __isset.leaderRewards = true;
            this._leaderRewards = value;
        }
    }

    [DataMember(Index = 22)]
    public string RewardFrameAssetId { get; set; }

    [DataMember(Index = 23)]
    public string GuildWarBannerAssetId { get; set; }

    /// <summary>
    /// Public, so callers can inspect or clear presence. Clearing memberRewards, for example, drops
    /// field 20 from Write while the list itself is kept.
    /// </summary>
    public Isset __isset;

    public GuildLeaderboardRibbon() : base() {
    }

    /// <summary>
    /// Takes only the twelve required values. The four optional properties stay unassigned with
    /// cleared flags, so Write omits fields 4, 10, 20 and 21 until they are set.
    /// </summary>
    public GuildLeaderboardRibbon(string leaderboardId, string leaderboardRibbonId, LocalizedString display, int positionStart, int positionEnd, string trophyAssetId, string bannerAssetId, string subchildBannerAssetId, string ribbonColor, string playerRibbonColor, string rewardFrameAssetId, string guildWarBannerAssetId) : this() {
      this.LeaderboardId = leaderboardId;
      this.LeaderboardRibbonId = leaderboardRibbonId;
      this.Display = display;
      this.PositionStart = positionStart;
      this.PositionEnd = positionEnd;
      this.TrophyAssetId = trophyAssetId;
      this.BannerAssetId = bannerAssetId;
      this.SubchildBannerAssetId = subchildBannerAssetId;
      this.RibbonColor = ribbonColor;
      this.PlayerRibbonColor = playerRibbonColor;
      this.RewardFrameAssetId = rewardFrameAssetId;
      this.GuildWarBannerAssetId = guildWarBannerAssetId;

    }

    public void Read(TProtocol iprot) {
      // Per-call flags for the twelve required fields. The four optional fields rely on the
      // setters' __isset flags instead.
      bool isset_leaderboardId = false;
      bool isset_leaderboardRibbonId = false;
      bool isset_display = false;
      bool isset_positionStart = false;
      bool isset_positionEnd = false;
      bool isset_trophyAssetId = false;
      bool isset_bannerAssetId = false;
      bool isset_subchildBannerAssetId = false;
      bool isset_ribbonColor = false;
      bool isset_playerRibbonColor = false;
      bool isset_rewardFrameAssetId = false;
      bool isset_guildWarBannerAssetId = false;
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
              LeaderboardId = iprot.ReadString();
              isset_leaderboardId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // No case handles ID 2, so an incoming field with that ID falls to the default case and
          // is skipped.
          case 3:
            if (field.Type == TType.String) {
              LeaderboardRibbonId = iprot.ReadString();
              isset_leaderboardRibbonId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              LeaderboardLeagueId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Case order does not matter, because the switch matches by ID and fields may arrive in
          // any order.
          case 10:
            if (field.Type == TType.String) {
              LocalizedDisplay = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.Struct) {
              // A fresh LocalizedString is created, and its own Read is handed the same protocol
              // to consume the nested struct.
              Display = new LocalizedString();
              Display.Read(iprot);
              isset_display = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              PositionStart = iprot.ReadI32();
              isset_positionStart = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              PositionEnd = iprot.ReadI32();
              isset_positionEnd = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String) {
              TrophyAssetId = iprot.ReadString();
              isset_trophyAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              BannerAssetId = iprot.ReadString();
              isset_bannerAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.String) {
              SubchildBannerAssetId = iprot.ReadString();
              isset_subchildBannerAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.String) {
              RibbonColor = iprot.ReadString();
              isset_ribbonColor = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.String) {
              PlayerRibbonColor = iprot.ReadString();
              isset_playerRibbonColor = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.List) {
              {
                // A new list replaces any earlier one, so if field 20 appears twice only the last
                // occurrence is kept. A header count of zero yields an empty list that is still
                // marked present.
                MemberRewards = new List<GuildLeaderboardReward>();
                TList _list38 = iprot.ReadListBegin();
                // The loop runs for the count given in the list header. Each element is a full
                // GuildLeaderboardReward whose Read throws INVALID_DATA when one of its required
                // fields is missing, which aborts this Read as well.
                for( int _i39 = 0; _i39 < _list38.Count; ++_i39)
                {
                  GuildLeaderboardReward _elem40;
                  _elem40 = new GuildLeaderboardReward();
                  _elem40.Read(iprot);
                  MemberRewards.Add(_elem40);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.List) {
              {
                // Same handling as field 20, applied to the leader list, including replacement on
                // a repeated field and the present flag for an empty list.
                LeaderRewards = new List<GuildLeaderboardReward>();
                TList _list41 = iprot.ReadListBegin();
                for( int _i42 = 0; _i42 < _list41.Count; ++_i42)
                {
                  GuildLeaderboardReward _elem43;
                  _elem43 = new GuildLeaderboardReward();
                  _elem43.Read(iprot);
                  LeaderRewards.Add(_elem43);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.String) {
              RewardFrameAssetId = iprot.ReadString();
              isset_rewardFrameAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.String) {
              GuildWarBannerAssetId = iprot.ReadString();
              isset_guildWarBannerAssetId = true;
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
      // These checks run after ReadStructEnd, and the first missing required field throws.
      // Properties already read stay assigned on this object.
      if (!isset_leaderboardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leaderboardRibbonId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_display)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_positionStart)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_positionEnd)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_trophyAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_bannerAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_subchildBannerAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_ribbonColor)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_playerRibbonColor)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rewardFrameAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_guildWarBannerAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes required fields unconditionally in ascending ID order and ends with the stop marker.
    /// Display must be non-null, because its Write is called on it directly.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildLeaderboardRibbon");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "leaderboardId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LeaderboardId);
      oprot.WriteFieldEnd();
      field.Name = "leaderboardRibbonId";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LeaderboardRibbonId);
      oprot.WriteFieldEnd();
      // Each optional field needs both a non-null value and a raised flag before it is written.
      if ((LeaderboardLeagueId != null) && __isset.leaderboardLeagueId) {
        field.Name = "leaderboardLeagueId";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LeaderboardLeagueId);
        oprot.WriteFieldEnd();
      }
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      // The nested struct writes itself between this field's begin and end markers, matching how
      // Read hands the stream to LocalizedString for ID 9.
      Display.Write(oprot);
      oprot.WriteFieldEnd();
      if ((LocalizedDisplay != null) && __isset.localizedDisplay) {
        field.Name = "localizedDisplay";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LocalizedDisplay);
        oprot.WriteFieldEnd();
      }
      field.Name = "positionStart";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PositionStart);
      oprot.WriteFieldEnd();
      field.Name = "positionEnd";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PositionEnd);
      oprot.WriteFieldEnd();
      field.Name = "trophyAssetId";
      field.Type = TType.String;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(TrophyAssetId);
      oprot.WriteFieldEnd();
      field.Name = "bannerAssetId";
      field.Type = TType.String;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(BannerAssetId);
      oprot.WriteFieldEnd();
      field.Name = "subchildBannerAssetId";
      field.Type = TType.String;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SubchildBannerAssetId);
      oprot.WriteFieldEnd();
      field.Name = "ribbonColor";
      field.Type = TType.String;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RibbonColor);
      oprot.WriteFieldEnd();
      field.Name = "playerRibbonColor";
      field.Type = TType.String;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PlayerRibbonColor);
      oprot.WriteFieldEnd();
      if ((MemberRewards != null) && __isset.memberRewards) {
        field.Name = "memberRewards";
        field.Type = TType.List;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        {
          // The header declares Struct elements and the list's current Count. Read loops exactly
          // that many times, so the count must equal the number of elements written after it.
          oprot.WriteListBegin(new TList(TType.Struct, MemberRewards.Count));
          foreach (GuildLeaderboardReward _iter44 in MemberRewards)
          {
            _iter44.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Leader rewards are written after member rewards, keeping IDs 20 and 21 in ascending order.
      // Each element writes itself through GuildLeaderboardReward.Write.
      if ((LeaderRewards != null) && __isset.leaderRewards) {
        field.Name = "leaderRewards";
        field.Type = TType.List;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, LeaderRewards.Count));
          foreach (GuildLeaderboardReward _iter45 in LeaderRewards)
          {
            _iter45.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "rewardFrameAssetId";
      field.Type = TType.String;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RewardFrameAssetId);
      oprot.WriteFieldEnd();
      field.Name = "guildWarBannerAssetId";
      field.Type = TType.String;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(GuildWarBannerAssetId);
      oprot.WriteFieldEnd();
      // The stop marker is what breaks Read's loop, so it must come after every field, including
      // the optional lists.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Uses Write's conditions for the optional fields. Display prints as "&lt;null&gt;" when
    /// unset, while a null string property appends nothing after its label.
    /// </summary>
    public override string ToString()
    {
      var __sb__ = new StringBuilder("GuildLeaderboardRibbon(");
      __sb__.Append(", LeaderboardId: ");
      __sb__.Append(LeaderboardId);
      __sb__.Append(", LeaderboardRibbonId: ");
      __sb__.Append(LeaderboardRibbonId);
      if ((LeaderboardLeagueId != null) && __isset.leaderboardLeagueId) {
        __sb__.Append(", LeaderboardLeagueId: ");
        __sb__.Append(LeaderboardLeagueId);
      }
      if ((LocalizedDisplay != null) && __isset.localizedDisplay) {
        __sb__.Append(", LocalizedDisplay: ");
        __sb__.Append(LocalizedDisplay);
      }
      __sb__.Append(", Display: ");
      __sb__.Append(Display== null ? "<null>" : Display.ToString());
      __sb__.Append(", PositionStart: ");
      __sb__.Append(PositionStart);
      __sb__.Append(", PositionEnd: ");
      __sb__.Append(PositionEnd);
      __sb__.Append(", TrophyAssetId: ");
      __sb__.Append(TrophyAssetId);
      __sb__.Append(", BannerAssetId: ");
      __sb__.Append(BannerAssetId);
      __sb__.Append(", SubchildBannerAssetId: ");
      __sb__.Append(SubchildBannerAssetId);
      __sb__.Append(", RibbonColor: ");
      __sb__.Append(RibbonColor);
      __sb__.Append(", PlayerRibbonColor: ");
      __sb__.Append(PlayerRibbonColor);
      if ((MemberRewards != null) && __isset.memberRewards) {
        __sb__.Append(", MemberRewards: ");
        __sb__.Append(MemberRewards);
      }
      if ((LeaderRewards != null) && __isset.leaderRewards) {
        __sb__.Append(", LeaderRewards: ");
        __sb__.Append(LeaderRewards);
      }
      __sb__.Append(", RewardFrameAssetId: ");
      __sb__.Append(RewardFrameAssetId);
      __sb__.Append(", GuildWarBannerAssetId: ");
      __sb__.Append(GuildWarBannerAssetId);
      __sb__.Append(")");
      return __sb__.ToString();
    }
  }

}
