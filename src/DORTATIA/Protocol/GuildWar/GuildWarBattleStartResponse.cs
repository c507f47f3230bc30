/*
 * Carries the server's answer to a guild war battle start, moves it over Thrift, and serves it to
 * battle code through IBattleStartMissionProvider. Fields 1, 2 and 4 (battle instance id, waves
 * and participation rewards) are required on read and always written. Fields 3 and 5 (the PoW
 * event set and defender relics) are optional: their property setters raise __isset flags, and
 * they are written only when flagged and non-null. Waves and relics reach battle code through the
 * same BattleAdditionsUtil helpers as in the practice response. The battle instance id also serves
 * as the mission instance id.
 */
using System;
using Thrift.Protocol;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORTATIA.Profile;
using DORTATIA.Protocol.POW;
using Thrift.Collections;
using DORTATIA.Protocol.Battle;

namespace DORTATIA.Protocol.GuildWar {


  [Serializable]
  public class GuildWarBattleStartResponse : TAbstractBase, TBase, DORTATIA.Protocol.IBattleStartMissionProvider
  {
	  /// <summary>
	  /// Backing fields for the two optional properties, kept separate so their setters can raise
	  /// the matching __isset flags.
	  /// </summary>
	  private THashSet<EventType> _powEvents;
	  private List<DORTATIA.Profile.Relic> _defenderRelics;
    public GuildWarBattleStartResponse() {
    }

    /// <summary>
    /// Only the required fields are set here. PowEvents and DefenderRelics stay null, with their
    /// flags false, until assigned.
    /// </summary>
    public GuildWarBattleStartResponse(string battleInstanceId, List<DORTATIA.Protocol.Battle.PvPBattleWave> missionWaves, List<Reward> participationRewards) : this() {
      this.BattleInstanceId = battleInstanceId;
      this.MissionWaves = missionWaves;
      this.ParticipationRewards = participationRewards;
    }

    #region Properties
    [DataMember(Index=1)]
    public string BattleInstanceId { get; set; }

    [DataMember(Index=2)]
    public List<DORTATIA.Protocol.Battle.PvPBattleWave> MissionWaves { get; set; }

    [DataMember(Index=3)]
    public THashSet<EventType> PowEvents    {
      get {
        return _powEvents;
      }
      set {
        // Any assignment, null included, raises the flag, but Write and ToString still skip the
        // field while it is null.
        __isset.powEvents = true;
        this._powEvents = value;
      }
    }

    [DataMember(Index=4)]
    public List<Reward> ParticipationRewards { get; set; }

    [DataMember(Index=5)]
    public List<DORTATIA.Profile.Relic> DefenderRelics    {
      get {
        return _defenderRelics;
      }
      set {
        __isset.defenderRelics = true;
        this._defenderRelics = value;
      }
    }
	#endregion Properties
	
	//IBattleStartMissionProvider
    public string missionInstanceId {
      // Returns the server's battle instance id, unlike the practice response, which has none.
      get { return BattleInstanceId; }
    }
	
	public void SetupAssetDependencies(AssetLoader loader) { }
      
    public System.Collections.IEnumerator SetupIntro(AssetLoader loader, BattleController battleController) 
    {
       yield break; 
    }

    public List<MissionWave> GetMissionWaves() {
        // skipIntros keeps its default of false, so enemy intros still play.
        return BattleAdditionsUtil.CreateMissionWaves(MissionWaves);
    }

    public List<Relic> GetDefenderRelics(IEnumerable<string> situationIds)
    {
        // DefenderRelics is null unless field 5 was read or the property was assigned. The helper
        // iterates the list, so it must be set before this call.
        return BattleAdditionsUtil.GetFilteredDefenderRelics(DefenderRelics, situationIds);
    }

    public float moveClock { get { return 0.0f; } }

    /// <summary>
    /// These getters build a new empty list on each call, and IsPartialGamerWin ignores
    /// assignments. Only ParticipationRewards comes from the wire.
    /// </summary>
    public List<Reward> FirstVictoryRewards { get { return new List<Reward>(); } }

    public List<Reward> VictoryRewards { get { return new List<Reward>(); } }
    public List<Reward> StolenRewards { get { return new List<Reward>(); } }
    
    public bool IsPartialGamerWin { get { return false; } set {} }

    public DORTATIA.Protocol.Battle.BattleContinueType battleContinueType
    {
      get { return DORTATIA.Protocol.Battle.BattleContinueType.None; }
    }

    /// <summary>
    /// Presence flags for the two optional fields; a default struct has both false. Read raises
    /// them indirectly by assigning through the properties.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool powEvents;
      public bool defenderRelics;
    }

