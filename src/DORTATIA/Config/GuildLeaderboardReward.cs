/*
 * Holds one guild leaderboard reward entry and moves it to and from a Thrift protocol stream. Read
 * consumes fields in any order until the stop marker and skips unknown or mistyped fields. It then
 * throws if any of the six required fields never arrived. Write emits the fields in ascending ID
 * order and adds field 4 only when it was assigned and is non-null. The Isset struct records
 * whether that one optional field was assigned, and the property setter, Write and ToString all
 * rely on the same flag.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// Field IDs jump from 4 to 13 and act as wire identifiers. Read matches incoming fields by ID,
  /// so a renumbered field would fall to the default case and be skipped.
  /// </summary>
  [Serializable]
  public class GuildLeaderboardReward : TAbstractBase, TBase
  {
    /// <summary>
    /// Presence flags cover only the optional field. Required fields are tracked by local variables
    /// inside Read instead.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool leaderboardLeagueId;
    }

    [DataMember(Index = 1)]
    public string LeaderboardId { get; set; }

    [DataMember(Index = 2)]
    public string LeaderboardRibbonId { get; set; }

    [DataMember(Index = 3)]
    public GuildLeaderboardRewardRecipient Recipient { get; set; }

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
            // Assigning marks the field present even when the value is null. Write and ToString
            // also require a non-null value, so a null alone keeps the field out.
            __isset.leaderboardLeagueId = true;
            this._leaderboardLeagueId = value;
        }
    }

    [DataMember(Index = 13)]
    public LootItemType RewardType { get; set; }

    [DataMember(Index = 14)]
    public string RewardId { get; set; }

    [DataMember(Index = 15)]
    public int RewardAmount { get; set; }

    /// <summary>
    /// Public and mutable, so a caller can clear the flag to keep field 4 out of Write without
    /// touching the stored value.
    /// </summary>
    public Isset __isset;

    public GuildLeaderboardReward() : base() {
    }

    /// <summary>
    /// Fills every required field but leaves LeaderboardLeagueId unassigned, so its flag stays
    /// false and Write omits field 4 until the property is set.
    /// </summary>
    public GuildLeaderboardReward(string leaderboardId, string leaderboardRibbonId, GuildLeaderboardRewardRecipient recipient, LootItemType rewardType, string rewardId, int rewardAmount) : this() {
      this.LeaderboardId = leaderboardId;
      this.LeaderboardRibbonId = leaderboardRibbonId;
      this.Recipient = recipient;
      this.RewardType = rewardType;
      this.RewardId = rewardId;
      this.RewardAmount = rewardAmount;

    }

    public void Read(TProtocol iprot) {
      // Local flags for the required fields. A field counts only when it arrives with the expected
      // wire type.
      bool isset_leaderboardId = false;
      bool isset_leaderboardRibbonId = false;
      bool isset_recipient = false;
      bool isset_rewardType = false;
      bool isset_rewardId = false;
      bool isset_rewardAmount = false;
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
              // A known ID with an unexpected wire type is skipped rather than rejected, so this
              // required field then counts as missing in the checks after the loop.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              LeaderboardRibbonId = iprot.ReadString();
              isset_leaderboardRibbonId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              // The raw int is cast to the enum without a range check. C# converts any int, so a
              // value with no named member is stored as is.
              Recipient = (GuildLeaderboardRewardRecipient)iprot.ReadI32();
              isset_recipient = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              // Optional field with no local flag, because the property setter records its
              // presence in __isset.
              LeaderboardLeagueId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              RewardType = (LootItemType)iprot.ReadI32();
              isset_rewardType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.String) {
              RewardId = iprot.ReadString();
              isset_rewardId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I32) {
              RewardAmount = iprot.ReadI32();
              isset_rewardAmount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // IDs this type does not know are skipped whole, and reading continues with the next
            // field.
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run only after the struct end has been consumed, so a missing field throws
      // INVALID_DATA with the stream already past this struct. Fields read before the throw stay
      // assigned on the object.
      if (!isset_leaderboardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leaderboardRibbonId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_recipient)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rewardType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rewardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rewardAmount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Required fields are written unconditionally in ascending ID order, followed by the stop
    /// marker that ends Read's loop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildLeaderboardReward");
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
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LeaderboardRibbonId);
      oprot.WriteFieldEnd();
      field.Name = "recipient";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Recipient);
      oprot.WriteFieldEnd();
      // Both conditions must hold. A raised flag with a null value, or a value with a cleared
      // flag, leaves field 4 out.
      if ((LeaderboardLeagueId != null) && __isset.leaderboardLeagueId) {
        field.Name = "leaderboardLeagueId";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LeaderboardLeagueId);
        oprot.WriteFieldEnd();
      }
      field.Name = "rewardType";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)RewardType);
      oprot.WriteFieldEnd();
      field.Name = "rewardId";
      field.Type = TType.String;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RewardId);
      oprot.WriteFieldEnd();
      field.Name = "rewardAmount";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RewardAmount);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// LeaderboardLeagueId appears only under the same condition Write uses. Enums are appended
    /// through their ToString, which gives the member name, or the number when no member matches.
    /// </summary>
    public override string ToString()
    {
      var __sb__ = new StringBuilder("GuildLeaderboardReward(");
      __sb__.Append(", LeaderboardId: ");
      __sb__.Append(LeaderboardId);
      __sb__.Append(", LeaderboardRibbonId: ");
      __sb__.Append(LeaderboardRibbonId);
      __sb__.Append(", Recipient: ");
      __sb__.Append(Recipient);
      if ((LeaderboardLeagueId != null) && __isset.leaderboardLeagueId) {
        __sb__.Append(", LeaderboardLeagueId: ");
        __sb__.Append(LeaderboardLeagueId);
      }
      __sb__.Append(", RewardType: ");
      __sb__.Append(RewardType);
      __sb__.Append(", RewardId: ");
      __sb__.Append(RewardId);
      __sb__.Append(", RewardAmount: ");
      __sb__.Append(RewardAmount);
      __sb__.Append(")");
      return __sb__.ToString();
    }
  }

}
