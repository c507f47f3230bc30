/*
 * Carries the server's answer to a practice battle start and serves it to battle code through
 * IBattleStartMissionProvider. Read and Write move two required lists over Thrift: the waves under
 * field id 1 and the defender relics under id 5. GetMissionWaves and GetDefenderRelics hand those
 * lists to BattleAdditionsUtil for conversion and filtering. The other provider members return
 * fixed values: no mission instance id, no intro, a zero move clock, no rewards and no
 * continuation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DORTATIA.Profile;
using Thrift.Protocol;
using DORTATIA.Protocol.POW;
using Thrift.Collections;
using DORTATIA.Protocol.Battle;

namespace DORTATIA.Protocol.Battle {


  [Serializable]
  public class PracticeBattleStartResponse : TAbstractBase, TBase, DORTATIA.Protocol.IBattleStartMissionProvider
  {
    public PracticeBattleStartResponse() {
    }

    public PracticeBattleStartResponse(List<PvPBattleWave> missionWaves, List<DORTATIA.Profile.Relic> defenderRelics) : this() {
      this.MissionWaves = missionWaves;
      this.DefenderRelics = defenderRelics;
    }

    #region Properties
    [DataMember(Index=1)]
    public List<PvPBattleWave> MissionWaves { get; set; }

    [DataMember(Index=5)]
    public List<DORTATIA.Profile.Relic> DefenderRelics { get; set; }
	#endregion Properties
	
	//IBattleStartMissionProvider
    public string missionInstanceId {
      // Always String.Empty, because this response has no instance id field to return.
      get { return String.Empty; }
    }
    
    public void SetupAssetDependencies(AssetLoader loader) { }

    public IEnumerator SetupIntro(AssetLoader loader, BattleController battleController)
    {
       // Ends at once, so a coroutine driving it finishes on its first step with no intro.
       yield break; 
    }

    public List<MissionWave> GetMissionWaves() {
        // skipIntros keeps its default of false, so enemy intros still play.
        return BattleAdditionsUtil.CreateMissionWaves(MissionWaves);
    }

    public List<Relic> GetDefenderRelics(IEnumerable<string> situationIds)
    {
        // The helper iterates DefenderRelics, so the list must be non-null; after a successful
        // Read it always is.
        return BattleAdditionsUtil.GetFilteredDefenderRelics(DefenderRelics, situationIds); 
    }

    public float moveClock { get { return 0.0f; } }

    /// <summary>
    /// One empty set is created per instance. The getter returns that same object, so anything a
    /// caller adds stays on this response.
    /// </summary>
    private THashSet<EventType> _PowEvents = new THashSet<EventType>();
    public THashSet<EventType> PowEvents { get { return _PowEvents; } }

    /// <summary>
    /// Each reward getter builds a new empty list on every call, so adding to a returned list has
    /// no effect on later reads.
    /// </summary>
    public List<Reward> FirstVictoryRewards { get { return new List<Reward>(); } }

    public List<Reward> ParticipationRewards { get { return new List<Reward>(); } }
    public List<Reward> VictoryRewards { get { return new List<Reward>(); } }
    public List<Reward> StolenRewards { get { return new List<Reward>(); } }
    
    /// <summary>
    /// The setter discards its value, so this always reads false.
    /// </summary>
    public bool IsPartialGamerWin { get { return false; } set {} }

    public BattleContinueType battleContinueType {get { return BattleContinueType.None;}}

    /// <summary>
    /// Reads until Stop, skipping unknown ids and fields with the wrong wire type. Each list is
    /// rebuilt from scratch and its elements are read in wire order. Both lists are required, so a
    /// missing or mistyped one makes the method throw TProtocolException with INVALID_DATA after
    /// the struct end is read.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_missionWaves = false;
      bool isset_defenderRelics = false;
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
            if (field.Type == TType.List) {
              {
                MissionWaves = new List<PvPBattleWave>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  PvPBattleWave _elem2 = new PvPBattleWave();
                  _elem2 = new PvPBattleWave();
                  _elem2.Read(iprot);
                  MissionWaves.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
              isset_missionWaves = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.List) {
              {
                DefenderRelics = new List<DORTATIA.Profile.Relic>();
                TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  DORTATIA.Profile.Relic _elem5 = new DORTATIA.Profile.Relic();
                  _elem5 = new DORTATIA.Profile.Relic();
                  _elem5.Read(iprot);
                  DefenderRelics.Add(_elem5);
                }
                iprot.ReadListEnd();
              }
              isset_defenderRelics = true;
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
      if (!isset_missionWaves)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_defenderRelics)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes both lists unconditionally, so both must be non-null. Each list is framed as
    /// Struct-typed, and its count is written before the elements.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PracticeBattleStartResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "missionWaves";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, MissionWaves.Count));
        foreach (PvPBattleWave _iter6 in MissionWaves)
        {
          _iter6.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "defenderRelics";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, DefenderRelics.Count));
        foreach (DORTATIA.Profile.Relic _iter7 in DefenderRelics)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PracticeBattleStartResponse(");
      __sb.Append(", MissionWaves: ");
      __sb.Append(MissionWaves);
      __sb.Append(", DefenderRelics: ");
      __sb.Append(DefenderRelics);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
