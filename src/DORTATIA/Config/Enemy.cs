using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
namespace DORTATIA.Config
{

  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class Enemy : IConfigSetup, TAbstractBase, TBase, IDataSearchable
  {
    public string Display = string.Empty;


    public Enemy() {
    }

    public Enemy(string enemyId, string heroAssetId, string dropHeroId, List<int> heroTypeIds, int turn, long attack, long defense, long health, string enemyFxAssetId, int initialTurn, string deathFxAssetId, double attackGrowth, double defenseGrowth, double healthGrowth, int focusPriority, List<string> skillIds) : this() {
      this.EnemyId = enemyId;
      this.HeroAssetId = heroAssetId;
      this.DropHeroId = dropHeroId;
      this.HeroTypeIds = heroTypeIds;
      this.Turn = turn;
      this.Attack = attack;
      this.Defense = defense;
      this.Health = health;
      this.EnemyFxAssetId = enemyFxAssetId;
      this.InitialTurn = initialTurn;
      this.DeathFxAssetId = deathFxAssetId;
      this.AttackGrowth = attackGrowth;
      this.DefenseGrowth = defenseGrowth;
      this.HealthGrowth = healthGrowth;
      this.FocusPriority = focusPriority;
      this.SkillIds = skillIds;
    }

    [DataMember(Index = 1)]
    public string EnemyId { get; set; }

    [DataMember(Index = 10)]
    public string HeroAssetId { get; set; }

    [DataMember(Index = 11)]
    public string DropHeroId { get; set; }

    [DataMember(Index = 17)]
    public List<int> HeroTypeIds { get; set; }

    [DataMember(Index = 20)]
    public int Turn { get; set; }

    [DataMember(Index = 41)]
    public long Attack { get; set; }

    [DataMember(Index = 42)]
    public long Defense { get; set; }

    [DataMember(Index = 43)]
    public long Health { get; set; }

    [DataMember(Index = 24)]
    public string EnemyFxAssetId { get; set; }

    [DataMember(Index = 25)]
    public int InitialTurn { get; set; }

    [DataMember(Index = 30)]
    public string DeathFxAssetId { get; set; }

    [DataMember(Index = 35)]
    public double AttackGrowth { get; set; }

    [DataMember(Index = 36)]
    public double DefenseGrowth { get; set; }

    [DataMember(Index = 37)]
    public double HealthGrowth { get; set; }

    [DataMember(Index = 40)]
    public int FocusPriority { get; set; }

    [DataMember(Index = 50)]
    public List<string> SkillIds { get; set; }
    public Hero ConfigHero { get; private set; }
    public HeroAsset HeroAsset { get; private set; }
    public AffinityID AffinityId { get; private set; }
    public Hero DropHero { get; private set; }
    public Asset EnemyFxAsset { get; private set; }
    public Asset DeathFxAsset { get; private set; }
    public HashSet<int> HeroTypeIdsSet { get; set; }

    public void Setup(Data data)
    {
      HeroAsset = data.HeroAssets[HeroAssetId];
      AffinityId = HeroAsset.AffinityId;
      ConfigHero = data.Heroes[HeroAssetId];
      EnemyFxAsset = data.Assets[EnemyFxAssetId];
      DeathFxAsset = data.Assets[DeathFxAssetId];
      if ( !string.IsNullOrEmpty(DropHeroId) ) {
        DropHero = data.Heroes[DropHeroId];
      }
      
      HeroTypeIdsSet = new HashSet<int>(HeroTypeIds);
      
      foreach (string skillId in SkillIds) {
        data.SkillsOnEnemies.Add(data.EnemySkills[skillId]);
      }
    }

    public void SetAffinity(AffinityID newAffinity)
    {
      AffinityId = newAffinity;
    }

    public void AddTerms(ref HashSet<string> matchingTerms)
    {
      foreach (string skillId in SkillIds) {
        matchingTerms.Add("skill:" + skillId.ToLower());
      }
    }

    public void Read (TProtocol iprot)
    {
      bool isset_enemyId = false;
      bool isset_heroAssetId = false;
      bool isset_dropHeroId = false;
      bool isset_heroTypeIds = false;
      bool isset_turn = false;
      bool isset_attack = false;
      bool isset_defense = false;
      bool isset_health = false;
      bool isset_enemyFxAssetId = false;
      bool isset_initialTurn = false;
      bool isset_deathFxAssetId = false;
      bool isset_attackGrowth = false;
      bool isset_defenseGrowth = false;
      bool isset_healthGrowth = false;
      bool isset_focusPriority = false;
      bool isset_skillIds = false;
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
              EnemyId = iprot.ReadString();
              isset_enemyId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.String) {
              HeroAssetId = iprot.ReadString();
              isset_heroAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              DropHeroId = iprot.ReadString();
              isset_dropHeroId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.List) {
              {
                HeroTypeIds = new List<int>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  int _elem2;
                  _elem2 = iprot.ReadI32();
                  HeroTypeIds.Add(_elem2);
                }
                iprot.ReadListEnd();
              }
              isset_heroTypeIds = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.I32) {
              Turn = iprot.ReadI32();
              isset_turn = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 41:
            if (field.Type == TType.I64) {
              Attack = iprot.ReadI64();
              isset_attack = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 42:
            if (field.Type == TType.I64) {
              Defense = iprot.ReadI64();
              isset_defense = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 43:
            if (field.Type == TType.I64) {
              Health = iprot.ReadI64();
              isset_health = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.String) {
              EnemyFxAssetId = iprot.ReadString();
              isset_enemyFxAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 25:
            if (field.Type == TType.I32) {
              InitialTurn = iprot.ReadI32();
              isset_initialTurn = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 30:
            if (field.Type == TType.String) {
              DeathFxAssetId = iprot.ReadString();
              isset_deathFxAssetId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 35:
            if (field.Type == TType.Double) {
              AttackGrowth = iprot.ReadDouble();
              isset_attackGrowth = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 36:
            if (field.Type == TType.Double) {
              DefenseGrowth = iprot.ReadDouble();
              isset_defenseGrowth = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 37:
            if (field.Type == TType.Double) {
              HealthGrowth = iprot.ReadDouble();
              isset_healthGrowth = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 40:
            if (field.Type == TType.I32) {
              FocusPriority = iprot.ReadI32();
              isset_focusPriority = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 50:
            if (field.Type == TType.List) {
              {
                SkillIds = new List<string>();
                TList _list3 = iprot.ReadListBegin();
                for( int _i4 = 0; _i4 < _list3.Count; ++_i4)
                {
                  string _elem5;
                  _elem5 = iprot.ReadString();
                  SkillIds.Add(_elem5);
                }
                iprot.ReadListEnd();
              }
              isset_skillIds = true;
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
      if (!isset_enemyId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_heroAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_dropHeroId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_heroTypeIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_turn)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attack)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_defense)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_health)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_enemyFxAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_initialTurn)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_deathFxAssetId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_attackGrowth)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_defenseGrowth)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_healthGrowth)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_focusPriority)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_skillIds)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("Enemy");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "enemyId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(EnemyId);
      oprot.WriteFieldEnd();
      field.Name = "heroAssetId";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HeroAssetId);
      oprot.WriteFieldEnd();
      field.Name = "dropHeroId";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DropHeroId);
      oprot.WriteFieldEnd();
      field.Name = "heroTypeIds";
      field.Type = TType.List;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, HeroTypeIds.Count));
        foreach (int _iter6 in HeroTypeIds)
        {
          oprot.WriteI32(_iter6);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "turn";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Turn);
      oprot.WriteFieldEnd();
      field.Name = "enemyFxAssetId";
      field.Type = TType.String;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(EnemyFxAssetId);
      oprot.WriteFieldEnd();
      field.Name = "initialTurn";
      field.Type = TType.I32;
      field.ID = 25;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(InitialTurn);
      oprot.WriteFieldEnd();
      field.Name = "deathFxAssetId";
      field.Type = TType.String;
      field.ID = 30;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DeathFxAssetId);
      oprot.WriteFieldEnd();
      field.Name = "attackGrowth";
      field.Type = TType.Double;
      field.ID = 35;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(AttackGrowth);
      oprot.WriteFieldEnd();
      field.Name = "defenseGrowth";
      field.Type = TType.Double;
      field.ID = 36;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(DefenseGrowth);
      oprot.WriteFieldEnd();
      field.Name = "healthGrowth";
      field.Type = TType.Double;
      field.ID = 37;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(HealthGrowth);
      oprot.WriteFieldEnd();
      field.Name = "focusPriority";
      field.Type = TType.I32;
      field.ID = 40;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(FocusPriority);
      oprot.WriteFieldEnd();
      field.Name = "attack";
      field.Type = TType.I64;
      field.ID = 41;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Attack);
      oprot.WriteFieldEnd();
      field.Name = "defense";
      field.Type = TType.I64;
      field.ID = 42;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Defense);
      oprot.WriteFieldEnd();
      field.Name = "health";
      field.Type = TType.I64;
      field.ID = 43;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(Health);
      oprot.WriteFieldEnd();
      field.Name = "skillIds";
      field.Type = TType.List;
      field.ID = 50;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, SkillIds.Count));
        foreach (string _iter7 in SkillIds)
        {
          oprot.WriteString(_iter7);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("Enemy(");
      __sb.Append(", EnemyId: ");
      __sb.Append(EnemyId);
      __sb.Append(", HeroAssetId: ");
      __sb.Append(HeroAssetId);
      __sb.Append(", DropHeroId: ");
      __sb.Append(DropHeroId);
      __sb.Append(", HeroTypeIds: ");
      __sb.Append(HeroTypeIds);
      __sb.Append(", Turn: ");
      __sb.Append(Turn);
      __sb.Append(", Attack: ");
      __sb.Append(Attack);
      __sb.Append(", Defense: ");
      __sb.Append(Defense);
      __sb.Append(", Health: ");
      __sb.Append(Health);
      __sb.Append(", EnemyFxAssetId: ");
      __sb.Append(EnemyFxAssetId);
      __sb.Append(", InitialTurn: ");
      __sb.Append(InitialTurn);
      __sb.Append(", DeathFxAssetId: ");
      __sb.Append(DeathFxAssetId);
      __sb.Append(", AttackGrowth: ");
      __sb.Append(AttackGrowth);
      __sb.Append(", DefenseGrowth: ");
      __sb.Append(DefenseGrowth);
      __sb.Append(", HealthGrowth: ");
      __sb.Append(HealthGrowth);
      __sb.Append(", FocusPriority: ");
      __sb.Append(FocusPriority);
      __sb.Append(", SkillIds: ");
      __sb.Append(SkillIds);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
