using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using DORTATIA.Profile;

namespace Common.Overrides
{
  /// <summary>
  /// One enemy of a PvP wave: a defending player's hero as the server sends it, with its final stats.
  /// </summary>
  [Serializable]
  public partial class PvPEnemy : TAbstractBase, TBase
  {
    private List<int> _heroTypeIds;
    private int _turn;
    private int _initialTurn;
    private long _attack;
    private long _defense;
    private long _health;
    private string _enemyFxAssetId;
    private string _deathFxAssetId;
    private List<string> _skillIds;
    private List<Reward> _rewards;

    /// <summary>
    /// Records which optional fields have been assigned; Write and ToString only emit fields whose
    /// flag is set. Assigning 0 or null still counts as set.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool heroTypeIds;
      public bool turn;
      public bool initialTurn;
      public bool attack;
      public bool defense;
      public bool health;
      public bool enemyFxAssetId;
      public bool deathFxAssetId;
      public bool skillIds;
      public bool rewards;
    }

    /// <summary>
    /// Leaves every isset flag false and the required fields at their defaults.
    /// </summary>
    public PvPEnemy() {
    }

    /// <summary>
    /// EnemyInstanceId and HeroAssetId are required: they have no isset flag, Write always writes
    /// them and Read throws when either is absent.
    /// </summary>
    [DataMember(Index = 1)]
    public int EnemyInstanceId { get; set; }

    [DataMember(Index = 2)]
    public string HeroAssetId { get; set; }

    [DataMember(Index = 3)]
    public List<int> HeroTypeIds {
      get {
        return _heroTypeIds;
      }
      set {
        // Any assignment sets the flag, null included; Write also checks reference fields for null
        // before writing them.
        __isset.heroTypeIds = true;
        this._heroTypeIds = value;
      }
    }

