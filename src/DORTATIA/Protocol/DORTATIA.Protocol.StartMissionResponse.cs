/*
 * Carries the server's answer to a mission start as a Thrift struct and also acts as the battle's
 * start-mission provider. Read and Write move three required fields (instance id, mission id,
 * waves) and two optional ones (POW event set, first-victory rewards) through a TProtocol by field
 * ID. The __isset flags, raised by the optional setters, track which optional fields are present.
 * On the provider side the waves are returned as decoded, and every other query gets a fixed
 * answer: no asset setup, an empty intro, a zero move clock, empty reward and relic lists, and a
 * Standard continue type.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using System.Runtime.Serialization;
using Thrift.Protocol;
using Thrift.Transport;
namespace DORTATIA.Protocol
{
  [Serializable]
  public class StartMissionResponse : IBattleStartMissionProvider, TBase
  {
    private THashSet<DORTATIA.Protocol.POW.EventType> _powEvents;
    private List<DORTATIA.Profile.Reward> _firstVictoryRewards;

    /// <summary>
    /// Presence flags for the optional fields. A flag turns true on any assignment, even of null,
    /// and nothing here clears it, so Write and ToString require both the flag and a non-null value
    /// before they emit the field.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool powEvents;
      public bool firstVictoryRewards;
    }

    public StartMissionResponse() {
    }

  public string missionInstanceId {
    get {
      return this.MissionInstanceId;
    }
  }

    /// <summary>
    /// Sets only the three fields Read requires, so both optional flags stay false.
    /// </summary>
    public StartMissionResponse(string missionInstanceId, string missionId, List<MissionWave> missionWaves) : this() {
      this.MissionInstanceId = missionInstanceId;
      this.MissionId = missionId;
      this.MissionWaves = missionWaves;
    }

    [DataMemberAttribute(Index = 1)]
    public string MissionInstanceId { get; set; }

    [DataMemberAttribute(Index = 2)]
    public string MissionId { get; set; }

    [DataMemberAttribute(Index = 3)]
    public List<MissionWave> MissionWaves { get; set; }

    /// <summary>
    /// Wire field ID 5. No member uses ID 4, so Read skips any field 4 it meets.
    /// </summary>
    [DataMemberAttribute(Index = 5)]
    public THashSet<DORTATIA.Protocol.POW.EventType> PowEvents
    {
      get => _powEvents;
      set
      {
        __isset.powEvents = true;
        this._powEvents = value;
      }
    }

    [DataMemberAttribute(Index = 6)]
    public List<DORTATIA.Profile.Reward> FirstVictoryRewards
    {
      get => _firstVictoryRewards;
      set
      {
        __isset.firstVictoryRewards = true;
        this._firstVictoryRewards = value;
      }
    }


    public void SetupAssetDependencies(AssetLoader loader)
    {
    }

    public System.Collections.IEnumerator SetupIntro(AssetLoader loader, BattleController battleController)
    {
      yield break;
    }

    public System.Collections.Generic.List<MissionWave> GetMissionWaves()
    {
      return MissionWaves;
    }

    /// <summary>
    /// The provider members below keep no state and give the same answer on every call.
    /// </summary>
    public float moveClock {
      get { return 0; }
    }

    /// <summary>
    /// Each reward getter builds a new empty list per call, so anything a caller adds to the
    /// returned list is lost.
    /// </summary>
    public System.Collections.Generic.List<DORTATIA.Profile.Reward> ParticipationRewards {
      get => new System.Collections.Generic.List<DORTATIA.Profile.Reward>();
    }

    public System.Collections.Generic.List<DORTATIA.Profile.Reward> VictoryRewards {
      get => new System.Collections.Generic.List<DORTATIA.Profile.Reward>();
    }

    public System.Collections.Generic.List<DORTATIA.Profile.Reward> StolenRewards {
      get => new System.Collections.Generic.List<DORTATIA.Profile.Reward>();
    }

    public System.Collections.Generic.List<DORTATIA.Profile.Relic> GetDefenderRelics(System.Collections.Generic.IEnumerable<string> situationIds) {
      return new System.Collections.Generic.List<DORTATIA.Profile.Relic>();
    }

    /// <summary>
    /// The setter discards its value, so the getter stays false.
    /// </summary>
    public bool IsPartialGamerWin {
      get => false;    set   {        }
    }

    /// <summary>
    /// Returns Standard, while RBBattleStartResponse returns None.
    /// </summary>
    public DORTATIA.Protocol.Battle.BattleContinueType battleContinueType {
      get => DORTATIA.Protocol.Battle.BattleContinueType.Standard;
    }


    /// <summary>
    /// Decodes fields in any arrival order until the Stop marker. A field with an unknown ID, or
    /// whose wire type does not match the expected one, is skipped rather than rejected, so a
    /// required field sent with the wrong type counts as missing. Once the struct ends, any of the
    /// three required fields that never arrived throws TProtocolException with INVALID_DATA, even
    /// though the object may already be partly filled.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_missionInstanceId = false;
      bool isset_missionId = false;
      bool isset_missionWaves = false;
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
              MissionInstanceId = iprot.ReadString();
              isset_missionInstanceId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              MissionId = iprot.ReadString();
              isset_missionId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // Each occurrence of field 3 builds a new list, so a repeated field keeps only the
                // waves from the last copy.
                MissionWaves = new List<MissionWave>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  MissionWave _elem6;
                  _elem6 = new MissionWave();
                  _elem6.Read(iprot);
                  MissionWaves.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
              isset_missionWaves = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Set) {
              {
                // Assigning through the property raises __isset.powEvents even when the set is
                // empty. Because the events go into a hash set, repeated codes collapse to one
                // entry.
                PowEvents = new THashSet<DORTATIA.Protocol.POW.EventType>();
                TSet _set7 = iprot.ReadSetBegin();
                for( int _i8 = 0; _i8 < _set7.Count; ++_i8)
                {
                  DORTATIA.Protocol.POW.EventType _elem9;
                  // The integer is cast to the enum without a range check, so a code with no named
                  // member is kept as its raw value.
                  _elem9 = (DORTATIA.Protocol.POW.EventType)iprot.ReadI32();
                  PowEvents.Add(_elem9);
                }
                iprot.ReadSetEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.List) {
              {
                // Like the set above, this goes through the property, so the flag is raised and a
                // repeated field 6 keeps only its last list.
                FirstVictoryRewards = new List<DORTATIA.Profile.Reward>();
                TList _list10 = iprot.ReadListBegin();
                for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
                {
                  DORTATIA.Profile.Reward _elem12;
                  _elem12 = new DORTATIA.Profile.Reward();
                  _elem12.Read(iprot);
                  FirstVictoryRewards.Add(_elem12);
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
      // These checks run only after the whole struct has been consumed, so the stream is already
      // past the struct even when one of them throws.
      if (!isset_missionInstanceId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_missionId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_missionWaves)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes the three required fields unconditionally, so MissionInstanceId, MissionId and
    /// MissionWaves must be set first; MissionWaves.Count is read directly. A single TField is
    /// reused, with its name, type and ID overwritten before each field.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("StartMissionResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "missionInstanceId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(MissionInstanceId);
      oprot.WriteFieldEnd();
      field.Name = "missionId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(MissionId);
      oprot.WriteFieldEnd();
      field.Name = "missionWaves";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, MissionWaves.Count));
        foreach (MissionWave _iter13 in MissionWaves)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // Emitted only when the value is non-null and its flag is raised. An object built with the
      // three-argument constructor therefore writes fields 1 to 3 and then the Stop marker.
      if (PowEvents != null && __isset.powEvents) {
        field.Name = "powEvents";
        field.Type = TType.Set;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The set header declares I32 elements and their count, and each event is written as its
          // integer value, which is the form Read casts back.
          oprot.WriteSetBegin(new TSet(TType.I32, PowEvents.Count));
          foreach (DORTATIA.Protocol.POW.EventType _iter14 in PowEvents)
          {
            oprot.WriteI32((int)_iter14);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (FirstVictoryRewards != null && __isset.firstVictoryRewards) {
        field.Name = "firstVictoryRewards";
        field.Type = TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, FirstVictoryRewards.Count));
          foreach (DORTATIA.Profile.Reward _iter15 in FirstVictoryRewards)
          {
            _iter15.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the field loop in Read on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Optional fields appear only under the same non-null-and-flag test that Write uses.
    /// MissionWaves and the collections are appended through their own ToString.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("StartMissionResponse(");
      __sb.Append(", MissionInstanceId: ");
      __sb.Append(MissionInstanceId);
      __sb.Append(", MissionId: ");
      __sb.Append(MissionId);
      __sb.Append(", MissionWaves: ");
      __sb.Append(MissionWaves);
      if (PowEvents != null && __isset.powEvents) {
        __sb.Append(", PowEvents: ");
        __sb.Append(PowEvents);
      }
      if (FirstVictoryRewards != null && __isset.firstVictoryRewards) {
        __sb.Append(", FirstVictoryRewards: ");
        __sb.Append(FirstVictoryRewards);
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
