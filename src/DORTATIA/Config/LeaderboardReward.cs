/*
 * Describes a single loot reward given for a ribbon inside a league of a leaderboard: three string
 * IDs that place it, plus the loot type, loot ID and amount. It is serialized as a Thrift struct.
 * LeaderboardRibbon.Read builds one of these for each element of a ribbon's reward list, so these
 * rules apply to every listed reward. Read loops over fields until a Stop marker and skips unknown
 * IDs and mismatched types. When any of the six fields is absent, Read fails with
 * TProtocolException. Write always emits all six fields in ascending ID order. The loot type
 * travels as a plain 32-bit integer, cast to LootItemType on read and back to int on write.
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
  /// A reward for a ranking in a leaderboard within a league
  /// </summary>
  [Serializable]
  public class LeaderboardReward : TAbstractBase, TBase {
    /// <summary>
    /// Parameterless so that LeaderboardRibbon.Read can create an empty instance and fill it by
    /// calling Read.
    /// </summary>
    public LeaderboardReward() {
    }

    /// <summary>
    /// A reward for a ranking in a leaderboard
    /// </summary>
    /// <param name="leaderboardId">Leader board for which this reward applies</param>
    /// <param name="leaderboardLeagueId">League within the leader board for which this reward applies</param>
    /// <param name="leaderboardRibbonId">Ribbon within the leader board/league for which this reward applies</param>
    /// <param name="rewardType">Type of the loot item being awarded to a player within the reward</param>
    /// <param name="rewardId">ID of the loot item being awarded to a player within the reward</param>
    /// <param name="rewardAmount">Amount of the loot item being awarded to a player within the reward</param>
    public LeaderboardReward(string leaderboardId, string leaderboardLeagueId, string leaderboardRibbonId, LootItemType rewardType, string rewardId, int rewardAmount) : this() {
      // Copies the six values as given, without validating them; Read and Write are the only
      // places that enforce that fields are present.
      this.LeaderboardId = leaderboardId;
      this.LeaderboardLeagueId = leaderboardLeagueId;
      this.LeaderboardRibbonId = leaderboardRibbonId;
      this.RewardType = rewardType;
      this.RewardId = rewardId;
      this.RewardAmount = rewardAmount;
    }

    /// <summary>
    /// Field IDs 1 to 3 are the three place-identifying strings; IDs 13 to 15 describe the loot.
    /// The gap between them is part of the wire format.
    /// </summary>
    [DataMember(Index = 1)]
    public string LeaderboardId { get; set; }
    [DataMember(Index = 2)]
    public string LeaderboardLeagueId { get; set; }
    [DataMember(Index = 3)]
    public string LeaderboardRibbonId { get; set; }
    /// <summary>
    /// Sent on the wire as its underlying 32-bit integer rather than by name.
    /// </summary>
    [DataMember(Index = 13)]
    public LootItemType RewardType { get; set; }
    [DataMember(Index = 14)]
    public string RewardId { get; set; }
    [DataMember(Index = 15)]
    public int RewardAmount { get; set; }

    public void Read (TProtocol iprot)
    {
      // Six local flags, one per required field, start false for every call; Read sets a flag only
      // when its field arrives with the expected type.
      bool isset_leaderboardId = false;
      bool isset_leaderboardLeagueId = false;
      bool isset_leaderboardRibbonId = false;
      bool isset_rewardType = false;
      bool isset_rewardId = false;
      bool isset_rewardAmount = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        // The switch matches on the field ID alone, so the fields may arrive in any order.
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
          case 13:
            if (field.Type == TType.I32) {
              // The C# enum cast does not validate, so an integer with no named LootItemType
              // member is stored as is; for example, 99 becomes (LootItemType)99.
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
          // A non-I32 field under ID 15 is skipped, leaving RewardAmount unset and triggering the
          // exception below.
          case 15:
            if (field.Type == TType.I32) {
              RewardAmount = iprot.ReadI32();
              isset_rewardAmount = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs other than 1, 2, 3, 13, 14 and 15 are consumed and discarded.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // When a check fails, the properties already read keep their new values, so a partly filled
      // object remains after the exception.
      if (!isset_leaderboardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leaderboardLeagueId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_leaderboardRibbonId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rewardType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rewardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rewardAmount)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Reuses one TField instance for every field, overwriting its name, type and ID before each
    /// WriteFieldBegin.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LeaderboardReward");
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
      field.Name = "rewardType";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      // The enum is cast back to int to match the I32 type that Read expects for ID 13.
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
      // The Stop marker is what ends the field loop in Read.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Enum values are appended by name where one exists, and strings are appended raw; null
      // strings add nothing.
      StringBuilder __sb = new StringBuilder("LeaderboardReward(");
      __sb.Append(", LeaderboardId: ");
      __sb.Append(this.LeaderboardId);
      __sb.Append(", LeaderboardLeagueId: ");
      __sb.Append(this.LeaderboardLeagueId);
      __sb.Append(", LeaderboardRibbonId: ");
      __sb.Append(this.LeaderboardRibbonId);
      __sb.Append(", RewardType: ");
      __sb.Append(this.RewardType);
      __sb.Append(", RewardId: ");
      __sb.Append(this.RewardId);
      __sb.Append(", RewardAmount: ");
      __sb.Append(this.RewardAmount);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
