/*
 * Runs skill reactions around combat. After a round of attacks, it gathers the enemy and hero
 * skills whose damage, attack and death triggers fire, then resolves all enemy skills before any
 * hero skills, waiting on each. Before a battle, it fires battle-start enemy skills. Then, if team
 * health or either health increase is positive, it runs turn-end checks on living enemies and the
 * mission proxy enemy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;

public partial class BattleController : SceneController<BattleSceneModel>
{
    /// <summary>
    /// A null deads becomes an empty set, so every entry gets damage and attack triggers; entries
    /// whose enemy is in deads skip them.
    /// </summary>
    IEnumerator DefenceSkillsMechanics(List<GamerAttackData> data, HashSet<BattleEnemy> deads = null)
    {
        var enemySkills = new List<AbstractSkill>();
        var heroSkills = new List<AbstractSkill>();
        deads = deads ?? new HashSet<BattleEnemy>();
                
        foreach (var entry in data)
        {
            // Death is read before any skill runs, and it is not gated by deads, so ENEMY_DEATH
            // fires for every entry whose enemy is at zero or less.
            var dead = entry.enemy.currentHealthPoints <= 0;
            if (!deads.Contains(entry.enemy))
            {
                enemySkills.AddRange(EachEnemySkill((battle, skill) => 
                {
                    // The attack points are stored on each skill before its trigger check, so the
                    // check sees this entry's damage.
                    skill.lastDamage = entry.attackPoints;
                    return skill.TryTrigger(Trigger.ENEMY_DAMAGED, 0, DORTATIA.Config.AffinityID.Any, "", entry.enemy);
                }));
                heroSkills.AddRange(EachSkill((battle, skill) =>
                {
                    if (skill.owner == entry.hero)
                    {
                        skill.SetLastDamage(entry.attackPoints);
                        if (skill.TryTrigger(Trigger.HERO_DID_ATTACK, 0, DORTATIA.Config.AffinityID.Any, "", (IExpressionContextProvider) entry.hero)) return true;
                    }
                    return false;
                }));
                enemySkills.AddRange(EachEnemySkill((battle, skill) =>
                {
                    // A skill matching both targets returns on the first trigger that fires, so
                    // SELF_DAMAGED is tried only if HERO_DID_ATTACK did not fire.
                    if (skill.heroTarget == entry.hero)
                    {
                        skill.lastDamage = entry.attackPoints;
                        if (skill.TryTrigger(Trigger.HERO_DID_ATTACK, 0, DORTATIA.Config.AffinityID.Any, "", entry.hero)) return true;
                    }
                    if (skill.enemyTarget == entry.enemy)
                    {
                        skill.lastDamage = entry.attackPoints;
                        if (skill.TryTrigger(Trigger.SELF_DAMAGED, 0, DORTATIA.Config.AffinityID.Any, "", entry.hero)) return true;
                    }
                    return false;
                }));
            }
            if (dead)
            {
                heroSkills.AddRange(EachSkill((battle, skill) => 
                                              {
                    skill.SetKilled(entry.enemy);
                    return skill.TryTrigger(Trigger.ENEMY_DEATH, 0, DORTATIA.Config.AffinityID.Any, "", (IExpressionContextProvider) entry.enemy);
                }));
            }
        }
        
        // Enemy skills finish before hero skills start; the null check skips waiting when no
        // coroutine is returned.
        if (enemySkills.Count > 0)
        {                        
            var coroutine = this.StartCoroutine_FastNull(ResolveEnemySkills(enemySkills, true));
            if (coroutine != null) yield return coroutine;
        }
        if (heroSkills.Count > 0)
        {
            var coroutine = this.StartCoroutine_FastNull(ResolveSkills(heroSkills, true));
            if (coroutine != null) yield return coroutine;
        }
    }
    IEnumerator BeforeBattleMechanics()
    {
        var startCoroutine = this.StartCoroutine_FastNull(ResolveEnemySkills(EachEnemySkill((b, skill) =>
                                                           skill.TryTrigger(Trigger.BATTLE_START, 0, DORTATIA.Config.AffinityID.Any, "", null)), true));
        if (startCoroutine != null) yield return startCoroutine;
        
        if (battle.currentTeamHealthPoints > 0 || battle.skillTeamHealthPointsIncrease > 0 || battle.turnTeamHealthPointsIncrease > 0)
        {
            var skills = new List<AbstractSkill>();
            foreach (var enemy in battle.currentWave.enemies)
            {
                // Dead wave enemies are skipped, but the mission proxy enemy below is always
                // checked.
                if (enemy.currentHealthPoints <= 0) continue;
                
                // ToList iterates a copy, and the cast throws if any skill is not a
                // BattleEnemySkill.
                foreach (var skill in enemy.skills.ToList())
                {
                    var s = (BattleEnemySkill) skill;
                    if (s.TurnEnd()) skills.Add(s);
                }
            }
            foreach (var skill in battle.missionProxyEnemy.skills.ToList())
            {
                var s = (BattleEnemySkill) skill;
                if (s.TurnEnd()) skills.Add(s);
            }
            var coroutine = this.StartCoroutine_FastNull(ResolveEnemySkills(skills, true));
            if (coroutine != null) yield return coroutine;
        }
    }
}
