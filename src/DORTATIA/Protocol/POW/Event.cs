using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace DORTATIA.Protocol.POW {
  /// <summary>
  /// One time-stamped entry of the proof-of-work ledger. Time is in milliseconds from the ledger's
  /// reference timestamp; exactly one payload field is set.
  /// </summary>
  [Serializable]
  public class Event : TAbstractBase, TBase
  {
    private Turn _turnBegin;
    private NewWave _newWave;
    private HeroSkillActivation _heroSkill;
    private EnemySkillActivation _enemySkill;
    private MatchList _matchList;
    private GemStatusEffect _gemStatus;
    private TileStatusEffect _tileStatus;
    private HeroAttack _heroAttack;
    private EnemyAttack _enemyAttack;
    private TeamHealthChange _teamHealthChange;
    private EnemyHealthChange _enemyHealthChange;
    private PlayerDeath _death;
    private PlayerInvestedContinue _investedContinue;
    private GameOver _gameOver;
    private AppEvent _appEvent;
    private EmitStat _emitStat;

    /// <summary>
    /// There is one flag per payload, set by each setter even when the value is null. GetEventType
    /// reads only these flags, while Write also needs a non-null payload.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool turnBegin;
      public bool newWave;
      public bool heroSkill;
      public bool enemySkill;
      public bool matchList;
      public bool gemStatus;
      public bool tileStatus;
      public bool heroAttack;
      public bool enemyAttack;
      public bool teamHealthChange;
      public bool enemyHealthChange;
      public bool death;
      public bool investedContinue;
      public bool gameOver;
      public bool appEvent;
      public bool emitStat;
    }

    public Event() {
    }

    /// <summary>
    /// Sets only Time, the one required field. No payload is set, so GetEventType gives Unknown
    /// until one is.
    /// </summary>
    public Event(long time) : this() {
      this.Time = time;
    }

    /// <summary>
    /// Milliseconds from the ledger's reference timestamp, under field id 1. It is required, so
    /// Read throws without it and Write always sends it, 0 included.
    /// </summary>
    [DataMember(Index = 1)]
    public long Time { get; set; }

    /// <summary>
    /// Payload fields use ids 10 to 25. Ids 2 to 9 are not known here, and a reader skips them.
    /// </summary>
    [DataMember(Index = 10)]
    public Turn TurnBegin
    {
      get
      {
        return _turnBegin;
      }
      set
      {
        __isset.turnBegin = true;
        this._turnBegin = value;
      }
    }

    [DataMember(Index = 11)]
    public NewWave NewWave
    {
      get
      {
        return _newWave;
      }
      set
      {
        __isset.newWave = true;
        this._newWave = value;
      }
    }

    [DataMember(Index = 12)]
    public HeroSkillActivation HeroSkill
    {
      get
      {
        return _heroSkill;
      }
      set
      {
        __isset.heroSkill = true;
        this._heroSkill = value;
      }
    }

    [DataMember(Index = 13)]
    public EnemySkillActivation EnemySkill
    {
      get
      {
        return _enemySkill;
      }
      set
      {
        __isset.enemySkill = true;
        this._enemySkill = value;
      }
    }

    [DataMember(Index = 14)]
    public MatchList MatchList
    {
      get
      {
        return _matchList;
      }
      set
      {
        __isset.matchList = true;
        this._matchList = value;
      }
    }

    [DataMember(Index = 15)]
    public GemStatusEffect GemStatus
    {
      get
      {
        return _gemStatus;
      }
      set
      {
        __isset.gemStatus = true;
        this._gemStatus = value;
      }
    }

    [DataMember(Index = 16)]
    public TileStatusEffect TileStatus
    {
      get
      {
        return _tileStatus;
      }
      set
      {
        __isset.tileStatus = true;
        this._tileStatus = value;
      }
    }

    [DataMember(Index = 17)]
    public HeroAttack HeroAttack
    {
      get
      {
        return _heroAttack;
      }
      set
      {
        __isset.heroAttack = true;
        this._heroAttack = value;
      }
    }

    [DataMember(Index = 18)]
    public EnemyAttack EnemyAttack
    {
      get
      {
        return _enemyAttack;
      }
      set
      {
        __isset.enemyAttack = true;
        this._enemyAttack = value;
      }
    }

    [DataMember(Index = 19)]
    public TeamHealthChange TeamHealthChange
    {
      get
      {
        return _teamHealthChange;
      }
      set
      {
        __isset.teamHealthChange = true;
        this._teamHealthChange = value;
      }
    }

    [DataMember(Index = 20)]
    public EnemyHealthChange EnemyHealthChange
    {
      get
      {
        return _enemyHealthChange;
      }
      set
      {
        __isset.enemyHealthChange = true;
        this._enemyHealthChange = value;
      }
    }

    [DataMember(Index = 21)]
    public PlayerDeath Death
    {
      get
      {
        return _death;
      }
      set
      {
        __isset.death = true;
        this._death = value;
      }
    }

    [DataMember(Index = 22)]
    public PlayerInvestedContinue InvestedContinue
    {
      get
      {
        return _investedContinue;
      }
      set
      {
        __isset.investedContinue = true;
        this._investedContinue = value;
      }
    }

    [DataMember(Index = 23)]
    public GameOver GameOver
    {
      get
      {
        return _gameOver;
      }
      set
      {
        __isset.gameOver = true;
        this._gameOver = value;
      }
    }

    [DataMember(Index = 24)]
    public AppEvent AppEvent
    {
      get
      {
        return _appEvent;
      }
      set
      {
        __isset.appEvent = true;
        this._appEvent = value;
      }
    }

    [DataMember(Index = 25)]
    public EmitStat EmitStat
    {
      get
      {
        return _emitStat;
      }
      set
      {
        __isset.emitStat = true;
        this._emitStat = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // Only Time is required. Every payload id is optional.
      bool isset_time = false;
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
            if (field.Type == TType.I64) {
              Time = iprot.ReadI64();
              // This local flag covers only this read. A Time left over on a reused instance does
              // not count.
              isset_time = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Struct) {
              // Each payload is read through its setter, so its flag is set. A payload with the
              // same id later in the struct replaces this one, and nothing stops payloads with
              // different ids being set together.
              TurnBegin = new Turn();
              TurnBegin.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.Struct) {
              NewWave = new NewWave();
              NewWave.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Struct) {
              HeroSkill = new HeroSkillActivation();
              HeroSkill.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.Struct) {
              EnemySkill = new EnemySkillActivation();
              EnemySkill.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.Struct) {
              MatchList = new MatchList();
              MatchList.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.Struct) {
              GemStatus = new GemStatusEffect();
              GemStatus.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.Struct) {
              TileStatus = new TileStatusEffect();
              TileStatus.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.Struct) {
              HeroAttack = new HeroAttack();
              HeroAttack.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.Struct) {
              EnemyAttack = new EnemyAttack();
              EnemyAttack.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.Struct) {
              TeamHealthChange = new TeamHealthChange();
              TeamHealthChange.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.Struct) {
              EnemyHealthChange = new EnemyHealthChange();
              EnemyHealthChange.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.Struct) {
              Death = new PlayerDeath();
              Death.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.Struct) {
              InvestedContinue = new PlayerInvestedContinue();
              InvestedContinue.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.Struct) {
              GameOver = new GameOver();
              GameOver.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.Struct) {
              AppEvent = new AppEvent();
              AppEvent.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.Struct) {
              EmitStat = new EmitStat();
              EmitStat.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown ids, 2 to 9 included, are skipped with their whole value, so fields from a
          // newer peer do not break the read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // This is checked after ReadStructEnd, so the whole struct has been consumed before
      // INVALID_DATA is thrown.
      if (!isset_time)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Event");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "time";
      field.Type = TType.I64;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Time);
      oprot.WriteFieldEnd();
      // A payload is sent only when it is both flagged and non-null. A flagged null is dropped,
      // and the reader then sees an event with no payload, which it types as Unknown.
      if (__isset.turnBegin && TurnBegin != null) {
        field.Name = "turnBegin";
        field.Type = TType.Struct;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        TurnBegin.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.newWave && NewWave != null) {
        field.Name = "newWave";
        field.Type = TType.Struct;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        NewWave.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.heroSkill && HeroSkill != null) {
        field.Name = "heroSkill";
        field.Type = TType.Struct;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        HeroSkill.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.enemySkill && EnemySkill != null) {
        field.Name = "enemySkill";
        field.Type = TType.Struct;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        EnemySkill.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.matchList && MatchList != null) {
        field.Name = "matchList";
        field.Type = TType.Struct;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        MatchList.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.gemStatus && GemStatus != null) {
        field.Name = "gemStatus";
        field.Type = TType.Struct;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        GemStatus.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.tileStatus && TileStatus != null) {
        field.Name = "tileStatus";
        field.Type = TType.Struct;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        TileStatus.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.heroAttack && HeroAttack != null) {
        field.Name = "heroAttack";
        field.Type = TType.Struct;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        HeroAttack.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.enemyAttack && EnemyAttack != null) {
        field.Name = "enemyAttack";
        field.Type = TType.Struct;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        EnemyAttack.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.teamHealthChange && TeamHealthChange != null) {
        field.Name = "teamHealthChange";
        field.Type = TType.Struct;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        TeamHealthChange.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.enemyHealthChange && EnemyHealthChange != null) {
        field.Name = "enemyHealthChange";
        field.Type = TType.Struct;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        EnemyHealthChange.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.death && Death != null) {
        field.Name = "death";
        field.Type = TType.Struct;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        Death.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.investedContinue && InvestedContinue != null) {
        field.Name = "investedContinue";
        field.Type = TType.Struct;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        InvestedContinue.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.gameOver && GameOver != null) {
        field.Name = "gameOver";
        field.Type = TType.Struct;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        GameOver.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.appEvent && AppEvent != null) {
        field.Name = "appEvent";
        field.Type = TType.Struct;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        AppEvent.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.emitStat && EmitStat != null) {
        field.Name = "emitStat";
        field.Type = TType.Struct;
        field.ID = 25;
        oprot.WriteFieldBegin(field);
        EmitStat.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Payloads go out in id order, 10 to 25, whatever order the setters ran in.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Event(");
      __sb.Append(", Time: ");
      __sb.Append(Time);
      // Unlike Write, only the flag is checked here, so a flagged null payload prints its label
      // with nothing after it.
      if (__isset.turnBegin) {
        __sb.Append(", TurnBegin: ");
        __sb.Append(TurnBegin);
      }
      if (__isset.newWave) {
        __sb.Append(", NewWave: ");
        __sb.Append(NewWave);
      }
      if (__isset.heroSkill) {
        __sb.Append(", HeroSkill: ");
        __sb.Append(HeroSkill);
      }
      if (__isset.enemySkill) {
        __sb.Append(", EnemySkill: ");
        __sb.Append(EnemySkill);
      }
      if (__isset.matchList) {
        __sb.Append(", MatchList: ");
        __sb.Append(MatchList);
      }
      if (__isset.gemStatus) {
        __sb.Append(", GemStatus: ");
        __sb.Append(GemStatus);
      }
      if (__isset.tileStatus) {
        __sb.Append(", TileStatus: ");
        __sb.Append(TileStatus);
      }
      if (__isset.heroAttack) {
        __sb.Append(", HeroAttack: ");
        __sb.Append(HeroAttack);
      }
      if (__isset.enemyAttack) {
        __sb.Append(", EnemyAttack: ");
        __sb.Append(EnemyAttack);
      }
      if (__isset.teamHealthChange) {
        __sb.Append(", TeamHealthChange: ");
        __sb.Append(TeamHealthChange);
      }
      if (__isset.enemyHealthChange) {
        __sb.Append(", EnemyHealthChange: ");
        __sb.Append(EnemyHealthChange);
      }
      if (__isset.death) {
        __sb.Append(", Death: ");
        __sb.Append(Death);
      }
      if (__isset.investedContinue) {
        __sb.Append(", InvestedContinue: ");
        __sb.Append(InvestedContinue);
      }
      if (__isset.gameOver) {
        __sb.Append(", GameOver: ");
        __sb.Append(GameOver);
      }
      if (__isset.appEvent) {
        __sb.Append(", AppEvent: ");
        __sb.Append(AppEvent);
      }
      if (__isset.emitStat) {
        __sb.Append(", EmitStat: ");
        __sb.Append(EmitStat);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// The kind of the event: the type of the one payload that is set.
    /// </summary>
    public EventType GetEventType() {
      // The flags are checked in field-id order, so if several payloads are flagged the lowest id
      // decides the type. heroSkill maps to PlayerSkillActivation.
      if (__isset.turnBegin) return EventType.TurnBegin;
      if (__isset.newWave) return EventType.NewWave;
      if (__isset.heroSkill) return EventType.PlayerSkillActivation;
      if (__isset.enemySkill) return EventType.EnemySkillActivation;
      if (__isset.matchList) return EventType.MatchList;
      if (__isset.gemStatus) return EventType.GemStatusEffect;
      if (__isset.tileStatus) return EventType.TileStatusEffect;
      if (__isset.heroAttack) return EventType.HeroAttack;
      if (__isset.enemyAttack) return EventType.EnemyAttack;
      if (__isset.teamHealthChange) return EventType.TeamHealthChange;
      if (__isset.enemyHealthChange) return EventType.EnemyHealthChange;
      if (__isset.death) return EventType.PlayerDeath;
      if (__isset.investedContinue) return EventType.PlayerInvestedContinue;
      if (__isset.gameOver) return EventType.GameOver;
      if (__isset.appEvent) return EventType.AppEvent;
      if (__isset.emitStat) return EventType.EmitStat;
      // No payload flag is set, as after Event(long) alone or after a read that carried no known
      // payload.
      return EventType.Unknown;
    }

  }

}
