using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Profile
{
  /// <summary>
  /// The player's progress on one loot box.
  /// </summary>
  [Serializable]
  public partial class LootBoxInfo : TAbstractBase, TBase
  {
    private LootBoxStatus _status;
    private bool _skipAvailable;
    private Dictionary<string, LootBoxProgress> _groups;

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool status;
      public bool skipAvailable;
      public bool groups;
    }

    public LootBoxInfo() {
    }

    [DataMember(Index = 1)]
    public string LootBoxId { get; set; }

    [DataMember(Index = 2)]
    public LootBoxStatus Status {
      get {
        return _status;
      }
      set {
        __isset.status = true;
        this._status = value;
      }
    }

    [DataMember(Index = 3)]
    public bool SkipAvailable {
      get {
        return _skipAvailable;
      }
      set {
        __isset.skipAvailable = true;
        this._skipAvailable = value;
      }
    }

    /// <summary>
    /// The box's progress by loot box group id: how many of the group's draws are used, of its total.
    /// </summary>
    [DataMember(Index = 4)]
    public Dictionary<string, LootBoxProgress> Groups {
      get {
        return _groups;
      }
      set {
        __isset.groups = true;
        this._groups = value;
      }
    }

    /// <summary>Draws of the group already taken (0 for a group the box does not hold).</summary>
    public float Used(string groupId) {
      LootBoxProgress progress;
      // A missing map or group gives 0, not an exception.
      return Groups != null && Groups.TryGetValue(groupId, out progress) ? progress.Used : 0f;
    }

    /// <summary>Draws of the group still in the box.</summary>
    public float Remaining(string groupId) {
      LootBoxProgress progress;
      // A group with Total 10 and Used 4 has 6 left.
      return Groups != null && Groups.TryGetValue(groupId, out progress) ? progress.Total - progress.Used : 0f;
    }

    public float FractionUsed(string groupId) {
      // Used plus Remaining is the group's total. A group not in the box, or with total 0, gives 0
      // rather than NaN.
      float total = Used(groupId) + Remaining(groupId);
      // With Total 8 and Used 2 this is 0.25.
      return total > 0f ? Used(groupId) / total : 0f;
    }

    public float FractionRemaining(string groupId) {
      float total = Used(groupId) + Remaining(groupId);
      return total > 0f ? Remaining(groupId) / total : 0f;
    }

    /// <summary>
    /// The chance that the next draw comes from the group: its remaining draws over all remaining.
    /// </summary>
    public float FractionOdds(string groupId) {
      // Sums what is left in every group. An empty or exhausted box gives 0 odds for every group
      // instead of dividing by zero.
      float remaining = 0f;
      if (Groups != null) {
        foreach (var progress in Groups.Values) {
          remaining += progress.Total - progress.Used;
        }
      }
      // For example, groups with 5 and 15 left give the first 5 / 20 = 0.25.
      return remaining > 0f ? Remaining(groupId) / remaining : 0f;
    }

    /// <summary>
    /// How many times the group's odds at a full box its odds now are (2 when they doubled).
    /// </summary>
    public float MultiplesOdds(string groupId) {
      float total = 0f;
      LootBoxProgress progress;
      // A group with total 0 has no share of a full box to divide by, so it gives 0.
      if (Groups == null || !Groups.TryGetValue(groupId, out progress) || progress.Total == 0) {
        return 0f;
      }
      foreach (var each in Groups.Values) {
        total += each.Total;
      }
      // The full-box share is the group's total over all totals. Groups of totals 10 and 30 with 5
      // left in each give odds now of 5 / 10 = 0.5 and at a full box 10 / 40 = 0.25, so the result
      // is 2.
      return FractionOdds(groupId) / (progress.Total / total);
    }

    public void Read (TProtocol iprot)
    {
      bool isset_lootBoxId = false;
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
              LootBoxId = iprot.ReadString();
              isset_lootBoxId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              // The enum cast does not check the value, so a status number outside the enum is
              // kept as is.
              Status = (LootBoxStatus)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Bool) {
              SkipAvailable = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Map) {
              {
                // A new dictionary replaces any earlier one, and a key sent twice keeps its last
                // value.
                Groups = new Dictionary<string, LootBoxProgress>();
                TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  string _key3;
                  LootBoxProgress _val4;
                  _key3 = iprot.ReadString();
                  _val4 = new LootBoxProgress();
                  _val4.Read(iprot);
                  Groups[_key3] = _val4;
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
      if (!isset_lootBoxId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("LootBoxInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "lootBoxId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(LootBoxId);
      oprot.WriteFieldEnd();
      if (__isset.status) {
        field.Name = "status";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Status);
        oprot.WriteFieldEnd();
      }
      if (__isset.skipAvailable) {
        field.Name = "skipAvailable";
        field.Type = TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(SkipAvailable);
        oprot.WriteFieldEnd();
      }
      if (Groups != null && __isset.groups) {
        field.Name = "groups";
        field.Type = TType.Map;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The count written up front must equal the entries that follow, since the reader loops
          // that many times.
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, Groups.Count));
          foreach (string _iter5 in Groups.Keys)
          {
            oprot.WriteString(_iter5);
            Groups[_iter5].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("LootBoxInfo(");
      __sb.Append(", LootBoxId: ");
      __sb.Append(LootBoxId);
      if (__isset.status) {
        __sb.Append(", Status: ");
        __sb.Append(Status);
      }
      if (__isset.skipAvailable) {
        __sb.Append(", SkipAvailable: ");
        __sb.Append(SkipAvailable);
      }
      if (Groups != null && __isset.groups) {
        __sb.Append(", Groups: ");
        __sb.Append(Groups);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
