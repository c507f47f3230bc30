/*
 * Resolves enemy-side combat effects as Unity coroutines that yield on observer notifications, so
 * listeners run before the next step. An incoming enemy hit passes through hero skill reactions,
 * then the team shield, then a health-weighted resistance average, before it is applied to the
 * shared team health. An enemy skill effect can chain: when its roll passes, one sibling skill of
 * the same enemy is chosen by weight and queued in the caller's resolveThese list. Enemy healing
 * goes either to one target or to up to Count living enemies in shuffled order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DORTATIA.Config;

using UnityEngine;
using Telvilin;
using DORTATIA;

public partial class BattleController : SceneController<BattleSceneModel>
{
    public IEnumerator DoEnemyAttack(long damage, BattleEnemySkill source, bool animateAttack, BattleEnemy enemy = null)
    {
        // Holds the amount before any reduction, so the ratio passed to POWEnemyAttack is final
        // over original damage; for example, 100 reduced to 60 gives 0.6.
        float baseDamage = damage;
        // An enemy's own attack on its turn has no source skill and names the enemy.
        BattleEnemy attacker = source == null ? enemy : source.hasEnemyTarget ? source.enemyTarget : source.owner;

        // hero skills react to the incoming hit
        foreach (BattleTeamHero hero in battle.GetTeamHeroes(true, true))
        {
            foreach (BattleHeroSkill heroSkill in hero.skills)
            {
                // Scopes expression evaluation to this hero skill for the three calls, and the
                // scope closes when the using block ends.
                using (SharedExpressionContext.Push(heroSkill))
                {
                    heroSkill.ChargeOnDamage(battle, attacker);
                    heroSkill.DamageReceived(battle, attacker);

                    // Every skill charges and reacts, but only activated ones reduce damage, each
                    // in turn, so later skills see the amount already reduced by earlier ones.
                    if (heroSkill.activated)
                    {
                        heroSkill.MitigateDamage(ref damage, attacker);
                    }
                }
            }
        }

        // shield absorbs what it can
        if (battle.currentTeamShieldPoints > 0L)
        {
            // The block is announced before the shield changes. Shield 100 against 80 damage
            // leaves 20 shield and 0 damage; shield 50 against 80 reports 50 blocked, empties the
            // shield and lets 30 through.
            if (battle.currentTeamShieldPoints >= damage)
            {
                yield return StartCoroutine(NotifyObservers(BattleControllerEvent.ShieldBlock, damage));

                battle.currentTeamShieldPoints -= damage;
                damage = 0L;
            }
            else
            {
                yield return StartCoroutine(NotifyObservers(BattleControllerEvent.ShieldBlock, battle.currentTeamShieldPoints));

                damage -= battle.currentTeamShieldPoints;
                battle.currentTeamShieldPoints = 0L;
            }
        }

        // Resistance is weighted by each living hero's health. Heroes at 0.5 with 100 HP and at
        // 1.0 with 300 HP give (50 + 300) / 400 = 0.875, so 80 damage becomes 70.
        double avgResistance = 0;
        long totalHitPoints = 0;

        // victim resists?
        foreach (BattleTeamHero victim in battle.teamHeroes)
        {
            if (victim.isKOd)
                continue;

            avgResistance += victim.resistance * victim.healthPoints;
            totalHitPoints += victim.healthPoints;
        }

        // Max with 1 avoids dividing by zero when every hero is KO'd; the average then stays 0 and
        // the check below leaves damage unchanged.
        avgResistance /= Math.Max(totalHitPoints, 1L);

        if (avgResistance > 0)
            damage = Util.Round(damage * avgResistance);

        battle.POWEnemyAttack(attacker, damage, damage / baseDamage, source);

        // The health change is passed as a negative amount.
        battle.ApplyTeamHealthChange(-damage, null, null, source, null);

        // An animated attack carries the attacker and the new team health; otherwise only a health
        // event is sent with the next healthChangeCount.
        if (animateAttack)
        {
            yield return StartCoroutine(DispatchEnemyAttack(attacker, battle.currentTeamHealthPoints));
        }
        else
        {
            yield return StartCoroutine(NotifyObservers(BattleControllerEvent.TeamHealthChanged, battle.currentTeamHealthPoints, ++healthChangeCount));
        }

        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.EnemyAttacksComplete));
    }

    /// <summary>
    /// Only enemy skills produce anything here. Qualifying sibling skills are appended to
    /// resolveThese for the caller to resolve.
    /// </summary>
    public IEnumerator TriggerSkillEffect(AbstractSkill skill, SkillEffect effect, List<AbstractSkill> resolveThese)
    {
        if (skill is BattleEnemySkill)
        {
            BattleEnemySkill eskill = skill as BattleEnemySkill;
            string effectName = effect.Event;

            // Deactivate only signals that enemy attacks are complete; Activate does nothing.
            if (effectName == "Deactivate")
            {
                yield return StartCoroutine(instance.NotifyObservers(BattleControllerEvent.EnemyAttacksComplete));
                yield break;
            }

            if (effectName == "Activate")
            {
                yield break;
            }

            // Chaining runs only when Value is positive and randomRoll exceeds it.
            if (effect.randomRoll > (float)effect.Value && effect.Value > 0.0)
            {
                // go through skills that haven't triggered and pick randomly
                var counters = new Dictionary<AbstractSkill, float>();
                var sum = 0f;

                // A candidate must be another skill of the same enemy that does not need a kill,
                // is not already activated unless it is multiProc, and responds to this event,
                // which also gives its weight.
                foreach (AbstractSkill battleSkill in eskill.owner.skills)
                {
                    if (battleSkill.needsKill)
                        continue;
                    if ((battleSkill.activated) && (!battleSkill.multiProc))
                        continue;
                    if (battleSkill == skill)
                        continue;

                    float counter;
                    if (battleSkill.RespondsToEventTrigger(effectName, out counter))
                    {
                        counters[battleSkill] = counter;
                        sum += counter;
                    }
                }

                // With a single candidate, or when all weights are zero, every candidate is tried
                // rather than one chosen.
                if ((counters.Count == 1) || (sum == 0))
                {
                    foreach (var s in counters.Keys)
                    {
                        if (s.TryTrigger((int)ExpressionValueType.GeneralSignal, 0.0, AffinityID.Any, string.Empty, null))
                        {
                            resolveThese.Add(s);
                        }
                    }
                }
                else
                {
                    // Weighted pick: with weights A = 1 and B = 3, a roll of 2.5 leaves 1.5 after
                    // A and -1.5 after B, so B is chosen. If the roll never drops to zero, the
                    // last key is used.
                    var random = UnityEngine.Random.Range(0.0f, sum);
                    AbstractSkill found = null;
                    foreach (var kvp in counters)
                    {
                        found = kvp.Key;
                        random -= kvp.Value;
                        if (random <= 0.0f)
                        {
                            break;
                        }
                    }
                    // TryTrigger can refuse, and then nothing is queued.
                    if ((found != null) && (found.TryTrigger((int)ExpressionValueType.GeneralSignal, 0.0, AffinityID.Any, string.Empty, null)))
                    {
                        resolveThese.Add(found);
                    }
                }

                // The FX event is sent even when no sibling triggered. It carries the event name,
                // the enemy target or an empty list, and the hero target or the whole team.
                var triggerData = new Dictionary<string, object>();

                triggerData["eventname"] = effect.Event;

                if (skill.hasEnemyTarget)
                {
                    triggerData["enemies"] = new List<BattleEnemy>() { skill.enemyTarget };
                }
                else
                {
                    triggerData["enemies"] = new List<BattleEnemy>();
                }

                if (skill.hasHeroTarget)
                {
                    triggerData["heroes"] = new List<BattleTeamHero>() { skill.heroTarget };
                }
                else
                {
                    triggerData["heroes"] = new List<BattleTeamHero>(battle.teamHeroes);
                }

                yield return StartCoroutine(NotifyObservers(BattleControllerEvent.FXEnemySkillEvent, skill, triggerData));
            }
        }
    }

    /// <summary>
    /// Any Count below 1 counts as 1. Value is used as a flat amount unless the effect type derives
    /// it from health, gems or attack.
    /// </summary>
    public IEnumerator HealEnemies(SkillEffect effect, AbstractSkill skill)
    {
        BattleEnemy target = null;

        long value = (long)effect.Value;
        long count = (long)effect.Count;

        if (count < 1L)
        {
            count = 1L;
        }

        // Set only when the skill has no enemy target and the effect is a heal type. It then
        // overrides the owner fallback below, so the heal goes to the group branch.
        bool untargetedEnemies = false;
        if (skill.hasEnemyTarget && skill.enemyTarget != null)
        {
            target = skill.enemyTarget;
        }
        else
        {
            switch (effect.Type)
            {
                case SkillEffectType.HealEnemy:
                case SkillEffectType.HealEnemyFlat:
                case SkillEffectType.HealEnemyPercent:
                case SkillEffectType.HealGems:
                case SkillEffectType.HealAttackPercent:
                    untargetedEnemies = true;
                    break;
            }
        }

        if ((skill is BattleEnemySkill) && target == null)
        {
            target = (skill as BattleEnemySkill).owner;
        }

        if (target != null && !untargetedEnemies)
        {
            switch (effect.Type)
            {
                // The percentage is of current health, not maximum: 0.25 at 400 HP heals 100.
                case SkillEffectType.HealEnemyPercent:
                    value = Util.Round((double)effect.Value * target.currentHealthPoints);
                    break;
                case SkillEffectType.HealGems:
                    value = Util.Round((double)effect.Value * skill.lastGemCount);
                    break;
                case SkillEffectType.HealAttackPercent:
                    if (skill is BattleEnemySkill)
                    {
                        value = Util.Round((double)effect.Value * (skill as BattleEnemySkill).owner.attackPoints);
                    }
                    else if (skill is BattleHeroSkill)
                    {
                        value = Util.Round((double)effect.Value * (skill as BattleHeroSkill).owner.attackPoints);
                    }
                    break;
            }

            // The observer call receives the health before the change, and the result is clamped
            // between 0 and maximum health.
            battle.POWEnemyHealthChange(target, target.currentHealthPoints, value, skill, null);

            target.currentHealthPoints = Util.Clamp(target.currentHealthPoints + value, 0L, target.maxHealthPoints);
        }
        else
        {
            // With no target and a type that cannot go untargeted, it warns and returns without
            // sending EnemyHealthChanged.
            if (!untargetedEnemies)
            {
                Debug.LogWarningFormat("Skill {0} could not heal untargeted enemy", skill);
                yield break;
            }

            // for all
            var enemies = battle.currentWave.enemies.Where(e => e.currentHealthPoints > 0).ToList();
            // Shuffling decides which enemies receive the heal when Count is smaller than the
            // number of living enemies.
            enemies.Shuffle();
            foreach (var enemy in enemies)
            {
                if (enemy.currentHealthPoints <= 0)
                    continue;
                // Enemy skills may heal only allowed comrades and hero skills only allowed
                // enemies; skipped enemies do not use up Count.
                if ((skill is BattleEnemySkill) && (!(skill as BattleEnemySkill).CanApplyToComrade(enemy)))
                    continue;

                if ((skill is BattleHeroSkill) && (!(skill as BattleHeroSkill).CanApplyToEnemy(enemy)))
                    continue;

                target = enemy;
                // Derived values are recomputed for each enemy, so a percentage heal follows each
                // one's own current health.
                switch (effect.Type)
                {
                    case SkillEffectType.HealEnemyPercent:
                        value = Util.Round((double)effect.Value * target.currentHealthPoints);
                        break;
                    case SkillEffectType.HealGems:
                        value = Util.Round((double)effect.Value * skill.lastGemCount);
                        break;
                    case SkillEffectType.HealAttackPercent:
                        if (skill is BattleEnemySkill)
                        {
                            value = Util.Round((double)effect.Value * (skill as BattleEnemySkill).owner.attackPoints);
                        }
                        else if (skill is BattleHeroSkill)
                        {
                            value = Util.Round((double)effect.Value * (skill as BattleHeroSkill).owner.attackPoints);
                        }
                        break;
                }

                battle.POWEnemyHealthChange(enemy, enemy.currentHealthPoints, value, skill, null);

                enemy.currentHealthPoints = Util.Clamp(enemy.currentHealthPoints + value, 0L, enemy.maxHealthPoints);
                // Count drops only after an enemy is healed, so Count 2 heals at most two enemies.
                if (--count <= 0L)
                    break;
            }
        }

        // One notification covers all heals done in this call.
        yield return StartCoroutine(NotifyObservers(BattleControllerEvent.EnemyHealthChanged));
    }
}
