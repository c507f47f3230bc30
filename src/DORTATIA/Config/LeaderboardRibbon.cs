/*
 * Describes a ribbon, a span of positions from PositionStart to PositionEnd within one league of a
 * leaderboard. Each ribbon carries display text, trophy and banner asset IDs, two colors and an
 * optional list of LeaderboardReward entries, and is serialized as a Thrift struct. Eleven fields
 * are required: Read throws TProtocolException when any of them is absent, and Write emits them
 * unconditionally. LocalizedDisplay and Rewards are optional. Their setters raise flags in
 * __isset, and Write and ToString include each one only when its flag is set and its value is not
 * null. The Display struct and each reward use their own Read and Write, so their rules apply
 * inside this struct.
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
  /// A portion of a league that is used to create "baby leagues" for specific positions in the league
  /// </summary>
  [Serializable]
  public class LeaderboardRibbon : TAbstractBase, TBase {
    /// <summary>
    /// Backing field for the optional LocalizedDisplay; kept separate so the property setter can
    /// record presence in __isset.
    /// </summary>
    private string _localizedDisplay;
    /// <summary>
    /// Backing field for the optional Rewards list; as with LocalizedDisplay, the setter raises the
    /// matching __isset flag.
    /// </summary>
    private List<LeaderboardReward> _rewards;


    /// <summary>
    /// Both __isset flags start false, so a fresh ribbon omits LocalizedDisplay and Rewards from
    /// Write until they are assigned.
    /// </summary>
    public LeaderboardRibbon() {
    }

    /// <summary>
    /// A ribbon covering a range of positions within a league of a leader board
    /// </summary>
    /// <param name="leaderboardId">Leader board for which this ribbon applies</param>
    /// <param name="leaderboardLeagueId">League within the leader board for which this ribbon applies</param>
    /// <param name="leaderboardRibbonId">ID of this ribbon</param>
    /// <param name="display">Display information</param>
    /// <param name="positionStart">Lowest position to which this ribbon applies</param>
    /// <param name="positionEnd">Highest position to which this ribbon applies</param>
    /// <param name="trophyAssetId">Trophy Asset ID to display for players within this ribbon</param>
    /// <param name="bannerAssetId">Banner Asset ID to display for this ribbon</param>
    /// <param name="subchildBannerAssetId">Banner Asset ID to display within the child league list for this league</param>
    /// <param name="ribbonColor">Ribbon color for other players in this ribbon</param>
    /// <param name="playerRibbonColor">Ribbon color for the player's own entry in this ribbon</param>
    public LeaderboardRibbon(string leaderboardId, string leaderboardLeagueId, string leaderboardRibbonId, LocalizedString display, int positionStart, int positionEnd, string trophyAssetId, string bannerAssetId, string subchildBannerAssetId, string ribbonColor, string playerRibbonColor) : this() {
      // The constructor sets only the required fields; LocalizedDisplay and Rewards stay unset and
      // unflagged unless assigned afterwards.
      this.LeaderboardId = leaderboardId;
      this.LeaderboardLeagueId = leaderboardLeagueId;
      this.LeaderboardRibbonId = leaderboardRibbonId;
      this.Display = display;
      this.PositionStart = positionStart;
      this.PositionEnd = positionEnd;
      this.TrophyAssetId = trophyAssetId;
      this.BannerAssetId = bannerAssetId;
      this.SubchildBannerAssetId = subchildBannerAssetId;
      this.RibbonColor = ribbonColor;
      this.PlayerRibbonColor = playerRibbonColor;
    }

    [DataMember(Index = 1)]
    public string LeaderboardId { get; set; }
    [DataMember(Index = 2)]
    public string LeaderboardLeagueId { get; set; }
    [DataMember(Index = 3)]
    public string LeaderboardRibbonId { get; set; }
    /// <summary>
    /// Optional string under field ID 10. Assigning any value, even null, sets the flag, but Write
    /// still skips a null value through its own null check.
    /// </summary>
    [DataMember(Index = 10)]
    public string LocalizedDisplay {
      get {
        return _localizedDisplay;
      }
      set {
        __isset.localizedDisplay = true;
        this._localizedDisplay = value;
      }
    }

    /// <summary>
    /// Display is field 9 although it is declared after field 10; Write emits fields by ID, so
    /// display goes out before localizedDisplay.
    /// </summary>
    [DataMember(Index = 9)]
    public LocalizedString Display { get; set; }
    /// <summary>
    /// The two positions are stored and written as given; nothing here checks that PositionStart is
    /// not greater than PositionEnd.
    /// </summary>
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
    /// <summary>
    /// Optional list under field ID 20. Assigning through the setter flags it; changing the
    /// existing list's contents does not touch the flag.
    /// </summary>
    [DataMember(Index = 20)]
    public List<LeaderboardReward> Rewards {
      get {
        return _rewards;
      }
      set {
        __isset.rewards = true;
        this._rewards = value;
      }
    }


    /// <summary>
    /// Public so callers can clear a flag directly, which drops that optional field from Write and
    /// ToString without discarding the stored value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool localizedDisplay;
      public bool rewards;
    }

    public void Read (TProtocol iprot)
    {
      // The eleven locals track the required fields for this call only; optional fields are
      // tracked through their property setters instead.
      bool isset_leaderboardId = false;
      bool isset_leaderboardLeagueId = false;
      bool isset_leaderboardRibbonId = false;
      bool isset_display = false;
      bool isset_positionStart = false;
      bool isset_positionEnd = false;
      bool isset_trophyAssetId = false;
      bool isset_bannerAssetId = false;
      bool isset_subchildBannerAssetId = false;
      bool isset_ribbonColor = false;
      bool isset_playerRibbonColor = false;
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
              LeaderboardLeagueId = iprot.ReadString();
              isset_leaderboardLeagueId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              LeaderboardRibbonId = iprot.ReadString();
              isset_leaderboardRibbonId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              // Assigning through the property also sets __isset.localizedDisplay, so a ribbon
              // that was read writes the field back out.
              LocalizedDisplay = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            // Each occurrence of field 9 replaces Display with a new LocalizedString, whose own
            // Read consumes the nested struct up to its Stop marker.
            if (field.Type == TType.Struct) {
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
            // The list header gives the element count. For example, a header of (Struct, 2) reads
            // exactly two LeaderboardReward structs. A repeated field 20 replaces the list instead
            // of appending to it.
            if (field.Type == TType.List) {
              {
                // Assigned through the property so that __isset.rewards becomes true even when the
                // list turns out to be empty.
                Rewards = new List<LeaderboardReward>();
                TList rewardList = iprot.ReadListBegin();
                for( int rewardIndex = 0; rewardIndex < rewardList.Count; ++rewardIndex)
                {
                  LeaderboardReward reward;
                  reward = new LeaderboardReward();
                  // If any element lacks one of its six required fields, its Read throws, and the
                  // ribbon's Read stops partway through the list.
                  reward.Read(iprot);
                  Rewards.Add(reward);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognized IDs are skipped, so newer data with extra fields can still be loaded.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      // Only required fields are checked. If LocalizedDisplay or Rewards is absent, the property
      // and its __isset flag keep whatever they held before Read, which matters when an instance
      // is reused.
      iprot.ReadStructEnd();
      if (!isset_leaderboardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leaderboardLeagueId)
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
    }

    /// <summary>
    /// Fields are written in ascending ID order (1, 2, 3, 9, 10, 11 to 17, 20), with the two
    /// optional ones included only when present.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LeaderboardRibbon");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "leaderboardId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LeaderboardId);
      oprot.WriteFieldEnd();
      field.Name = "leaderboardLeagueId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LeaderboardLeagueId);
      oprot.WriteFieldEnd();
      field.Name = "leaderboardRibbonId";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LeaderboardRibbonId);
      oprot.WriteFieldEnd();
      field.Name = "display";
      field.Type = TType.Struct;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      // Display.Write is called directly, so Display must be non-null before Write is called.
      Display.Write(oprot);
      oprot.WriteFieldEnd();
      // Both conditions are needed: the flag alone still lets a null value through, and a non-null
      // value whose flag was cleared is left out.
      if (LocalizedDisplay != null && __isset.localizedDisplay) {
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
      // An empty but flagged list is still written, as a list header with a count of zero, and
      // reads back as an empty list rather than null.
      if (Rewards != null && __isset.rewards) {
        field.Name = "rewards";
        field.Type = TType.List;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        {
          // The header declares the element type and count; for three rewards it is (Struct, 3),
          // followed by the three structs in list order.
          oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
          foreach (LeaderboardReward reward in Rewards)
          {
            reward.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("LeaderboardRibbon(");
      __sb.Append(", LeaderboardId: ");
      __sb.Append(this.LeaderboardId);
      __sb.Append(", LeaderboardLeagueId: ");
      __sb.Append(this.LeaderboardLeagueId);
      __sb.Append(", LeaderboardRibbonId: ");
      __sb.Append(this.LeaderboardRibbonId);
      // Uses the same presence rule as Write, so the text lists exactly the optional fields that
      // Write would emit.
      if (LocalizedDisplay != null && __isset.localizedDisplay) {
        __sb.Append(", LocalizedDisplay: ");
        __sb.Append(this.LocalizedDisplay);
      }
      __sb.Append(", Display: ");
      // A null Display prints as "<null>" rather than appending nothing as the string fields do.
      __sb.Append(this.Display== null ? "<null>" : this.Display.ToString());
      __sb.Append(", PositionStart: ");
      __sb.Append(this.PositionStart);
      __sb.Append(", PositionEnd: ");
      __sb.Append(this.PositionEnd);
      __sb.Append(", TrophyAssetId: ");
      __sb.Append(this.TrophyAssetId);
      __sb.Append(", BannerAssetId: ");
      __sb.Append(this.BannerAssetId);
      __sb.Append(", SubchildBannerAssetId: ");
      __sb.Append(this.SubchildBannerAssetId);
      __sb.Append(", RibbonColor: ");
      __sb.Append(this.RibbonColor);
      __sb.Append(", PlayerRibbonColor: ");
      __sb.Append(this.PlayerRibbonColor);
      if (Rewards != null && __isset.rewards) {
        __sb.Append(", Rewards: ");
        __sb.Append(this.Rewards);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
