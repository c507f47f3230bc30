using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Config
{
  /// <summary>
  /// A raid boss: its art, skills, lifespan, objectives and rewards.
  /// </summary>
  [Serializable]
  public partial class RaidBoss : IConfigSetup, ISituationProvider, TAbstractBase, TBase
  {
    private LocalizedString _display;
    private string _heroAssetId;
    private string _heroBackgroundAssetId;
    private int _initialTurn;
    private int _lifespanSeconds;
    private string _derivedAttackCurrency;
    private List<string> _skillIds;
    private List<string> _objectiveIds;
    private List<string> _rewardIds;
    private List<TemplatePrefetch> _templatePrefetch;
    private List<int> _heroTypeIds;
    private int _turn;
    private long _attack;
    private long _defense;
    private long _health;
    private string _enemyFxAssetId;
    private string _deathFxAssetId;
    private double _attackGrowth;
    private double _defenseGrowth;
    private double _healthGrowth;
    private string _enemyFormationId;
    private double _battleTimerSeconds;
    private string _raidBossRarityId;

    /// <summary>
    /// One flag per optional field, set by its setter whatever the value. Numeric fields are
    /// written only when flagged, so the flag is the only way to tell a real 0 from an absent one.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool display;
      public bool heroAssetId;
      public bool heroBackgroundAssetId;
      public bool initialTurn;
      public bool lifespanSeconds;
      public bool derivedAttackCurrency;
      public bool skillIds;
      public bool objectiveIds;
      public bool rewardIds;
      public bool templatePrefetch;
      public bool heroTypeIds;
      public bool turn;
      public bool attack;
      public bool defense;
      public bool health;
      public bool enemyFxAssetId;
      public bool deathFxAssetId;
      public bool attackGrowth;
      public bool defenseGrowth;
      public bool healthGrowth;
      public bool enemyFormationId;
      public bool battleTimerSeconds;
      public bool raidBossRarityId;
    }

    public RaidBoss() {
    }

    [DataMember(Index = 1)]
    public string RaidBossId { get; set; }

    [DataMember(Index = 2)]
    public LocalizedString Display {
      get {
        return _display;
      }
      set {
        __isset.display = true;
        this._display = value;
      }
    }

    [DataMember(Index = 3)]
    public string HeroAssetId {
      get {
        return _heroAssetId;
      }
      set {
        __isset.heroAssetId = true;
        this._heroAssetId = value;
      }
    }

    [DataMember(Index = 4)]
    public string HeroBackgroundAssetId {
      get {
        return _heroBackgroundAssetId;
      }
      set {
        __isset.heroBackgroundAssetId = true;
        this._heroBackgroundAssetId = value;
      }
    }

    [DataMember(Index = 5)]
    public int InitialTurn {
      get {
        return _initialTurn;
      }
      set {
        __isset.initialTurn = true;
        this._initialTurn = value;
      }
    }

    [DataMember(Index = 6)]
    public int LifespanSeconds {
      get {
        return _lifespanSeconds;
      }
      set {
        __isset.lifespanSeconds = true;
        this._lifespanSeconds = value;
      }
    }

    /// <summary>
    /// The wire name stays "derivedAttackCurrency" (see Write) while this property name ends in Id.
    /// The resolved Currency is DerivedAttackCurrency, which is set in Setup.
    /// </summary>
    [DataMember(Index = 7)]
    public string DerivedAttackCurrencyId {
      get {
        return _derivedAttackCurrency;
      }
      set {
        __isset.derivedAttackCurrency = true;
        this._derivedAttackCurrency = value;
      }
    }

    [DataMember(Index = 8)]
    public List<string> SkillIds {
      get {
        return _skillIds;
      }
      set {
        __isset.skillIds = true;
        this._skillIds = value;
      }
    }

    [DataMember(Index = 9)]
    public List<string> ObjectiveIds {
      get {
        return _objectiveIds;
      }
      set {
        __isset.objectiveIds = true;
        this._objectiveIds = value;
      }
    }

    [DataMember(Index = 10)]
    public List<string> RewardIds {
      get {
        return _rewardIds;
      }
      set {
        __isset.rewardIds = true;
        this._rewardIds = value;
      }
    }

    [DataMember(Index = 11)]
    public List<TemplatePrefetch> TemplatePrefetch {
      get {
        return _templatePrefetch;
      }
      set {
        __isset.templatePrefetch = true;
        this._templatePrefetch = value;
      }
    }

    /// <summary>
    /// Field ids jump from 11 to 20 here. Each field's id in Read's switch, in Write and in its
    /// DataMember index must stay the same, or stored data is read into the wrong field or skipped.
    /// </summary>
    [DataMember(Index = 20)]
    public List<int> HeroTypeIds
    {
      get
      {
        return _heroTypeIds;
      }
      set
      {
        __isset.heroTypeIds = true;
        this._heroTypeIds = value;
      }
    }

    [DataMember(Index = 21)]
    public int Turn
    {
      get
      {
        return _turn;
      }
      set
      {
        __isset.turn = true;
        this._turn = value;
      }
    }

    [DataMember(Index = 22)]
    public long Attack
    {
      get
      {
        return _attack;
      }
      set
      {
        __isset.attack = true;
        this._attack = value;
      }
    }

    [DataMember(Index = 23)]
    public long Defense
    {
      get
      {
        return _defense;
      }
      set
      {
        __isset.defense = true;
        this._defense = value;
      }
    }

    [DataMember(Index = 24)]
    public long Health
    {
      get
      {
        return _health;
      }
      set
      {
        __isset.health = true;
        this._health = value;
      }
    }

    [DataMember(Index = 25)]
    public string EnemyFxAssetId
    {
      get
      {
        return _enemyFxAssetId;
      }
      set
      {
        __isset.enemyFxAssetId = true;
        this._enemyFxAssetId = value;
      }
    }

    [DataMember(Index = 26)]
    public string DeathFxAssetId
    {
      get
      {
        return _deathFxAssetId;
      }
      set
      {
        __isset.deathFxAssetId = true;
        this._deathFxAssetId = value;
      }
    }

    [DataMember(Index = 27)]
    public double AttackGrowth
    {
      get
      {
        return _attackGrowth;
      }
      set
      {
        __isset.attackGrowth = true;
        this._attackGrowth = value;
      }
    }

    [DataMember(Index = 28)]
    public double DefenseGrowth
    {
      get
      {
        return _defenseGrowth;
      }
      set
      {
        __isset.defenseGrowth = true;
        this._defenseGrowth = value;
      }
    }

    [DataMember(Index = 29)]
    public double HealthGrowth
    {
      get
      {
        return _healthGrowth;
      }
      set
      {
        __isset.healthGrowth = true;
        this._healthGrowth = value;
      }
    }

    [DataMember(Index = 30)]
    public string EnemyFormationId
    {
      get
      {
        return _enemyFormationId;
      }
      set
      {
        __isset.enemyFormationId = true;
        this._enemyFormationId = value;
      }
    }

    [DataMember(Index = 31)]
    public double BattleTimerSeconds
    {
      get
      {
        return _battleTimerSeconds;
      }
      set
      {
        __isset.battleTimerSeconds = true;
        this._battleTimerSeconds = value;
      }
    }

    [DataMember(Index = 32)]
    public string RaidBossRarityId
    {
      get
      {
        return _raidBossRarityId;
      }
      set
      {
        __isset.raidBossRarityId = true;
        this._raidBossRarityId = value;
      }
    }

    /// <summary>
    /// Only RaidBossId is required. Unknown ids and mistyped fields are skipped, which leaves the
    /// property unset and its flag false.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      bool isset_raidBossId = false;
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
              RaidBossId = iprot.ReadString();
              isset_raidBossId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Struct) {
              Display = new LocalizedString();
              Display.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              HeroAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              HeroBackgroundAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              InitialTurn = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.I32) {
              LifespanSeconds = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.String) {
              DerivedAttackCurrencyId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.List) {
              {
                SkillIds = new List<string>();
                TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  SkillIds.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.List) {
              {
                ObjectiveIds = new List<string>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  string _elem6;
                  _elem6 = iprot.ReadString();
                  ObjectiveIds.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.List) {
              {
                RewardIds = new List<string>();
                TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  string _elem9;
                  _elem9 = iprot.ReadString();
                  RewardIds.Add(_elem9);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                // Each element is read as a nested struct. If an element's Read throws,
                // TemplatePrefetch is left holding the elements read so far.
                TemplatePrefetch = new List<TemplatePrefetch>();
                TList _list10 = iprot.ReadListBegin();
                for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
                {
                  TemplatePrefetch _elem12;
                  _elem12 = new TemplatePrefetch();
                  _elem12.Read(iprot);
                  TemplatePrefetch.Add(_elem12);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field 20 holds I32 elements, unlike the string-id lists above.
          case 20:
            if (field.Type == TType.List) {
              {
                HeroTypeIds = new List<int>();
                TList _list = iprot.ReadListBegin();
                for( int _i = 0; _i < _list.Count; ++_i)
                {
                  HeroTypeIds.Add(iprot.ReadI32());
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.I32) {
              Turn = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            // Attack, Defense and Health are 64-bit on the wire. A value sent as I32 is skipped,
            // not widened.
            if (field.Type == TType.I64) {
              Attack = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.I64) {
              Defense = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.I64) {
              Health = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.String) {
              EnemyFxAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 26:
            if (field.Type == TType.String) {
              DeathFxAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 27:
            // The growth values and BattleTimerSeconds must arrive as Double. An integer-typed
            // field is skipped.
            if (field.Type == TType.Double) {
              AttackGrowth = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 28:
            if (field.Type == TType.Double) {
              DefenseGrowth = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 29:
            if (field.Type == TType.Double) {
              HealthGrowth = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.String) {
              EnemyFormationId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 31:
            if (field.Type == TType.Double) {
              BattleTimerSeconds = iprot.ReadDouble();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 32:
            if (field.Type == TType.String) {
              RaidBossRarityId = iprot.ReadString();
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
      // This check runs only after ReadStructEnd, so the stream is positioned past this struct
      // even when it throws.
      if (!isset_raidBossId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// RaidBossId is written unconditionally. Every other field is written only when flagged and,
    /// for strings, structs and lists, non-null. The null and flag checks come in different orders
    /// across fields, but the result is the same.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("RaidBoss");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "raidBossId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(RaidBossId);
      oprot.WriteFieldEnd();
      if (Display != null && __isset.display) {
        field.Name = "display";
        field.Type = TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Display.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (HeroAssetId != null && __isset.heroAssetId) {
        field.Name = "heroAssetId";
        field.Type = TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(HeroAssetId);
        oprot.WriteFieldEnd();
      }
      if (HeroBackgroundAssetId != null && __isset.heroBackgroundAssetId) {
        field.Name = "heroBackgroundAssetId";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(HeroBackgroundAssetId);
        oprot.WriteFieldEnd();
      }
      if (__isset.initialTurn) {
        field.Name = "initialTurn";
        field.Type = TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InitialTurn);
        oprot.WriteFieldEnd();
      }
      if (__isset.lifespanSeconds) {
        field.Name = "lifespanSeconds";
        field.Type = TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LifespanSeconds);
        oprot.WriteFieldEnd();
      }
      if (DerivedAttackCurrencyId != null && __isset.derivedAttackCurrency) {
        field.Name = "derivedAttackCurrency";
        field.Type = TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DerivedAttackCurrencyId);
        oprot.WriteFieldEnd();
      }
      // A flagged empty list is still written with count 0, and Read then yields an empty list
      // instead of null.
      if (SkillIds != null && __isset.skillIds) {
        field.Name = "skillIds";
        field.Type = TType.List;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, SkillIds.Count));
          foreach (string _iter13 in SkillIds)
          {
            oprot.WriteString(_iter13);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (ObjectiveIds != null && __isset.objectiveIds) {
        field.Name = "objectiveIds";
        field.Type = TType.List;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, ObjectiveIds.Count));
          foreach (string _iter14 in ObjectiveIds)
          {
            oprot.WriteString(_iter14);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (RewardIds != null && __isset.rewardIds) {
        field.Name = "rewardIds";
        field.Type = TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, RewardIds.Count));
          foreach (string _iter15 in RewardIds)
          {
            oprot.WriteString(_iter15);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        field.Name = "templatePrefetch";
        field.Type = TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          // Elements are written as nested structs, each through its own Write.
          oprot.WriteListBegin(new TList(TType.Struct, TemplatePrefetch.Count));
          foreach (TemplatePrefetch _iter16 in TemplatePrefetch)
          {
            _iter16.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.heroTypeIds && HeroTypeIds != null) {
        field.Name = "heroTypeIds";
        field.Type = TType.List;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        {
          // The header declares I32 elements, matching what Read expects for field 20.
          oprot.WriteListBegin(new TList(TType.I32, HeroTypeIds.Count));
          foreach (int _iter in HeroTypeIds)
          {
            oprot.WriteI32(_iter);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.turn) {
        field.Name = "turn";
        field.Type = TType.I32;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Turn);
        oprot.WriteFieldEnd();
      }
      if (__isset.attack) {
        field.Name = "attack";
        field.Type = TType.I64;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Attack);
        oprot.WriteFieldEnd();
      }
      if (__isset.defense) {
        field.Name = "defense";
        field.Type = TType.I64;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Defense);
        oprot.WriteFieldEnd();
      }
      if (__isset.health) {
        field.Name = "health";
        field.Type = TType.I64;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Health);
        oprot.WriteFieldEnd();
      }
      if (__isset.enemyFxAssetId && EnemyFxAssetId != null) {
        field.Name = "enemyFxAssetId";
        field.Type = TType.String;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(EnemyFxAssetId);
        oprot.WriteFieldEnd();
      }
      if (__isset.deathFxAssetId && DeathFxAssetId != null) {
        field.Name = "deathFxAssetId";
        field.Type = TType.String;
        field.ID = 26;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DeathFxAssetId);
        oprot.WriteFieldEnd();
      }
      if (__isset.attackGrowth) {
        field.Name = "attackGrowth";
        field.Type = TType.Double;
        field.ID = 27;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(AttackGrowth);
        oprot.WriteFieldEnd();
      }
      if (__isset.defenseGrowth) {
        field.Name = "defenseGrowth";
        field.Type = TType.Double;
        field.ID = 28;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(DefenseGrowth);
        oprot.WriteFieldEnd();
      }
      if (__isset.healthGrowth) {
        field.Name = "healthGrowth";
        field.Type = TType.Double;
        field.ID = 29;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(HealthGrowth);
        oprot.WriteFieldEnd();
      }
      if (__isset.enemyFormationId && EnemyFormationId != null) {
        field.Name = "enemyFormationId";
        field.Type = TType.String;
        field.ID = 30;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(EnemyFormationId);
        oprot.WriteFieldEnd();
      }
      if (__isset.battleTimerSeconds) {
        field.Name = "battleTimerSeconds";
        field.Type = TType.Double;
        field.ID = 31;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(BattleTimerSeconds);
        oprot.WriteFieldEnd();
      }
      if (RaidBossRarityId != null && __isset.raidBossRarityId) {
        field.Name = "raidBossRarityId";
        field.Type = TType.String;
        field.ID = 32;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(RaidBossRarityId);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the field loop in Read. Without it, a reader would take whatever
      // follows as more fields of this struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("RaidBoss(");
      __sb.Append(", RaidBossId: ");
      __sb.Append(RaidBossId);
      if (Display != null && __isset.display) {
        __sb.Append(", Display: ");
        __sb.Append(Display == null ? "<null>" : Display.ToString());
      }
      if (HeroAssetId != null && __isset.heroAssetId) {
        __sb.Append(", HeroAssetId: ");
        __sb.Append(HeroAssetId);
      }
      if (HeroBackgroundAssetId != null && __isset.heroBackgroundAssetId) {
        __sb.Append(", HeroBackgroundAssetId: ");
        __sb.Append(HeroBackgroundAssetId);
      }
      if (__isset.initialTurn) {
        __sb.Append(", InitialTurn: ");
        __sb.Append(InitialTurn);
      }
      if (__isset.lifespanSeconds) {
        __sb.Append(", LifespanSeconds: ");
        __sb.Append(LifespanSeconds);
      }
      if (DerivedAttackCurrencyId != null && __isset.derivedAttackCurrency) {
        __sb.Append(", DerivedAttackCurrencyId: ");
        __sb.Append(DerivedAttackCurrencyId);
      }
      if (SkillIds != null && __isset.skillIds) {
        __sb.Append(", SkillIds: ");
        __sb.Append(SkillIds);
      }
      if (ObjectiveIds != null && __isset.objectiveIds) {
        __sb.Append(", ObjectiveIds: ");
        __sb.Append(ObjectiveIds);
      }
      if (RewardIds != null && __isset.rewardIds) {
        __sb.Append(", RewardIds: ");
        __sb.Append(RewardIds);
      }
      if (TemplatePrefetch != null && __isset.templatePrefetch) {
        __sb.Append(", TemplatePrefetch: ");
        __sb.Append(TemplatePrefetch);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// The currency an attack on the boss costs (its activity's battle energy), from the id on
    /// the wire, and the card offer that sells it (that activity's).
    /// </summary>
    public Currency DerivedAttackCurrency { get; private set; }
    /// <summary>
    /// Stays null when no raid boss activity uses DerivedAttackCurrencyId as its battle energy.
    /// </summary>
    public string DerivedAttackCurrencyCardOfferId { get; private set; }

    /// <summary>
    /// A raid boss refers to its skills, objectives and rewards by id only; its attack currency
    /// and that currency's offer are looked up here.
    /// </summary>
    public void Setup(Data data) {
      // Needs data.Currencies, data.RaidBossActivities and data.EnemySkills to be filled first.
      // The lookup uses the id exactly as read, so an unset id is passed as null.
      DerivedAttackCurrency = data.Currencies[DerivedAttackCurrencyId];
      // Every activity is checked with no break. If several share this battle energy, the last one
      // enumerated wins, and that order comes from the Values collection. With no match, both
      // properties keep their earlier values, which are null on a fresh object.
      foreach (RaidBossActivity activity in data.RaidBossActivities.Values) {
        if (activity.BattleEnergyId == DerivedAttackCurrencyId) {
          DerivedAttackCurrencyCardOfferId = activity.BattleEnergyCardOfferId;
          // Assigned together with the offer id, so both always come from the same activity.
          RaidBossActivity = activity;
        }
      }
      // Union of the Types of all the boss's skills, with duplicates collapsed. For example,
      // skills typed {fire} and {fire, stun} give {fire, stun}. A null SkillIds gives an empty
      // set.
      skillTypes = new HashSet<string>();
      foreach (string skillId in SkillIds ?? new List<string>()) {
        skillTypes.UnionWith(data.EnemySkills[skillId].Types);
      }
    }

    /// <summary>The activity the boss is fought in: the one whose battle energy is the boss's attack currency.</summary>
    public RaidBossActivity RaidBossActivity { get; private set; }
    /// <summary>
    /// Null until Setup runs. FilterHeroesWithCounters depends on it.
    /// </summary>
    private HashSet<string> skillTypes;

    /// <summary>The boss is fought in its activity's situations (the team and gear buffs that apply).</summary>
    public IEnumerable<string> GetAttackerSituationIds() {
      // RaidBossActivity is assigned only in Setup, and only when an activity matches. Call this
      // only after Setup has found one.
      return RaidBossActivity.GetAttackerSituationIds();
    }

    /// <summary>
    /// Same precondition as GetAttackerSituationIds: Setup must have found a matching activity.
    /// </summary>
    public IEnumerable<string> GetDefenderSituationIds() {
      return RaidBossActivity.GetDefenderSituationIds();
    }

    /// <summary>
    /// The heroes (in the order given) with a counter skill for a type of one of the boss's skills.
    /// </summary>
    public List<Profile.Hero> FilterHeroesWithCounters(List<Profile.Hero> heroes) {
      // Call only after Setup. Keeps the heroes whose counter types share at least one entry with
      // the boss's skill types. For example, a hero countering {stun} is kept against {fire,
      // stun}. FindAll returns a new list in input order and leaves the input unchanged.
      return heroes.FindAll(hero => hero.ConfigHero.CounterTypes.Overlaps(skillTypes));
    }

  }
}
