using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using DORTATIA.Profile;

namespace DORTATIA.Protocol
{
  /// <summary>
  /// One enemy of a mission wave as the server deals it: which enemy, at what level, when it first
  /// acts, and the loot it drops.
  /// </summary>
  [Serializable]
  public partial class MissionWaveEnemy : TAbstractBase, TBase
  {
    private int _initialTurn;
    private List<Reward> _rewards;
    private List<LootReward> _lootRewards;
    private bool _skipIntro;

    /// <summary>
    /// There is one flag per optional field, set by its setter even for null or a default value.
    /// Write and ToString send only flagged fields, so an unset InitialTurn is left out rather than
    /// sent as 0.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool initialTurn;
      public bool rewards;
      public bool lootRewards;
      public bool skipIntro;
    }

    public MissionWaveEnemy() {
    }

    [DataMember(Index = 1)]
    public int EnemyInstanceId { get; set; }

    [DataMember(Index = 2)]
    public string EnemyId { get; set; }

    [DataMember(Index = 3)]
    public int Level { get; set; }

    [DataMember(Index = 4)]
    public int InitialTurn {
      get {
        return _initialTurn;
      }
      set {
        __isset.initialTurn = true;
        this._initialTurn = value;
      }
    }

    [DataMember(Index = 5)]
    public List<Reward> Rewards {
      get {
        return _rewards;
      }
      set {
        __isset.rewards = true;
        this._rewards = value;
      }
    }

    [DataMember(Index = 6)]
    public List<LootReward> LootRewards {
      get {
        return _lootRewards;
      }
      set {
        __isset.lootRewards = true;
        this._lootRewards = value;
      }
    }

    [DataMember(Index = 7)]
    public bool SkipIntro {
      get {
        return _skipIntro;
      }
      set {
        __isset.skipIntro = true;
        this._skipIntro = value;
      }
    }

    public void Read (TProtocol iprot)
    {
      // Fields 1 to 3 are required. Their flags are local, so the checks below cover only this
      // read.
      bool isset_enemyInstanceId = false;
      bool isset_enemyId = false;
      bool isset_level = false;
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
              EnemyId = iprot.ReadString();
              isset_enemyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              Level = iprot.ReadI32();
              isset_level = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              InitialTurn = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.List) {
              {
                // A fresh list replaces any old one, and elements are added in wire order.
                Rewards = new List<Reward>();
                TList _list1 = iprot.ReadListBegin();
                // The count comes from the list header, and each element is read as a full struct.
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  Reward _elem3;
                  _elem3 = new Reward();
                  _elem3.Read(iprot);
                  Rewards.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.List) {
              {
                LootRewards = new List<LootReward>();
                TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  LootReward _elem6;
                  _elem6 = new LootReward();
                  _elem6.Read(iprot);
                  LootRewards.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Bool) {
              SkipIntro = iprot.ReadBool();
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
      // These checks run only after the whole struct is consumed. A missing enemyInstanceId,
      // enemyId or level throws INVALID_DATA.
      if (!isset_enemyInstanceId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_enemyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_level)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MissionWaveEnemy");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Required fields are written every time, with no null or isset check.
      field.Name = "enemyInstanceId";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(EnemyInstanceId);
      oprot.WriteFieldEnd();
      field.Name = "enemyId";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(EnemyId);
      oprot.WriteFieldEnd();
      field.Name = "level";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Level);
      oprot.WriteFieldEnd();
      if (__isset.initialTurn) {
        field.Name = "initialTurn";
        field.Type = TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(InitialTurn);
        oprot.WriteFieldEnd();
      }
      // This needs both a non-null list and its flag. Setting Rewards to null flags it but still
      // sends nothing.
      if (Rewards != null && __isset.rewards) {
        field.Name = "rewards";
        field.Type = TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
          foreach (Reward _iter7 in Rewards)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (LootRewards != null && __isset.lootRewards) {
        field.Name = "lootRewards";
        field.Type = TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, LootRewards.Count));
          foreach (LootReward _iter8 in LootRewards)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.skipIntro) {
        field.Name = "skipIntro";
        field.Type = TType.Bool;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(SkipIntro);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MissionWaveEnemy(");
      __sb.Append(", EnemyInstanceId: ");
      __sb.Append(EnemyInstanceId);
      __sb.Append(", EnemyId: ");
      __sb.Append(EnemyId);
      __sb.Append(", Level: ");
      __sb.Append(Level);
      if (__isset.initialTurn) {
        __sb.Append(", InitialTurn: ");
        __sb.Append(InitialTurn);
      }
      if (Rewards != null && __isset.rewards) {
        __sb.Append(", Rewards: ");
        __sb.Append(Rewards);
      }
      if (LootRewards != null && __isset.lootRewards) {
        __sb.Append(", LootRewards: ");
        __sb.Append(LootRewards);
      }
      if (__isset.skipIntro) {
        __sb.Append(", SkipIntro: ");
        __sb.Append(SkipIntro);
      }
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// InitialTurn and Rewards go through their setters, so both are flagged and sent.
    /// EnemyInstanceId is not set here and stays 0.
    /// </summary>
    public MissionWaveEnemy(string enemyId, int level, int initialTurn, List<Reward> rewards) : this() {
      this.EnemyId = enemyId;
      this.Level = level;
      this.InitialTurn = initialTurn;
      this.Rewards = rewards;
      // An enemy made on the client (a PvP defender, a raid boss, a spawned enemy) drops no loot.
      this.LootRewards = new List<LootReward>();
    }

  }
}
