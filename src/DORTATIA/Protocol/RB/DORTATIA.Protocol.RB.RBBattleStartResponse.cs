/*
 * Carries the server's answer to a raid boss battle start as a Thrift struct and also acts as the
 * battle's start-mission provider. Read and Write handle two required fields, the battle instance
 * id and the RaidBoss struct, and two optional ones, the POW event set and the participant list,
 * tracked by the __isset flags. On the provider side, each GetMissionWaves call turns the single
 * RaidBoss into a one-wave, one-enemy mission, and the move clock comes from the boss
 * configuration. The intro waits until the controller reports the skip complete and the transition
 * cover is cleared. Reward and relic queries return empty lists, and the continue type is None.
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
namespace DORTATIA.Protocol.RB
{
  [Serializable]
  public class RBBattleStartResponse : IBattleStartMissionProvider, TBase
  {
    private THashSet<DORTATIA.Protocol.POW.EventType> _powEvents;
    private List<RBParticipant> _participants;

    /// <summary>
    /// Raised by the optional setters on any assignment, including null. Write and ToString also
    /// require a non-null value before they emit the field.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool powEvents;
      public bool participants;
    }

    public RBBattleStartResponse() {
    }

  /// <summary>
  /// Exposes BattleInstanceId under the provider's mission-instance name, so both names read the
  /// same value.
  /// </summary>
  public string missionInstanceId {
    get {
      return this.BattleInstanceId;
    }
  }

    /// <summary>
    /// Sets only the two fields Read requires.
    /// </summary>
    public RBBattleStartResponse(string battleInstanceId, DORTATIA.Profile.RaidBoss raidBoss) : this() {
      this.BattleInstanceId = battleInstanceId;
      this.RaidBoss = raidBoss;
    }

    [DataMemberAttribute(Index = 1)]
    public string BattleInstanceId { get; set; }

    [DataMemberAttribute(Index = 2)]
    public DORTATIA.Profile.RaidBoss RaidBoss { get; set; }

    [DataMemberAttribute(Index = 3)]
    public THashSet<DORTATIA.Protocol.POW.EventType> PowEvents
    {
      get => _powEvents;
      set
      {
        __isset.powEvents = true;
        this._powEvents = value;
      }
    }

    /// <summary>
    /// Wire field ID 10. IDs 4 to 9 are unused here, so Read skips them.
    /// </summary>
    [DataMemberAttribute(Index = 10)]
    public List<RBParticipant> Participants
    {
      get => _participants;
      set
      {
        __isset.participants = true;
        this._participants = value;
      }
    }


    public void SetupAssetDependencies(AssetLoader loader)
    {
    }

    /// <summary>
    /// Yields on each pass while introSkipComplete is false, then starts
    /// ClearRaidBossTransitionCover on the controller and yields that coroutine, so the caller
    /// resumes only after the cover has been cleared. If the flag never turns true, the loop never
    /// ends.
    /// </summary>
    public System.Collections.IEnumerator SetupIntro(AssetLoader loader, BattleController battleController)
    {
      while(!battleController.introSkipComplete) {
        yield return 0;
      }
      yield return battleController.StartCoroutine(battleController.ClearRaidBossTransitionCover());
    }

    /// <summary>
    /// Builds fresh objects on every call, so callers never share lists or enemies, and RaidBoss
    /// and its ConfigRaidBoss must both be non-null. The enemy takes its id, level and initial turn
    /// from the boss with no rewards. SetProxyEnemy then overlays the boss's attack, defense,
    /// current and max health on a proxy config built from the same boss.
    /// </summary>
    public System.Collections.Generic.List<MissionWave> GetMissionWaves()
    {
      DORTATIA.Config.Enemy proxyConfigEnemy = BattleAdditionsUtil.CreateProxyConfigEnemy(RaidBoss);
      MissionWaveEnemy raidBossEnemy = new MissionWaveEnemy(RaidBoss.Id, RaidBoss.Level, RaidBoss.ConfigRaidBoss.InitialTurn, new System.Collections.Generic.List<DORTATIA.Profile.Reward>());
      raidBossEnemy.SetProxyEnemy(proxyConfigEnemy, RaidBoss.Attack, RaidBoss.Defense, RaidBoss.CurrentHealth, RaidBoss.MaxHealth);
      raidBossEnemy.EnemyInstanceId = -1;
      raidBossEnemy.SkipIntro = true;
      System.Collections.Generic.List<MissionWaveEnemy> enemies = new System.Collections.Generic.List<MissionWaveEnemy>() {
        raidBossEnemy
      };
      // The single wave uses index 0, the Boss type and the formation id from the boss
      // configuration.
      MissionWave missionWave = new MissionWave(0, DORTATIA.Config.MissionWaveType.Boss, RaidBoss.ConfigRaidBoss.EnemyFormationId, enemies);
      return new System.Collections.Generic.List<MissionWave>() {
        missionWave
      };
    }

    /// <summary>
    /// Converts the configured battle timer to float, so a value of 90 gives 90f, where
    /// StartMissionResponse returns 0.
    /// </summary>
    public float moveClock {
      get { return (float)RaidBoss.ConfigRaidBoss.BattleTimerSeconds; }
    }

    /// <summary>
    /// Read-only here and always a new empty list, whereas StartMissionResponse stores
    /// first-victory rewards as wire field 6. The reward getters below behave the same way.
    /// </summary>
    public System.Collections.Generic.List<DORTATIA.Profile.Reward> FirstVictoryRewards {
      get => new System.Collections.Generic.List<DORTATIA.Profile.Reward>();
    }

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

    public DORTATIA.Protocol.Battle.BattleContinueType battleContinueType {
      get => DORTATIA.Protocol.Battle.BattleContinueType.None;
    }


    /// <summary>
    /// Uses the same loop as StartMissionResponse.Read: fields are read until Stop, and unknown IDs
    /// or mismatched types are skipped. After the struct ends, a missing BattleInstanceId or
    /// RaidBoss throws INVALID_DATA.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_battleInstanceId = false;
      bool isset_raidBoss = false;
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
            if (field.Type == TType.Struct) {
              // A new RaidBoss is built and filled from the stream, so a repeated field 2 replaces
              // the earlier boss.
              RaidBoss = new DORTATIA.Profile.RaidBoss();
              RaidBoss.Read(iprot);
              isset_raidBoss = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Set) {
              {
                PowEvents = new THashSet<DORTATIA.Protocol.POW.EventType>();
                TSet _set8 = iprot.ReadSetBegin();
                for( int _i9 = 0; _i9 < _set8.Count; ++_i9)
                {
                  DORTATIA.Protocol.POW.EventType _elem10;
                  // Cast without a range check, so an unnamed event code is kept as its raw value,
                  // and duplicate codes collapse in the hash set.
                  _elem10 = (DORTATIA.Protocol.POW.EventType)iprot.ReadI32();
                  PowEvents.Add(_elem10);
                }
                iprot.ReadSetEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.List) {
              {
                Participants = new List<RBParticipant>();
                TList _list11 = iprot.ReadListBegin();
                for( int _i12 = 0; _i12 < _list11.Count; ++_i12)
                {
                  RBParticipant _elem13;
                  _elem13 = new RBParticipant();
                  _elem13.Read(iprot);
                  Participants.Add(_elem13);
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
      if (!isset_raidBoss)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// BattleInstanceId and RaidBoss are written without null checks, so RaidBoss must be set
    /// before calling. RaidBoss.Write nests the boss struct inside field 2.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RBBattleStartResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "battleInstanceId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(BattleInstanceId);
      oprot.WriteFieldEnd();
      field.Name = "raidBoss";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      RaidBoss.Write(oprot);
      oprot.WriteFieldEnd();
      if (PowEvents != null && __isset.powEvents) {
        field.Name = "powEvents";
        field.Type = TType.Set;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteSetBegin(new TSet(TType.I32, PowEvents.Count));
          foreach (DORTATIA.Protocol.POW.EventType _iter14 in PowEvents)
          {
            oprot.WriteI32((int)_iter14);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Participants are emitted only when non-null and flagged, so a response built with the
      // two-argument constructor ends after field 2.
      if (Participants != null && __isset.participants) {
        field.Name = "participants";
        field.Type = TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Participants.Count));
          foreach (RBParticipant _iter15 in Participants)
          {
            _iter15.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Unlike Write, this prints &lt;null&gt; for a missing RaidBoss. Optional fields appear only
    /// under the same test that Write uses.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RBBattleStartResponse(");
      __sb.Append(", BattleInstanceId: ");
      __sb.Append(BattleInstanceId);
      __sb.Append(", RaidBoss: ");
      __sb.Append(RaidBoss== null ? "<null>" : RaidBoss.ToString());
      if (PowEvents != null && __isset.powEvents) {
        __sb.Append(", PowEvents: ");
        __sb.Append(PowEvents);
      }
      if (Participants != null && __isset.participants) {
        __sb.Append(", Participants: ");
        __sb.Append(Participants);
      }
      __sb.Append(")");
      return __sb.ToString();
    }
  }
}
