using System.Collections.Generic;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;

/// <summary>
/// One hero of the player's team in a battle: its profile hero, its skills (leader, active and
/// additional), its stats at its level with the modifiers that active skills put on them, and its
/// own health, which a knockout takes to 0. The mission proxy hero has no profile hero and only
/// carries the mission's relic and scroll skills.
/// </summary>
public class BattleTeamHero : IExpressionContextProvider
{
    /// <summary>
    /// A stat modifier put on the hero by a skill. It counts while its skill is activated: the
    /// skill's deactivation takes it off.
    /// </summary>
    public class Modifier
    {
        public AbstractSkill source;
        public HeroStat stat;
        public float multiply;
        public float add;
        public float stacker;
    }

    public BattleTeamHero(DORTATIA.Profile.Hero profileHero, bool isLeader, bool isHelper)
    {
        this.profileHero = profileHero;
        this.isLeader = isLeader;
        this.isHelper = isHelper;
        this.skills = new List<BattleHeroSkill>();
        this.modifiers = new List<Modifier>();
        if (profileHero == null)
        {
            return;
        }
        Hero configHero = profileHero.ConfigHero;
        this.baseAttackPoints = configHero.AttackAtLevel(profileHero.Level, profileHero.AwakeningLevel);
        this.healthPoints = configHero.HealthAtLevel(profileHero.Level, profileHero.AwakeningLevel);
        this.baseRecoveryPoints = configHero.RecoveryAtLevel(profileHero.Level, profileHero.AwakeningLevel);
        this.currentHealthPoints = (int)this.healthPoints;

        if (configHero.LeaderSkill != null)
        {
            AddSkill(new BattleHeroSkill(configHero.LeaderSkill, this));
        }
        if (configHero.ActiveSkill != null)
        {
            AddSkill(new BattleHeroSkill(configHero.ActiveSkill, this));
        }
        if (configHero.AdditionalSkills != null)
        {
            foreach (Skill skill in configHero.AdditionalSkills)
            {
                AddSkill(new BattleHeroSkill(skill, this));
            }
        }
    }

    // Parent link.
    public Battle battle { get; private set; }

    public DORTATIA.Profile.Hero profileHero { get; private set; }
    public bool isLeader { get; private set; }
    public bool isHelper { get; private set; }
    public bool isProxy { get { return profileHero == null; } }

    public List<BattleHeroSkill> skills { get; private set; }
    public List<Modifier> modifiers { get; private set; }

    public AffinityID AffinityId
    {
        get { return isProxy ? AffinityID.Clear : profileHero.ConfigHero.AffinityId; }
    }

    public long baseAttackPoints { get; private set; }
    public long baseRecoveryPoints { get; private set; }
    public long healthPoints { get; private set; }

    /// <summary>
    /// The hero's own health: 0 means knocked out. Team damage comes off the team pool, not this.
    /// </summary>
    public int currentHealthPoints { get; set; }
    /// <summary>
    /// Turns a knocked out hero stays out; DecrementKO counts them down and wakes the hero at 0.
    /// </summary>
    public int koTurns { get; set; }
    public bool isKOd { get { return currentHealthPoints <= 0; } }

    public bool turnAttackAllEnemies { get; set; }

    public double attackPoints { get { return GetStat(HeroStat.ATK, baseAttackPoints); } }
    public double healthRecoveryPoints { get { return GetStat(HeroStat.RCV, baseRecoveryPoints); } }
    /// <summary>
    /// The share of enemy damage the hero lets through; 0 (no resistance skill) leaves damage as
    /// it is.
    /// </summary>
    public double resistance { get { return GetStat(HeroStat.RES, 0); } }

    public void SetBattle(Battle battle)
    {
        this.battle = battle;
        foreach (BattleHeroSkill skill in skills)
        {
            skill.battle = battle;
        }
    }

    public void AddSkill(BattleHeroSkill skill)
    {
        skill.battle = battle;
        skills.Add(skill);
    }

    public void RemoveSkill(BattleHeroSkill skill)
    {
        skills.Remove(skill);
    }

    public void AddModifier(AbstractSkill skill, HeroStat stat, float multiply, float add)
    {
        AddModifier(skill, stat, multiply, add, 0f);
    }

    /// <summary>
    /// The modifier scales the stat by multiply and adds add while its skill stays activated. The
    /// stacker is kept for the proof-of-work record.
    /// </summary>
    public void AddModifier(AbstractSkill skill, HeroStat stat, float multiply, float add, float stacker)
    {
        modifiers.Add(new Modifier { source = skill, stat = stat, multiply = multiply, add = add, stacker = stacker });
    }

    /// <summary>
    /// Base value times every modifier's factor, plus every modifier's addition.
    /// </summary>
    public double GetStat(HeroStat stat, double baseValue)
    {
        double factor = 1.0;
        double add = 0.0;
        foreach (Modifier modifier in modifiers)
        {
            if (modifier.stat == stat)
            {
                factor *= modifier.multiply;
                add += modifier.add;
            }
        }
        return baseValue * factor + add;
    }

    public double GetBaseStat(HeroStat stat)
    {
        switch (stat)
        {
        case HeroStat.ATK: return baseAttackPoints;
        case HeroStat.RCV: return baseRecoveryPoints;
        case HeroStat.HP: return healthPoints;
        default: return 0;
        }
    }

    public void ResetTurnStats()
    {
        turnAttackAllEnemies = false;
    }

    public void DecrementKO()
    {
        if (isKOd && koTurns > 0)
        {
            koTurns--;
            if (koTurns == 0)
            {
                currentHealthPoints = (int)healthPoints;
            }
        }
    }

    public void LoadFXAsset(AssetLoader loader)
    {
        if (isProxy || string.IsNullOrEmpty(profileHero.ConfigHero.FxAssetId))
        {
            return;
        }
        Asset fxAsset;
        if (ConfigManager.Data.Assets.TryGetValue(profileHero.ConfigHero.FxAssetId, out fxAsset))
        {
            loader.AddSync<GameObject>(fxAsset);
        }
    }

    #region IExpressionContextProvider implementation

    public IExpressionContextProvider parentSource { get { return battle; } }
    public ExprVarType providerType { get { return ExprVarType.Hero; } }

    Dictionary<string, double> _exprVars;
    public Dictionary<string, double> exprVars
    {
        get
        {
            if (_exprVars == null)
                _exprVars = new Dictionary<string, double>();
            return _exprVars;
        }
    }

    public bool TryGetValue(ExprOp key, out double value)
    {
        switch (key)
        {
        case ExprOp.HP: value = currentHealthPoints; return true;
        case ExprOp.bHP: value = healthPoints; return true;
        case ExprOp.ATK: value = attackPoints; return true;
        case ExprOp.bATK: value = baseAttackPoints; return true;
        case ExprOp.LVL: value = isProxy ? 0 : profileHero.Level; return true;
        default:
            value = 0;
            return false;
        }
    }

    #endregion

    public override string ToString()
    {
        return "BattleTeamHero: " + (isProxy ? "proxy" : profileHero.ConfigHeroId) + " hp=" + currentHealthPoints;
    }
}