    /// <summary>
    /// Reads until Stop, skipping unknown ids and mistyped fields. Only the three required fields
    /// have presence locals, so a message without fields 3 or 5 is accepted and those properties
    /// keep whatever values they already held. A missing required field throws TProtocolException
    /// with INVALID_DATA once the struct end has been read.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_battleInstanceId = false;
      bool isset_missionWaves = false;
      bool isset_participationRewards = false;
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
              BattleInstanceId = iprot.ReadString();
              isset_battleInstanceId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                MissionWaves = new List<DORTATIA.Protocol.Battle.PvPBattleWave>();
                TList _list42 = iprot.ReadListBegin();
                for( int _i43 = 0; _i43 < _list42.Count; ++_i43)
                {
                  DORTATIA.Protocol.Battle.PvPBattleWave _elem44 = new DORTATIA.Protocol.Battle.PvPBattleWave();
                  _elem44 = new DORTATIA.Protocol.Battle.PvPBattleWave();
                  _elem44.Read(iprot);
                  MissionWaves.Add(_elem44);
                }
                iprot.ReadListEnd();
              }
              isset_missionWaves = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Set) {
              {
                // Assigning through the property rather than the backing field raises
                // __isset.powEvents, so a later Write emits the set.
                PowEvents = new THashSet<EventType>();
                TSet _set45 = iprot.ReadSetBegin();
                for( int _i46 = 0; _i46 < _set45.Count; ++_i46)
                {
                  EventType _elem47 = default(EventType);
                  // Each element arrives as a raw I32 and is cast to EventType without checking
                  // that the number names a defined member. Adding to the hash set stores a
                  // repeated value only once.
                  _elem47 = (EventType)iprot.ReadI32();
                  PowEvents.Add(_elem47);
                }
                iprot.ReadSetEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.List) {
              {
                ParticipationRewards = new List<Reward>();
                TList _list48 = iprot.ReadListBegin();
                for( int _i49 = 0; _i49 < _list48.Count; ++_i49)
                {
                  Reward _elem50 = new Reward();
                  _elem50 = new Reward();
                  _elem50.Read(iprot);
                  ParticipationRewards.Add(_elem50);
                }
                iprot.ReadListEnd();
              }
              isset_participationRewards = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.List) {
              {
                // Assigning through the property raises __isset.defenderRelics, so these relics
                // are written back out.
                DefenderRelics = new List<DORTATIA.Profile.Relic>();
                TList _list51 = iprot.ReadListBegin();
                for( int _i52 = 0; _i52 < _list51.Count; ++_i52)
                {
                  DORTATIA.Profile.Relic _elem53 = new DORTATIA.Profile.Relic();
                  _elem53 = new DORTATIA.Profile.Relic();
                  _elem53.Read(iprot);
                  DefenderRelics.Add(_elem53);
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
      if (!isset_battleInstanceId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_missionWaves)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_participationRewards)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes fields in id order. The required fields are written unconditionally, so
    /// BattleInstanceId, MissionWaves and ParticipationRewards must be non-null.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("GuildWarBattleStartResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "battleInstanceId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(BattleInstanceId);
      oprot.WriteFieldEnd();
      field.Name = "missionWaves";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, MissionWaves.Count));
        foreach (DORTATIA.Protocol.Battle.PvPBattleWave _iter54 in MissionWaves)
        {
          _iter54.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      // An optional field is written only when its flag is raised and it is non-null. A set but
      // empty collection is still written, with a zero count.
      if (PowEvents != null && __isset.powEvents) {
        field.Name = "powEvents";
        field.Type = TType.Set;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteSetBegin(new TSet(TType.I32, PowEvents.Count));
          foreach (EventType _iter55 in PowEvents)
          {
            oprot.WriteI32((int)_iter55);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      field.Name = "participationRewards";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, ParticipationRewards.Count));
        foreach (Reward _iter56 in ParticipationRewards)
        {
          _iter56.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      if (DefenderRelics != null && __isset.defenderRelics) {
        field.Name = "defenderRelics";
        field.Type = TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, DefenderRelics.Count));
          foreach (DORTATIA.Profile.Relic _iter57 in DefenderRelics)
          {
            _iter57.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// The optional parts appear under the same condition Write uses, so the text mirrors what
    /// would go on the wire.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("GuildWarBattleStartResponse(");
      __sb.Append(", BattleInstanceId: ");
      __sb.Append(BattleInstanceId);
      __sb.Append(", MissionWaves: ");
      __sb.Append(MissionWaves);
      if (PowEvents != null && __isset.powEvents) {
        __sb.Append(", PowEvents: ");
        __sb.Append(PowEvents);
      }
      __sb.Append(", ParticipationRewards: ");
      __sb.Append(ParticipationRewards);
      if (DefenderRelics != null && __isset.defenderRelics) {
        __sb.Append(", DefenderRelics: ");
        __sb.Append(DefenderRelics);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
