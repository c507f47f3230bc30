/*
 * Holds a PvP group as a Thrift struct that links an activity and a leaderboard league to a list
 * of tower ids. Read requires PvpGroupId, ActivityId and LeaderboardLeagueId and throws
 * INVALID_DATA if any is missing. PvpTowerIds is optional, tracked through __isset, and written
 * only when set. Setup is called after reading with the loaded Data and turns PvpTowerIds into the
 * PvpTowers list of resolved objects.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  [Serializable]
  public class PvpGroup : IConfigSetup, TBase
  {
    /// <summary>
    /// Rebuilds PvpTowers from scratch on every call, keeping the order and any duplicates of
    /// PvpTowerIds. For example, ids ["t1", "t2", "t1"] give three entries, with the first and
    /// third being the same tower. Because PvpTowerIds is optional, it must be non-null before this
    /// runs, and each id must exist in data.PvpTowers.
    /// </summary>
    public void Setup (Data data)
    {
      PvpTowers = new List<PvpTower>();
      foreach (var pvpTowerId in PvpTowerIds)
      {
        PvpTowers.Add(data.PvpTowers[pvpTowerId]);
      }
    }

    /// <summary>
    /// Filled only by Setup, so it stays null on a freshly read group until Setup runs.
    /// </summary>
    public List<PvpTower> PvpTowers;

    /// <summary>
    /// Tracks whether PvpTowerIds was assigned through its setter. Write and ToString check this
    /// flag together with a non-null list.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool pvpTowerIds;
    }

    private List<string> _pvpTowerIds;
    [DataMember(Index = 20)]
    public List<string> PvpTowerIds
    {
      get {
        return _pvpTowerIds;
      }
      set {
        __isset.pvpTowerIds = true;
        this._pvpTowerIds = value;
      }
    }


    public Isset __isset;
    public PvpGroup() {
    }

    /// <summary>
    /// Does not assign PvpTowerIds, so a group built here has __isset.pvpTowerIds false, and Write
    /// omits field 20 unless the property is set later.
    /// </summary>
    public PvpGroup(
      string pvpGroupId,
      string activityId,
      string leaderboardLeagueId) : this() {
      this.PvpGroupId = pvpGroupId;
      this.ActivityId = activityId;
      this.LeaderboardLeagueId = leaderboardLeagueId;
    }

    [DataMember(Index = 1)]
    public string PvpGroupId { get; set; }

    [DataMember(Index = 10)]
    public string ActivityId { get; set; }

    [DataMember(Index = 11)]
    public string LeaderboardLeagueId { get; set; }

    /// <summary>
    /// Fields arrive in any order until Stop, and unknown IDs or mismatched wire types are skipped.
    /// Only the three string fields are checked afterwards.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_pvpGroupId = false;
      bool isset_activityId = false;
      bool isset_leaderboardLeagueId = false;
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
              PvpGroupId = iprot.ReadString();
              isset_pvpGroupId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              ActivityId = iprot.ReadString();
              isset_activityId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              LeaderboardLeagueId = iprot.ReadString();
              isset_leaderboardLeagueId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.List) {
              {
                // Assigning through the property marks __isset.pvpTowerIds, so a list read from
                // the stream is written back by Write.
                PvpTowerIds = new List<string>();
                TList _list48 = iprot.ReadListBegin();
                for( int _i49 = 0; _i49 < _list48.Count; ++_i49)
                {
                  string _elem50 = null;
                  _elem50 = iprot.ReadString();
                  PvpTowerIds.Add(_elem50);
                }
                iprot.ReadListEnd();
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
      if (!isset_pvpGroupId) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_activityId) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
      if (!isset_leaderboardLeagueId) {
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      }
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PvpGroup");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "pvpGroupId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PvpGroupId);
      oprot.WriteFieldEnd();
      field.Name = "activityId";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ActivityId);
      oprot.WriteFieldEnd();
      field.Name = "leaderboardLeagueId";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LeaderboardLeagueId);
      oprot.WriteFieldEnd();
      // The list field is emitted only when both conditions hold, so a null list assigned through
      // the setter is still left out.
      if (PvpTowerIds != null && __isset.pvpTowerIds) {
        field.Name = "pvpTowerIds";
        field.Type = TType.List;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, PvpTowerIds.Count));
          foreach (string _iter51 in PvpTowerIds)
          {
            oprot.WriteString(_iter51);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PvpGroup(");
      
      __sb.Append(", PvpGroupId: ");
      __sb.Append(PvpGroupId);
      __sb.Append(", ActivityId: ");
      __sb.Append(ActivityId);
      __sb.Append(", LeaderboardLeagueId: ");
      __sb.Append(LeaderboardLeagueId);
      // Appends the list through its own ToString, and only under the same condition Write uses
      // for field 20.
      if (PvpTowerIds != null && __isset.pvpTowerIds) {
        __sb.Append(", PvpTowerIds: ");
        __sb.Append(PvpTowerIds);
      }

      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
