/*
 * Describes a profile's ally mission and serializes it over a Thrift protocol. Three fields are
 * required: the config mission ID, the in-progress flag and the end time. The end time is a nested
 * DateTimeUTC struct that is read and written by its own Read and Write. Two optional fields, the
 * ally's SocialBasicInfo and a list of Reward structs, are tracked through the __isset flags,
 * which their setters raise and which Write and ToString check before emitting them.
 */
namespace DORTATIA.Profile
{
  using Thrift;
  using System;
  using System.Collections.Generic;
  using System.Text;
  using Thrift.Protocol;

  /// <summary>
  /// Represents the profiles ally mission
  ///  </summary>

  [Serializable]
  public class ProfileAllyMission : TAbstractBase, TBase
  {
    /// <summary>
    /// Holds one flag per optional field, all false in a new object. Because the field is public it
    /// can also be changed directly, which changes what Write emits.
    /// </summary>
    [Serializable]
    public struct Isset {
      public bool ally;
      public bool rewards;
    }

    public ProfileAllyMission() {
    }

    /// <summary>
    /// Leaves Ally and Rewards unset, so their __isset flags remain false.
    /// </summary>
    public ProfileAllyMission(string configAllyMissionId, bool inProgress, DORTATIA.Config.DateTimeUTC endTime) : this() {
      this.ConfigAllyMissionId = configAllyMissionId;
      this.InProgress = inProgress;
      this.EndTime = endTime;
    }

    [DataMemberAttribute(Index = 1)]
    public string ConfigAllyMissionId { get; set; }

    [DataMemberAttribute(Index = 2)]
    public bool InProgress { get; set; }

    [DataMemberAttribute(Index = 3)]
    public DORTATIA.Config.DateTimeUTC EndTime { get; set; }

    private SocialBasicInfo _ally;
    [DataMemberAttribute(Index = 4)]
    public SocialBasicInfo Ally {
      get {
        return _ally;
      }
      // Setting null still raises the flag; Write and ToString additionally require a non-null
      // value.
      set {
        __isset.ally = true;
        this._ally = value;
      }
    }

    private List<Reward> _rewards;
    [DataMemberAttribute(Index = 6)]
    public List<Reward> Rewards {
      get {
        return _rewards;
      }
      set {
        __isset.rewards = true;
        this._rewards = value;
      }
    }

    public ProfileAllyMission.Isset __isset;  

    public void Read (TProtocol iprot)
    {
      TField field;
      iprot.ReadStructBegin();
      bool isset_configAllyMissionId = false;
      bool isset_inProgress = false;
      bool isset_endTime = false;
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
              ConfigAllyMissionId = iprot.ReadString();
              isset_configAllyMissionId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Bool) {
              InProgress = iprot.ReadBool();
              isset_inProgress = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              // A fresh DateTimeUTC is created before delegating, so the nested struct's own Read
              // consumes its fields up to its Stop marker before this loop continues.
              EndTime = new DORTATIA.Config.DateTimeUTC();
              EndTime.Read(iprot);
              isset_endTime = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Struct) {
              // Assigning through the property raises __isset.ally, so an ally read from the
              // stream is written back out by Write.
              Ally = new SocialBasicInfo();
              Ally.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.List) {
              {
                // A new list replaces any earlier one, so a repeated field 6 keeps only the last
                // list. The count from ReadListBegin sets how many Reward structs are read. A
                // count of zero yields an empty list, which Write still emits.
                Rewards = new List<Reward>();
                TList _list416 = iprot.ReadListBegin();
                for( int _i417 = 0; _i417 < _list416.Count; ++_i417)
                {
                  Reward _elem418 = new Reward();
                  _elem418.Read(iprot);
                  Rewards.Add(_elem418);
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
      // Ally and Rewards are not checked, so a stream may omit either of them.
      if (!isset_configAllyMissionId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_inProgress)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_endTime)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("ProfileAllyMission");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "configAllyMissionId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ConfigAllyMissionId);
      oprot.WriteFieldEnd();
      field.Name = "inProgress";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(InProgress);
      oprot.WriteFieldEnd();
      field.Name = "endTime";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      // EndTime is required and is dereferenced here directly, so it must be assigned before Write
      // is called.
      EndTime.Write(oprot);
      oprot.WriteFieldEnd();
      if (Ally != null && __isset.ally) {
        field.Name = "ally";
        field.Type = TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Ally.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Rewards != null && __isset.rewards) {
        field.Name = "rewards";
        field.Type = TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          // The list header carries the element type Struct and the current count, so the list
          // must not change while it is written; changing it during the loop would make the
          // foreach throw.
          oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
          foreach (Reward _iter419 in Rewards)
          {
            _iter419.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("ProfileAllyMission(");
      __sb.Append(", ConfigAllyMissionId: ");
      __sb.Append(ConfigAllyMissionId);
      __sb.Append(", InProgress: ");
      __sb.Append(InProgress);
      __sb.Append(", EndTime: ");
      // EndTime is printed as <null> when missing. Rewards is appended as the list object itself
      // rather than element by element.
      __sb.Append(EndTime== null ? "<null>" : EndTime.ToString());
      if (Ally != null && __isset.ally) {
        __sb.Append(", Ally: ");
        __sb.Append(Ally== null ? "<null>" : Ally.ToString());
      }
      if (Rewards != null && __isset.rewards) {
        __sb.Append(", Rewards: ");
        __sb.Append(Rewards);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
