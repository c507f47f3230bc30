using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config {
  /// <summary>
  /// One playable mission: its display, the quest it belongs to, its environment, music and gem pack,
  /// the affinity odds of its board (percentages, index i for AffinityID i + 1) and its enemy waves.
  /// </summary>
  [Serializable]
  public class Mission : IConfigSetup, TAbstractBase, TBase
  {
    private LocalizedString _display;
    private string _questId;
    private string _dungeonQuestId;
    private string _bossMusicAssetId;
    private string _gemPackAssetId;
    private List<string> _enemyWaveIds;

    /// <summary>
    /// Setters of the optional fields raise their flag here, even when the value assigned is null.
    /// Write and ToString test these flags. The required fields (MissionId, EnvironmentAssetId,
    /// MusicAssetId and both affinity lists) have no flag.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool display;
      public bool questId;
      public bool dungeonQuestId;
      public bool bossMusicAssetId;
      public bool gemPackAssetId;
      public bool enemyWaveIds;
    }

    /// <summary>
    /// Skills and EnemySkills start empty so that skills can register through AddSkill and
    /// AddEnemySkill. Read never replaces these lists.
    /// </summary>
    public Mission() {
      this.Skills = new List<Skill>();
      this.EnemySkills = new List<EnemySkill>();
    }

    [DataMember(Index = 1)]
    public string MissionId { get; set; }

    [DataMember(Index = 2)]
    public LocalizedString Display
    {
      get
      {
        return _display;
      }
      set
      {
        __isset.display = true;
        this._display = value;
      }
    }

    [DataMember(Index = 3)]
    public string QuestId
    {
      get
      {
        return _questId;
      }
      set
      {
        __isset.questId = true;
        this._questId = value;
      }
    }

    [DataMember(Index = 4)]
    public string DungeonQuestId
    {
      get
      {
        return _dungeonQuestId;
      }
      set
      {
        __isset.dungeonQuestId = true;
        this._dungeonQuestId = value;
      }
    }

    [DataMember(Index = 5)]
    public string EnvironmentAssetId { get; set; }

    [DataMember(Index = 6)]
    public string MusicAssetId { get; set; }

    [DataMember(Index = 7)]
    public string BossMusicAssetId
    {
      get
      {
        return _bossMusicAssetId;
      }
      set
      {
        __isset.bossMusicAssetId = true;
        this._bossMusicAssetId = value;
      }
    }

    [DataMember(Index = 8)]
    public string GemPackAssetId
    {
      get
      {
        return _gemPackAssetId;
      }
      set
      {
        __isset.gemPackAssetId = true;
        this._gemPackAssetId = value;
      }
    }

    /// <summary>
    /// Percentages per affinity, with index i for AffinityID i + 1. For example, [50, 30, 20] gives
    /// affinity 1 50%, affinity 2 30% and affinity 3 20%. This field is required on the wire, as is
    /// AffinityPercentageGeneral.
    /// </summary>
    [DataMember(Index = 9)]
    public List<int> AffinityPercentageInitial { get; set; }

    [DataMember(Index = 10)]
    public List<int> AffinityPercentageGeneral { get; set; }

    [DataMember(Index = 11)]
    public List<string> EnemyWaveIds
    {
      get
      {
        return _enemyWaveIds;
      }
      set
      {
        __isset.enemyWaveIds = true;
        this._enemyWaveIds = value;
      }
    }

    /// <summary>
    /// Fields may arrive in any order. A field whose wire type does not match is skipped and counts
    /// as absent, so a required field sent with the wrong type makes Read throw.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Local flags for the five required fields. The optional fields are tracked by their setters
      // through __isset.
      bool isset_missionId = false;
      bool isset_environmentAssetId = false;
      bool isset_musicAssetId = false;
      bool isset_affinityPercentageInitial = false;
      bool isset_affinityPercentageGeneral = false;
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
              MissionId = iprot.ReadString();
              isset_missionId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              // Assigning a fresh LocalizedString raises the display flag before its contents are
              // read.
              Display = new LocalizedString();
              Display.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              QuestId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              DungeonQuestId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              EnvironmentAssetId = iprot.ReadString();
              isset_environmentAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              MusicAssetId = iprot.ReadString();
              isset_musicAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              BossMusicAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              GemPackAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.List) {
              {
                // A new list is made each time, so a field id repeated on the wire keeps only its
                // last list.
                AffinityPercentageInitial = new List<int>();
                TList _list = iprot.ReadListBegin();
                for( int _i = 0; _i < _list.Count; ++_i)
                {
                  AffinityPercentageInitial.Add(iprot.ReadI32());
                }
                iprot.ReadListEnd();
              }
              isset_affinityPercentageInitial = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.List) {
              {
                AffinityPercentageGeneral = new List<int>();
                TList _list = iprot.ReadListBegin();
                for( int _i = 0; _i < _list.Count; ++_i)
                {
                  AffinityPercentageGeneral.Add(iprot.ReadI32());
                }
                iprot.ReadListEnd();
              }
              isset_affinityPercentageGeneral = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                EnemyWaveIds = new List<string>();
                TList _list = iprot.ReadListBegin();
                for( int _i = 0; _i < _list.Count; ++_i)
                {
                  EnemyWaveIds.Add(iprot.ReadString());
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown field ids are skipped, so data carrying fields this class does not know still
          // reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // These checks run only after ReadStructEnd, so the whole struct is consumed before
      // INVALID_DATA is thrown.
      if (!isset_missionId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_environmentAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_musicAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_affinityPercentageInitial)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_affinityPercentageGeneral)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Required fields are written whenever they are non-null; optional fields also need their
    /// flag. Fields go out in id order and end with a field stop.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Mission");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (MissionId != null) {
        field.Name = "missionId";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MissionId);
        oprot.WriteFieldEnd();
      }
      // An optional field set to null has its flag raised but is still left out.
      if (__isset.display && Display != null) {
        field.Name = "display";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Display.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.questId && QuestId != null) {
        field.Name = "questId";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(QuestId);
        oprot.WriteFieldEnd();
      }
      if (__isset.dungeonQuestId && DungeonQuestId != null) {
        field.Name = "dungeonQuestId";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DungeonQuestId);
        oprot.WriteFieldEnd();
      }
      if (EnvironmentAssetId != null) {
        field.Name = "environmentAssetId";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(EnvironmentAssetId);
        oprot.WriteFieldEnd();
      }
      if (MusicAssetId != null) {
        field.Name = "musicAssetId";
        field.Type = TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MusicAssetId);
        oprot.WriteFieldEnd();
      }
      if (__isset.bossMusicAssetId && BossMusicAssetId != null) {
        field.Name = "bossMusicAssetId";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BossMusicAssetId);
        oprot.WriteFieldEnd();
      }
      if (__isset.gemPackAssetId && GemPackAssetId != null) {
        field.Name = "gemPackAssetId";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(GemPackAssetId);
        oprot.WriteFieldEnd();
      }
      if (AffinityPercentageInitial != null) {
        field.Name = "affinityPercentageInitial";
        field.Type = TType.List;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          // The list header carries the element type and the count; [50, 30, 20] goes out as three
          // I32 values.
          oprot.WriteListBegin(new TList(TType.I32, AffinityPercentageInitial.Count));
          foreach (int _iter in AffinityPercentageInitial)
          {
            oprot.WriteI32(_iter);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (AffinityPercentageGeneral != null) {
        field.Name = "affinityPercentageGeneral";
        field.Type = TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.I32, AffinityPercentageGeneral.Count));
          foreach (int _iter in AffinityPercentageGeneral)
          {
            oprot.WriteI32(_iter);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.enemyWaveIds && EnemyWaveIds != null) {
        field.Name = "enemyWaveIds";
        field.Type = TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, EnemyWaveIds.Count));
          foreach (string _iter in EnemyWaveIds)
          {
            oprot.WriteString(_iter);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Required fields always appear. Optional fields appear only when their flag is raised, even
    /// if their value is null.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Mission(");
      __sb.Append(", MissionId: ");
      __sb.Append(MissionId);
      if (__isset.display) {
        __sb.Append(", Display: ");
        __sb.Append(Display);
      }
      if (__isset.questId) {
        __sb.Append(", QuestId: ");
        __sb.Append(QuestId);
      }
      if (__isset.dungeonQuestId) {
        __sb.Append(", DungeonQuestId: ");
        __sb.Append(DungeonQuestId);
      }
      __sb.Append(", EnvironmentAssetId: ");
      __sb.Append(EnvironmentAssetId);
      __sb.Append(", MusicAssetId: ");
      __sb.Append(MusicAssetId);
      if (__isset.bossMusicAssetId) {
        __sb.Append(", BossMusicAssetId: ");
        __sb.Append(BossMusicAssetId);
      }
      if (__isset.gemPackAssetId) {
        __sb.Append(", GemPackAssetId: ");
        __sb.Append(GemPackAssetId);
      }
      __sb.Append(", AffinityPercentageInitial: ");
      __sb.Append(AffinityPercentageInitial);
      __sb.Append(", AffinityPercentageGeneral: ");
      __sb.Append(AffinityPercentageGeneral);
      if (__isset.enemyWaveIds) {
        __sb.Append(", EnemyWaveIds: ");
        __sb.Append(EnemyWaveIds);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    public EnvironmentAsset EnvironmentAsset { get; private set; }
    public MusicAsset MusicAsset { get; private set; }
    public MusicAsset BossMusicAsset { get; private set; }
    public Quest Quest { get; private set; }
    public DungeonQuest DungeonQuest { get; private set; }

    /// <summary>
    /// Hero skills (Skill) and enemy skills (EnemySkill) whose Mission trigger names this mission;
    /// they register themselves here during their own Setup. The battle gives them to its mission
    /// proxy hero and proxy enemy.
    /// </summary>
    public List<Skill> Skills { get; private set; }
    public List<EnemySkill> EnemySkills { get; private set; }

    /// <summary>
    /// A skill already listed is not added again, so registering the same skill twice keeps one
    /// entry.
    /// </summary>
    public void AddSkill(Skill skill) {
      if (!Skills.Contains(skill)) {
        Skills.Add(skill);
      }
    }

    /// <summary>
    /// Same rule as AddSkill: a repeated enemy skill keeps one entry.
    /// </summary>
    public void AddEnemySkill(EnemySkill skill) {
      if (!EnemySkills.Contains(skill)) {
        EnemySkills.Add(skill);
      }
    }

    /// <summary>
    /// Resolves the asset and quest ids against the config. A quest or dungeon quest id that is
    /// unset or empty leaves that reference null.
    /// </summary>
    public void Setup(Data data) {
      // Required ids are looked up with no null check, so each must be a key in its table.
      EnvironmentAsset = data.EnvironmentAssets[EnvironmentAssetId];
      MusicAsset = data.MusicAssets[MusicAssetId];
      // An unset or empty id skips the lookup and leaves the reference as it was, which is null on
      // a new Mission.
      if (!string.IsNullOrEmpty(BossMusicAssetId)) {
        BossMusicAsset = data.MusicAssets[BossMusicAssetId];
      }
      if (!string.IsNullOrEmpty(QuestId)) {
        Quest = data.Quests[QuestId];
      }
      if (!string.IsNullOrEmpty(DungeonQuestId)) {
        DungeonQuest = data.DungeonQuests[DungeonQuestId];
      }
    }

  }

}
