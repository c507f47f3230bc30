/*
 * Describes a started PvP battle. The server-sent part is the instance id, the waves, an optional
 * event set, the defender relics, and the victory and stolen rewards; Read and Write move this
 * part over Thrift. The tower, activity, player, opponent and similar properties are filled
 * locally and are never serialized. Through IBattleStartMissionProvider it supplies the battle
 * code with its waves, filtered relics, a move clock and empty first-victory and participation
 * reward lists. Static helpers place a wave index on a fixed five-wave track to tell when overkill
 * starts. SetupAssetDependencies must run before SetupIntro, which instantiates the prefab
 * registered there and plays it through intro and outro.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using UnityEngine;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.Battle;
using DORTATIA.Protocol.POW;
using Relic = DORTATIA.Profile.Relic;

namespace DORTATIA.Protocol.Pvp
{
  [Serializable]
  public class BattleStartResponse : IBattleStartMissionProvider, TAbstractBase, TBase {
    /// <summary>
    /// Length of the fixed wave track. A battle with fewer waves is treated as starting partway
    /// along it.
    /// </summary>
    public const int TOTAL_PVP_WAVES = 5;
    public const int OVERKILL_WAVE = 3;

    /// <summary>
    /// Backs IsPartialGamerWin. This is local state and is not part of Read or Write.
    /// </summary>
    private bool isPartialVictory;
    private THashSet<DORTATIA.Protocol.POW.EventType> _powEvents;

    public Isset __isset;

    public BattleStartResponse()
    {
    }

    public BattleStartResponse(string battleInstanceId, List<PvPBattleWave> missionWaves, List<Relic> defenderRelics, List<Reward> victoryRewards, List<Reward> stolenRewards) : this()
    {
      this.BattleInstanceId = battleInstanceId;
      this.MissionWaves = missionWaves;
      this.DefenderRelics = defenderRelics;
      this.VictoryRewards = victoryRewards;
      this.StolenRewards = stolenRewards;
    }

    /// <summary>
    /// Adds the track offset to the wave index. Example with 3 waves: InitialWaveIndex gives 2, so
    /// index 0 maps to 2 and is not overkill, while index 1 maps to 3 and reaches OVERKILL_WAVE.
    /// </summary>
    public static bool IsInOverkill(int currentWaveIdx, int totalWaves)
    {
      return BattleStartResponse.InitialWaveIndex(totalWaves) + currentWaveIdx >= BattleStartResponse.OVERKILL_WAVE;
    }

    /// <summary>
    /// Counts back from the last wave instead of using the track offset. Example with 5 waves: the
    /// indexed total is 4, so index 2 leaves 2 and returns true. With 2 waves, index 0 leaves 1,
    /// and the clause for an indexed total of 1 returns true.
    /// </summary>
    public static bool IsInFirstWaveOfOverkill(int currentWaveIdx, int totalWaves)
    {
      int totalWavesIndexed = totalWaves - 1;
      int pickAWaveValue = totalWavesIndexed - currentWaveIdx;
      return (pickAWaveValue == 2 || (pickAWaveValue == 1 && totalWavesIndexed == 1));
    }

    /// <summary>
    /// Offset of the first wave on the five-wave track, taken as Util.Max of 0 and 5 minus
    /// totalWaves. So 5 waves start at 0 and 3 waves start at 2, and more than 5 waves still start
    /// at 0.
    /// </summary>
    public static int InitialWaveIndex(int totalWaves)
    {
      return Util.Max(0, BattleStartResponse.TOTAL_PVP_WAVES - totalWaves);
    }

    /// <summary>
    /// Uses the same offset as IsInOverkill, counted down to OVERKILL_WAVE. Example with 5 waves at
    /// index 1: 3 minus (0 + 1) gives 2. Once the sum reaches 3, the result stays at 0.
    /// </summary>
    public static int NumberOfWavesUntilOverkill(int currentWaveIdx, int totalWaves)
    {
      return Util.Max(0, BattleStartResponse.OVERKILL_WAVE - (BattleStartResponse.InitialWaveIndex(totalWaves) + currentWaveIdx));
    }

    /// <summary>
    /// These properties are not in Read or Write, so the creator of the response must fill them
    /// before moveClock, SetupAssetDependencies or SetupIntro use them.
    /// </summary>
    public PvpActivity activity { get; set; }

    public PvpTower tower { get; set; }
    public PvpActivityInfo activityInfo { get; set; }
    public SocialBasicInfo player { get; set; }
    public PvpOpponent opponent { get; set; }
    public BattleContinueType battleContinueType { get; set; }

    public string missionInstanceId {
      get
      {
        return BattleInstanceId;
      }
    }

    /// <summary>
    /// Registers the tower's template assets and its intro prefab with the loader. SetupIntro later
    /// fetches that prefab with GetSync, so this call must come first.
    /// </summary>
    public void SetupAssetDependencies(AssetLoader loader)
    {
      TemplateUtilities.PrefetchAssets(loader, tower.TemplatePrefetch);
      loader.AddSync<GameObject>(tower.BattleIntroAsset);
    }

    // Play tower intro
    public IEnumerator SetupIntro(AssetLoader loader, BattleController battleController)
    {
      GameObject towerIntroPrefab = loader.GetSync<GameObject>(tower.BattleIntroAsset);

      // Instantiate prefab.
      GameObject introInst = (GameObject)UnityEngine.Object.Instantiate(towerIntroPrefab);

      RectTransform instRT = introInst.GetComponent<RectTransform>();

      // Parenting under the transition cover and then moving to the last sibling makes the intro
      // draw above the cover's other children.
      instRT.SetParentAndFill(battleController.transitionCover.GetComponent<RectTransform>());
      instRT.SetAsLastSibling();

      PvpVsView instView = introInst.GetComponent<PvpVsView>();
      instView.Setup(this, loader, tower.TemplateIds);

      Animator anim = introInst.GetComponent<Animator>();
      anim.SetTrigger("Intro");
      // One frame passes after the trigger is set and before the current clip is waited on, so the
      // trigger can take effect first.
      yield return null;

      // StartCoroutine_FastNull can return null, which is why every yield on its result is
      // guarded.
      Coroutine animCR = battleController.StartCoroutine_FastNull(BattleController.WaitForCurrentAnimatorClip(anim, 1.0f));

      // The outro cannot start until battleController.introSkipComplete becomes true, polled once
      // per frame, even if the intro clip has already ended.
      while (!battleController.introSkipComplete)
      {
        yield return null;
      }

      // Wait for the Intro animation, then play the Outro animation.
      if (animCR != null)
        yield return animCR;

      anim.SetTrigger("Outro");
      yield return null;

      // The outro clip wait and the cover fade start together and run in parallel. Both are
      // awaited before the prefab is destroyed.
      animCR = battleController.StartCoroutine_FastNull(BattleController.WaitForCurrentAnimatorClip(anim, 1.0f));
      Coroutine fadeCR = battleController.StartCoroutine_FastNull(battleController.ClearPvPTransitionCover());

      if (fadeCR != null)
        yield return fadeCR;

      if (animCR != null)
        yield return animCR;

      UnityEngine.Object.Destroy(introInst);
    }

    public List<MissionWave> GetMissionWaves()
    {
      return BattleAdditionsUtil.CreateMissionWaves(MissionWaves, true);
    }

    public List<Relic> GetDefenderRelics(IEnumerable<string> situationIds)
    {
      return BattleAdditionsUtil.GetFilteredDefenderRelics(DefenderRelics, situationIds);
    }

    public float moveClock
    {
      // Reads activity, so activity must be set before the clock is queried.
      get { return activity.DuringBattleSeconds; }
    }

    /// <summary>
    /// Each read returns a new empty list, so adding to the result changes nothing stored on this
    /// response. ParticipationRewards below works the same way.
    /// </summary>
    public List<Reward> FirstVictoryRewards
    {
      get
      {
        return new List<Reward>();
      }
    }

    public List<Reward> ParticipationRewards
    {
      get
      {
        return new List<Reward>();
      }
    }

    public bool IsPartialGamerWin
    {
      set
      {
        isPartialVictory = value;
      }
      get
      {
        return isPartialVictory;
      }
    }

    [DataMember(Index = 1)]
    public string BattleInstanceId { get; set; }

    [DataMember(Index = 2)]
    public List<PvPBattleWave> MissionWaves { get; set; }

    /// <summary>
    /// The only optional wire field. Its setter raises __isset.powEvents, which Write checks
    /// together with a null test.
    /// </summary>
    [DataMember(Index = 3)]
    public THashSet<DORTATIA.Protocol.POW.EventType> PowEvents
    {
      get
      {
        return _powEvents;
      }
      set
      {
        __isset.powEvents = true;
        this._powEvents = value;
      }
    }

    /// <summary>
    /// Field IDs jump from 3 to 5 and then to 10 and 11. Read and Write must use these exact IDs
    /// for the peer to match fields.
    /// </summary>
    [DataMember(Index = 5)]
    public List<Relic> DefenderRelics { get; set; }

    [DataMember(Index = 10)]
    public List<Reward> VictoryRewards { get; set; }

    [DataMember(Index = 11)]
    public List<Reward> StolenRewards { get; set; }

    public void Read(TProtocol iprot)
    {
      bool isset_battleInstanceId = false;
      bool isset_missionWaves = false;
      bool isset_defenderRelics = false;
      bool isset_victoryRewards = false;
      bool isset_stolenRewards = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop)
        {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String)
            {
              BattleInstanceId = iprot.ReadString();
              isset_battleInstanceId = true;
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List)
            {
              MissionWaves = new List<PvPBattleWave>();
              TList waveList = iprot.ReadListBegin();
              for (int i = 0; i < waveList.Count; i++)
              {
                PvPBattleWave wave = new PvPBattleWave();
                wave.Read(iprot);
                MissionWaves.Add(wave);
              }
              iprot.ReadListEnd();
              isset_missionWaves = true;
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Set)
            {
              // Values are cast from i32 without a range check. A set keeps no repeats, so the
              // result can be smaller than eventSet.Count.
              PowEvents = new THashSet<DORTATIA.Protocol.POW.EventType>();
              TSet eventSet = iprot.ReadSetBegin();
              for (int i = 0; i < eventSet.Count; i++)
              {
                DORTATIA.Protocol.POW.EventType powEvent = (DORTATIA.Protocol.POW.EventType)iprot.ReadI32();
                PowEvents.Add(powEvent);
              }
              iprot.ReadSetEnd();
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.List)
            {
              DefenderRelics = new List<Relic>();
              TList relicList = iprot.ReadListBegin();
              for (int i = 0; i < relicList.Count; i++)
              {
                Relic relic = new Relic();
                relic.Read(iprot);
                DefenderRelics.Add(relic);
              }
              iprot.ReadListEnd();
              isset_defenderRelics = true;
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.List)
            {
              VictoryRewards = new List<Reward>();
              TList victoryList = iprot.ReadListBegin();
              for (int i = 0; i < victoryList.Count; i++)
              {
                Reward reward = new Reward();
                reward.Read(iprot);
                VictoryRewards.Add(reward);
              }
              iprot.ReadListEnd();
              isset_victoryRewards = true;
            }
            else
            {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List)
            {
              StolenRewards = new List<Reward>();
              TList stolenList = iprot.ReadListBegin();
              for (int i = 0; i < stolenList.Count; i++)
              {
                Reward reward = new Reward();
                reward.Read(iprot);
                StolenRewards.Add(reward);
              }
              iprot.ReadListEnd();
              isset_stolenRewards = true;
            }
            else
            {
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
      // Five required fields are checked after the whole struct is consumed. PowEvents is not
      // among them, so a response without it is accepted.
      if (!isset_battleInstanceId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_missionWaves)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_defenderRelics)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_victoryRewards)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_stolenRewards)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot)
    {
      TStruct struc = new TStruct("BattleStartResponse");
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
      // The required lists are used without null checks, so MissionWaves, DefenderRelics,
      // VictoryRewards and StolenRewards must all be set before Write.
      oprot.WriteListBegin(new TList(TType.Struct, MissionWaves.Count));
      foreach (PvPBattleWave wave in MissionWaves)
      {
        wave.Write(oprot);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
      if (PowEvents != null && __isset.powEvents)
      {
        field.Name = "powEvents";
        field.Type = TType.Set;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteSetBegin(new TSet(TType.I32, PowEvents.Count));
        foreach (DORTATIA.Protocol.POW.EventType powEvent in PowEvents)
        {
          oprot.WriteI32((int)powEvent);
        }
        oprot.WriteSetEnd();
        oprot.WriteFieldEnd();
      }
      field.Name = "defenderRelics";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteListBegin(new TList(TType.Struct, DefenderRelics.Count));
      foreach (Relic relic in DefenderRelics)
      {
        relic.Write(oprot);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
      field.Name = "victoryRewards";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteListBegin(new TList(TType.Struct, VictoryRewards.Count));
      foreach (Reward reward in VictoryRewards)
      {
        reward.Write(oprot);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
      field.Name = "stolenRewards";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteListBegin(new TList(TType.Struct, StolenRewards.Count));
      foreach (Reward reward in StolenRewards)
      {
        reward.Write(oprot);
      }
      oprot.WriteListEnd();
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder("BattleStartResponse(");
      sb.Append(", BattleInstanceId: ");
      sb.Append(BattleInstanceId);
      sb.Append(", MissionWaves: ");
      // Lists and the set are appended as objects, so their type names appear rather than their
      // elements.
      sb.Append((object)MissionWaves);
      if (PowEvents != null && __isset.powEvents)
      {
        sb.Append(", PowEvents: ");
        sb.Append((object)PowEvents);
      }
      sb.Append(", DefenderRelics: ");
      sb.Append((object)DefenderRelics);
      sb.Append(", VictoryRewards: ");
      sb.Append((object)VictoryRewards);
      sb.Append(", StolenRewards: ");
      sb.Append((object)StolenRewards);
      sb.Append(")");
      return sb.ToString();
    }

    [Serializable]
    public struct Isset
    {
      public bool powEvents;
    }
  }

}
