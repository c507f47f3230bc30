/*
 * Situation is a Thrift-serializable config record that pairs a situation ID with a team-activity
 * flag. Its static helpers decide whether a skill's situations match an activity's, and resolve
 * IDs to shared instances in ConfigManager.Data.Situations. Read parses fields by ID and requires
 * both fields, while Write emits them in ID order and ends with a stop marker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Thrift.Protocol;

namespace DORTATIA.Config
{
  /// <summary>
  /// Situation (also known as "scenarios" in the game) determines the situation a team activity takes place in.
  /// </summary>
  [Serializable]
  public class Situation : TAbstractBase, TBase 
  {
    public Situation() {
    }

    public Situation(string situationId, bool isTeamActivity) : this() {
      this.SituationId = situationId;
      this.IsTeamActivity = isTeamActivity;
    }

    /// <summary>
    /// If the skill has no situations, it applies everywhere (return true).
    /// If the activity has no situations, the skill cannot apply (return false).
    /// Otherwise, check if any of the skill situations are also in the activity situations (return true).
    /// </summary>
    public static bool SkillAppliesToSituations(IEnumerable<string> skillSituationIds, IEnumerable<string> activitySituationIds) {
      // Count() enumerates the sequence. A null or empty skill list means no restriction, so this
      // check runs before the activity list is looked at.
      if (skillSituationIds == null || skillSituationIds.Count() == 0)
        return true;

      // Example: skill ["a"] with activity [] returns false here, while skill [] with activity []
      // already returned true above.
      if (activitySituationIds == null || activitySituationIds.Count() == 0)
        return false;

      return activitySituationIds.ContainsAny(skillSituationIds);
    }

    /// <summary>
    /// Get a set of situation objects by IDs.
    /// </summary>
    public static List<Situation> GetSituations(IEnumerable<string> ids, bool isTeamActivity = false) {
      var situations = new List<Situation>();

      // Output keeps the input order and any duplicate IDs. A null ids sequence throws here.
      foreach (var id in ids) {
        var situation = ConfigManager.Data.Situations[id];

        // Filtering happens only when isTeamActivity is true. For example, with ids ["x", "y"]
        // where only "y" is a team activity, the result is ["y"], and with false it is ["x", "y"].
        if (isTeamActivity && !situation.IsTeamActivity)
          continue;

        situations.Add(situation);
      }

      return situations;
    }

    [DataMember(Index = 1 )]
    public string SituationId { get; set; }

    [DataMember(Index = 2 )]
    public bool IsTeamActivity { get; set; }

    public void Read (TProtocol iprot)
    {
      // These flags record which required fields were seen, and the checks after ReadStructEnd use
      // them.
      bool isset_situationId = false;
      bool isset_isTeamActivity = false;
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
              SituationId = iprot.ReadString();
              isset_situationId = true;
            } else { 
              // A field with the right ID but the wrong wire type is skipped, so its flag stays
              // false and the read ends with an exception.
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Bool) {
              IsTeamActivity = iprot.ReadBool();
              isset_isTeamActivity = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field IDs are skipped, so data carrying extra fields still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // Both fields are required. The check happens only after the whole struct has been consumed.
      if (!isset_situationId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_isTeamActivity)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Situation");
      oprot.WriteStructBegin(struc);
      // One TField is reused, with its name, type and ID reset before each WriteFieldBegin.
      TField field = new TField();
      field.Name = "situationId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(SituationId);
      oprot.WriteFieldEnd();
      field.Name = "isTeamActivity";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(IsTeamActivity);
      oprot.WriteFieldEnd();
      // The stop marker is what ends Read's loop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Situation(");
      __sb.Append(", SituationId: ");
      __sb.Append(this.SituationId);
      __sb.Append(", IsTeamActivity: ");
      __sb.Append(this.IsTeamActivity);
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
