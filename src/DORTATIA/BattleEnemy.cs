/*
 * Holds one enemy's battle state: its config entry, wave entry, health, attack countdown, skills
 * and stat modifiers. It also answers expression lookups for skill formulas. The same class serves
 * as the battle's mission proxy enemy, which has no config enemy and answers no stats.
 * ActiveEnemySkillEnum walks only those effects of one enemy skill that SkillEffectActive reports
 * as active. Skills built by the main constructor have no battle until SetBattle passes one down.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using DORTATIA.Config;
using DORTATIA.Protocol;


namespace DORTATIA
{
    /// <summary>
    /// Serves as both the enumerable and its own enumerator, so a second foreach over the same
    /// instance continues where the first stopped unless Reset is called.
    /// </summary>
    public class ActiveEnemySkillEnum : IEnumerator, IEnumerable
    {
        int position = -1;

        public BattleEnemySkill _skill;

        public ActiveEnemySkillEnum(BattleEnemySkill s)
        {
            _skill = s;
        }

        #region IEnumerable implementation

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this;
        }

        #endregion

        #region IEnumerator implementation

        public bool MoveNext()
        {
            // Steps past inactive effects; with effects [active, inactive, active] it yields
            // indexes 0 and then 2, and then returns false.
            do
            {
                position++;
            }
            while (position < _skill.skill.SkillEffects.Count && !_skill.SkillEffectActive(_skill.skill.SkillEffects[position]));

            return (position < _skill.skill.SkillEffects.Count);
        }

        public void Reset()
        {
            position = -1;
        }

        object IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }

        public SkillEffect Current
        {
            get
            {
                try
                {
                    return _skill.skill.SkillEffects[position];
                }
                catch (IndexOutOfRangeException)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        #endregion
    }

    public class BattleEnemy : IExpressionContextProvider
    {
        /// <summary>
        /// Health, attack and the first attack turn come from the wave entry. Skills are built from
        /// the config enemy's skill ids with no battle yet; SetBattle supplies it.
        /// </summary>
        public BattleEnemy(
            Enemy newEnemy,
            MissionWaveEnemy newWaveEnemy)
            {
            this.enemy = newEnemy;
            this.maxHealthPoints = newWaveEnemy.MaxHealth;
            this.currentHealthPoints = newWaveEnemy.Health;
            this.attackPoints = newWaveEnemy.Attack;
            this.turnsUntilAttack = newWaveEnemy.InitialTurn;
            this.diedThisTurn = false;
            this.waveEnemy = newWaveEnemy;

            skills = new List<BattleEnemySkill>();
            if (enemy.SkillIds != null)
            {
                foreach(var skillId in enemy.SkillIds)
                {
                    // A skill id missing from config throws KeyNotFoundException.
                    EnemySkill eSkill = ConfigManager.Data.EnemySkills[skillId];
                    BattleEnemySkill bSkill = new BattleEnemySkill(null, eSkill, this);
                    skills.Add(bSkill);
                }
            }
        }

        // Parent link.
        public Battle battle { get; private set; }

        public Enemy enemy { get; private set; }
        public MissionWaveEnemy waveEnemy { get; private set; }
        public List<BattleEnemySkill> skills { get; private set; }


        /// <summary>
        /// Reading applies the ATK modifiers to the stored base and truncates to int; base 100 with
        /// a ×1.5 and +20 modifier gives 170.
        /// </summary>
        public int attackPoints { get { return (int)GetStat(EnemyStat.ATK, _attackPoints); } private set { _attackPoints = value; } }

        // Read-only view of enemy health.
        public long maxHealthPoints { get; private set; }


        // changes as the game progresses
        public long currentHealthPoints { get; set; }

        // convenience value for health bar
        public float percentHealth { get { return (float)(this.currentHealthPoints) / (float)(this.maxHealthPoints); } }
        public int turnsUntilAttack { get; set; }
        public bool diedThisTurn { get; set; }

        public void SetBattle(Battle battle)
        {
            // Only skills already in the list get the battle; the proxy constructor sets its
            // battle directly.
            this.battle = battle;
            foreach (BattleEnemySkill skill in skills)
            {
                skill.battle = battle;
            }
        }

        public bool HasDrop()
        {
            // The proxy has no wave entry, so IsProxy is checked first.
            return !IsProxy && waveEnemy.LootRewards.Count > 0;
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder().Append("BattleEnemy:")
                .Append(" enemy=").Append(enemy)
                .Append(" attackPoints=").Append(attackPoints)
                .Append(" currentHp=").Append(currentHealthPoints);

            List<LootReward> lootRewardsTable = waveEnemy.LootRewards;
            result.Append(" lootRewards:").AppendLine();
            for (int idx = 0; idx < lootRewardsTable.Count; idx++)
            {
                LootReward lootReward = lootRewardsTable[idx];
                result.AppendFormat("  {0}. {1}", idx, lootReward).AppendLine();
            }
            return result.ToString();
        }

        static Vector3 FocalConfigToVector(List<double> focalParams)
        {
            //default center on no lerp
            Vector3 result = new Vector3(0.5f, 0.5f, 1);
            //if we dont include all three attributes in our vector, just return the default
            if (focalParams.Count >= 3)
            {
                // Example: [0.3, 0.7, 2] gives (0.3, 0.7, 2); values past the third are ignored.
                float  _x = (float)focalParams[0];
                float  _y = (float)focalParams[1];
                float zoom = (float)focalParams[2];
                result = new Vector3(_x, _y, zoom);
            }

            return result;
        }

        #region Battle scene members

        /// <summary>
        /// The mission proxy enemy: no config enemy and no wave entry, never on the field. It holds
        /// the mission's enemy skills and the skill instances that outlive their owner.
        /// </summary>
        public BattleEnemy(Battle battle)
        {
            this.battle = battle;
            this.skills = new List<BattleEnemySkill>();
        }

        /// <summary>
        /// An enemy summoned into a PvP defender's wave also carries the defender's relics.
        /// </summary>
        public BattleEnemy(Enemy newEnemy, MissionWaveEnemy newWaveEnemy, List<DORTATIA.Profile.Relic> defenderRelics)
            : this(newEnemy, newWaveEnemy)
        {
            this.defenderRelics = defenderRelics;
        }

        public List<DORTATIA.Profile.Relic> defenderRelics { get; private set; }

        public bool IsProxy { get { return enemy == null; } }

        /// <summary>
        /// The proxy has no wave entry, so its defense is 0.
        /// </summary>
        public int defense { get { return IsProxy ? 0 : waveEnemy.Defense; } }

        private int _attackPoints;

        /// <summary>
        /// A stat modifier put on the enemy by a skill. It counts while its skill is activated:
        /// the skill's deactivation takes it off.
        /// </summary>
        public class Modifier
        {
            public AbstractSkill source;
            public EnemyStat stat;
            public float multiply;
            public float add;
            public float stacker;
        }

        public List<Modifier> modifiers = new List<Modifier>();

        public void AddModifier(AbstractSkill skill, EnemyStat stat, float multiply, float add, float stacker)
        {
            modifiers.Add(new Modifier { source = skill, stat = stat, multiply = multiply, add = add, stacker = stacker });
        }

        /// <summary>
        /// Base value times every modifier's factor, plus every modifier's addition.
        /// </summary>
        public double GetStat(EnemyStat stat, double baseValue)
        {
            // Factors multiply and additions sum, whatever the order of the modifiers; stacker
            // plays no part here. Example: base 100 with modifiers (×1.5, +20) and (×2, +0) gives
            // 100 × 3 + 20 = 320.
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

        /// <summary>
        /// Skill instances made during the battle (sub-skills, spawned skills, skills handed over by
        /// a dead owner) join the enemy's skills here.
        /// </summary>
        public void AddSkillInstance(AbstractSkill skill)
        {
            // The cast throws for any skill that is not a BattleEnemySkill; a skill already
            // present is not added twice.
            BattleEnemySkill enemySkill = (BattleEnemySkill)skill;
            if (!skills.Contains(enemySkill))
            {
                skills.Add(enemySkill);
            }
        }

        public void RemoveSkillInstance(AbstractSkill skill)
        {
            // Removes one occurrence; a skill not in the list is ignored.
            skills.Remove((BattleEnemySkill)skill);
        }

        #region IExpressionContextProvider implementation

        /// <summary>
        /// The owning battle is the parent context.
        /// </summary>
        public IExpressionContextProvider parentSource { get { return battle; } }
        public ExprVarType providerType { get { return ExprVarType.Enemy; } }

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
            // The proxy answers no key. bATK is the config enemy's attack, while ATK goes through
            // the modifiers, and ORD is the number of turns until the next attack.
            if (IsProxy)
            {
                value = 0;
                return false;
            }
            switch (key)
            {
            case ExprOp.HP: value = currentHealthPoints; return true;
            case ExprOp.ATK: value = attackPoints; return true;
            case ExprOp.bHP: value = maxHealthPoints; return true;
            case ExprOp.bATK: value = enemy.Attack; return true;
            case ExprOp.LVL: value = waveEnemy.Level; return true;
            case ExprOp.DEF: value = defense; return true;
            case ExprOp.ORD: value = turnsUntilAttack; return true;
            default:
                value = 0;
                return false;
            }
        }

        #endregion

        #endregion Battle scene members

        /// <summary>
        /// Only skills currently activated, in list order.
        /// </summary>
        public List<BattleEnemySkill> GetActiveSkills()
        {
            List<BattleEnemySkill> active = new List<BattleEnemySkill>();

            foreach(BattleEnemySkill skill in skills)
            {
                if (skill.activated)
                    active.Add(skill);
            }

            return active;
        }
    }
}
