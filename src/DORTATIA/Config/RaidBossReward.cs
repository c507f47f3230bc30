/*
 * Holds one raid boss reward config record: an id, a loot type, an item id, a base amount, a
 * growth factor and a curve id. Read and Write move these six values through a Thrift protocol
 * under field ids 1 to 6, the same numbers as the DataMember indexes. Read requires all six, and
 * Write always emits all six. RewardAmountAtLevel combines the base and growth with a per-level
 * multiplier looked up by RewardCurveId in ConfigManager's curve table, so that table must be
 * loaded before it is called.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Protocol;
using UnityEngine;

namespace DORTATIA.Config
{
  [Serializable]
  public class RaidBossReward : TAbstractBase, TBase
  {

    public RaidBossReward() {
    }

    /// <summary>
    /// Assigns all six properties as given, with no checks, so any value, including null strings,
    /// is stored unchanged.
    /// </summary>
    public RaidBossReward(string raidBossRewardId, LootItemType rewardType, string rewardItemId, int rewardBase, double rewardGrowth, string rewardCurveId) : this() {
      this.RaidBossRewardId = raidBossRewardId;

      this.RewardType = rewardType;

      this.RewardItemId = rewardItemId;

      this.RewardBase = rewardBase;

      this.RewardGrowth = rewardGrowth;

      this.RewardCurveId = rewardCurveId;
    }

    /// <summary>
    /// Based on the supplied level and curve id stored in this RaidBossReward, returns the amount
    /// of reward the user should receive for killing the raid boss at this level. Useful for 
    /// when the user wants to see the amount of loot they will receive without the work of
    /// actually killing the boss.
    /// </summary>
    /// <returns>The amount at level.</returns>
    /// <param name="level">Level.</param>
    public int RewardAmountAtLevel(int level) {
      // The curve is found by this record's curve id, and the level is then used directly as a
      // list index, so level must run from 0 to the curve's count minus one or the List indexer
      // throws.
      List<RaidBossCurve> curvePoints = ConfigManager.Data.RaidBossCurves[this.RewardCurveId];
      // Growth times multiplier is computed in double, cast to float, added to the base and
      // floored; for example, base 100, growth 2.5 and multiplier 3 give 100 + 7.5 = 107.5, which
      // floors to 107, and a negative total such as -0.5 floors to -1.
      int reward = Mathf.FloorToInt(this.RewardBase + (float)(this.RewardGrowth * curvePoints[level].Multiplier));
      return reward;
    }

    #region Properties
    [DataMember(Index = 1)]
    public string RaidBossRewardId {get; set;}

    [DataMember(Index = 2)]
    public LootItemType RewardType {get; set;}

    [DataMember(Index = 3)]
    public string RewardItemId {get; set;}

    [DataMember(Index = 4)]
    public int RewardBase {get; set;}

    [DataMember(Index = 5)]
    public double RewardGrowth {get; set;}

    [DataMember(Index = 6)]
    public string RewardCurveId {get; set;}
    #endregion

    public void Read (TProtocol iprot)
    {
      // Each flag records whether its field arrived with the expected wire type; they are checked
      // only after the whole struct has been consumed.
      bool isset_raidBossRewardId = false;
      bool isset_rewardType = false;
      bool isset_rewardItemId = false;
      bool isset_rewardBase = false;
      bool isset_rewardGrowth = false;
      bool isset_rewardCurveId = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        // A Stop field marks the end of the struct's fields and ends the loop.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A field whose id is known but whose wire type differs is skipped instead of
            // rejected, which leaves its flag false, so the checks after the loop then throw.
            if (field.Type == TType.String) {
              RaidBossRewardId = iprot.ReadString();
              isset_raidBossRewardId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              // The raw int is cast to the enum without a range check, so values outside the
              // enum's named members are stored as they are.
              RewardType = (LootItemType)iprot.ReadI32();
              isset_rewardType = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              RewardItemId = iprot.ReadString();
              isset_rewardItemId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              RewardBase = iprot.ReadI32();
              isset_rewardBase = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Double) {
              RewardGrowth = iprot.ReadDouble();
              isset_rewardGrowth = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              RewardCurveId = iprot.ReadString();
              isset_rewardCurveId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field ids are skipped, so data carrying extra fields can still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // All six fields are required; a missing one throws INVALID_DATA, by which point properties
      // read earlier in this call have already been overwritten.
      if (!isset_raidBossRewardId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rewardType)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rewardItemId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rewardBase)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rewardGrowth)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_rewardCurveId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaidBossReward");
      oprot.WriteStructBegin(struc);
      // A single TField instance is reused, with its name, type and id overwritten before each
      // WriteFieldBegin.
      TField field = new TField();
      field.Name = "raidBossRewardId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RaidBossRewardId);
      oprot.WriteFieldEnd();
      field.Name = "rewardType";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)RewardType);
      oprot.WriteFieldEnd();
      field.Name = "rewardItemId";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RewardItemId);
      oprot.WriteFieldEnd();
      field.Name = "rewardBase";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RewardBase);
      oprot.WriteFieldEnd();
      field.Name = "rewardGrowth";
      field.Type = TType.Double;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(RewardGrowth);
      oprot.WriteFieldEnd();
      field.Name = "rewardCurveId";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RewardCurveId);
      oprot.WriteFieldEnd();
      // The stop marker is what ends the field loop in Read; without it a reader would go on
      // consuming bytes as fields.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // RewardType is appended through the enum's ToString, so it prints as a member name, or as
      // the number when no member matches.
      StringBuilder __sb = new StringBuilder("RaidBossReward(");
      __sb.Append(", RaidBossRewardId: ");
      __sb.Append(this.RaidBossRewardId);
      __sb.Append(", RewardType: ");
      __sb.Append(this.RewardType);
      __sb.Append(", RewardItemId: ");
      __sb.Append(this.RewardItemId);
      __sb.Append(", RewardBase: ");
      __sb.Append(this.RewardBase);
      __sb.Append(", RewardGrowth: ");
      __sb.Append(this.RewardGrowth);
      __sb.Append(", RewardCurveId: ");
      __sb.Append(this.RewardCurveId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