    [DataMember(Index = 4)]
    public int Turn {
      get {
        return _turn;
      }
      set {
        __isset.turn = true;
        this._turn = value;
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
    public long Attack {
      get {
        return _attack;
      }
      set {
        __isset.attack = true;
        this._attack = value;
      }
    }

    [DataMember(Index = 7)]
    public long Defense {
      get {
        return _defense;
      }
      set {
        __isset.defense = true;
        this._defense = value;
      }
    }

    [DataMember(Index = 8)]
    public long Health {
      get {
        return _health;
      }
      set {
        __isset.health = true;
        this._health = value;
      }
    }

    [DataMember(Index = 9)]
    public string EnemyFxAssetId {
      get {
        return _enemyFxAssetId;
      }
      set {
        __isset.enemyFxAssetId = true;
        this._enemyFxAssetId = value;
      }
    }

    [DataMember(Index = 10)]
    public string DeathFxAssetId {
      get {
        return _deathFxAssetId;
      }
      set {
        __isset.deathFxAssetId = true;
        this._deathFxAssetId = value;
      }
    }

    [DataMember(Index = 11)]
    public List<string> SkillIds {
      get {
        return _skillIds;
      }
      set {
        __isset.skillIds = true;
        this._skillIds = value;
      }
    }

    [DataMember(Index = 12)]
    public List<Reward> Rewards {
      get {
        return _rewards;
      }
      set {
        __isset.rewards = true;
        this._rewards = value;
      }
    }

    /// <summary>
    /// Reads fields in any order until Stop. An unknown ID or a field of the wrong type is skipped,
    /// so data written with more or different fields still reads.
    /// </summary>
    public void Read (TProtocol iprot)
    {
      // Required fields are tracked here since they have no isset flag.
      bool isset_enemyInstanceId = false;
      bool isset_heroAssetId = false;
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
            if (field.Type == TType.I32) {
              EnemyInstanceId = iprot.ReadI32();
              isset_enemyInstanceId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              HeroAssetId = iprot.ReadString();
              isset_heroAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.List) {
              {
                // A fresh list each time, so a field sent twice keeps only its last list.
                HeroTypeIds = new List<int>();
                TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  int _elem3;
                  _elem3 = iprot.ReadI32();
                  HeroTypeIds.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              Turn = iprot.ReadI32();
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
            if (field.Type == TType.I64) {
              Attack = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.I64) {
              Defense = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I64) {
              Health = iprot.ReadI64();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              EnemyFxAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              DeathFxAssetId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.List) {
              {
                SkillIds = new List<string>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  string _elem6;
                  _elem6 = iprot.ReadString();
                  SkillIds.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.List) {
              {
                Rewards = new List<Reward>();
                TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  Reward _elem9;
                  _elem9 = new Reward();
                  // Each reward reads its own nested struct up to its own Stop.
                  _elem9.Read(iprot);
                  Rewards.Add(_elem9);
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
      // Checked after ReadStructEnd, so the whole struct has been consumed before the exception is
      // thrown.
      if (!isset_enemyInstanceId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_heroAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Field IDs and types here must match the cases in Read; a reader finding a different type for
    /// an ID skips the field.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PvPEnemy");
      oprot.WriteStructBegin(struc);
      // One TField is reused; each field sets Name, Type and ID before WriteFieldBegin.
      TField field = new TField();
      field.Name = "enemyInstanceId";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(EnemyInstanceId);
      oprot.WriteFieldEnd();
      field.Name = "heroAssetId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HeroAssetId);
      oprot.WriteFieldEnd();
      // Reference fields need both the flag and a value; value fields below need only the flag.
      if (HeroTypeIds != null && __isset.heroTypeIds) {
        field.Name = "heroTypeIds";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.I32, HeroTypeIds.Count));
          foreach (int _iter10 in HeroTypeIds)
          {
            oprot.WriteI32(_iter10);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // An unset Turn is omitted and reads back as 0, the same value as a Turn set to 0, but with
      // its isset flag false.
      if (__isset.turn) {
        field.Name = "turn";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Turn);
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
      if (__isset.attack) {
        field.Name = "attack";
        field.Type = TType.I64;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Attack);
        oprot.WriteFieldEnd();
      }
      if (__isset.defense) {
        field.Name = "defense";
        field.Type = TType.I64;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Defense);
        oprot.WriteFieldEnd();
      }
      if (__isset.health) {
        field.Name = "health";
        field.Type = TType.I64;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Health);
        oprot.WriteFieldEnd();
      }
      if (EnemyFxAssetId != null && __isset.enemyFxAssetId) {
        field.Name = "enemyFxAssetId";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(EnemyFxAssetId);
        oprot.WriteFieldEnd();
      }
      if (DeathFxAssetId != null && __isset.deathFxAssetId) {
        field.Name = "deathFxAssetId";
        field.Type = TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DeathFxAssetId);
        oprot.WriteFieldEnd();
      }
      if (SkillIds != null && __isset.skillIds) {
        field.Name = "skillIds";
        field.Type = TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, SkillIds.Count));
          foreach (string _iter11 in SkillIds)
          {
            oprot.WriteString(_iter11);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Rewards != null && __isset.rewards) {
        field.Name = "rewards";
        field.Type = TType.List;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
          foreach (Reward _iter12 in Rewards)
          {
            _iter12.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The Stop field ends the struct; Read's loop runs until it finds it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PvPEnemy(");
      __sb.Append(", EnemyInstanceId: ");
      __sb.Append(EnemyInstanceId);
      __sb.Append(", HeroAssetId: ");
      __sb.Append(HeroAssetId);
      if (HeroTypeIds != null && __isset.heroTypeIds) {
        __sb.Append(", HeroTypeIds: ");
        __sb.Append(HeroTypeIds);
      }
      if (__isset.turn) {
        __sb.Append(", Turn: ");
        __sb.Append(Turn);
      }
      if (__isset.initialTurn) {
        __sb.Append(", InitialTurn: ");
        __sb.Append(InitialTurn);
      }
      if (__isset.attack) {
        __sb.Append(", Attack: ");
        __sb.Append(Attack);
      }
      if (__isset.defense) {
        __sb.Append(", Defense: ");
        __sb.Append(Defense);
      }
      if (__isset.health) {
        __sb.Append(", Health: ");
        __sb.Append(Health);
      }
      if (EnemyFxAssetId != null && __isset.enemyFxAssetId) {
        __sb.Append(", EnemyFxAssetId: ");
        __sb.Append(EnemyFxAssetId);
      }
      if (DeathFxAssetId != null && __isset.deathFxAssetId) {
        __sb.Append(", DeathFxAssetId: ");
        __sb.Append(DeathFxAssetId);
      }
      if (SkillIds != null && __isset.skillIds) {
        __sb.Append(", SkillIds: ");
        __sb.Append(SkillIds);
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
