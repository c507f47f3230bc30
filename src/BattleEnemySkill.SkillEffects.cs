/*
 * Static handlers for enemy skill effects, each tagged with SkillEffectConsumable attributes that
 * pair it with the effect types it handles; the static constructor in the other part of this class
 * builds the effect map from this type. The stat handlers do nothing unless the skill activated
 * this turn, and then add the effect's Value, Amount and Multiply as a modifier on the skill's
 * target.
 */
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;


public partial class BattleEnemySkill : AbstractSkill, IExpressionContextProvider {

    [SkillEffectConsumable(SkillEffectType.LoadEnemyHeroAsset)]
    public static void LoadEnemyHeroAsset(AbstractSkill skill, SkillEffect effect) {
        skill.AddProxyEvent("LoadSkeleton");
        effect.Roll();
        // TurnEnd later queues a fresh LoadEnemyHeroAsset mechanic, with an "UnloadSkeleton"
        // event, once this effect is no longer active.
        skill.battleActivations.Add(new ConsumableBattleMechanic(effect, skill));
    }

    [SkillEffectConsumable(SkillEffectType.ModifyAttack)]
    public static void ModifyAttack(AbstractSkill skill, SkillEffect effect) {
        // Only a multi-proc re-activation in TryTrigger sets activatedThisTurn, and TurnEnd clears
        // it, so the modifier is added at most once per such activation.
        if (!skill.activatedThisTurn)
            return;
        // A hero target wins; otherwise the enemy target, which the constructor sets to the owner,
        // gets the modifier.
        if (skill.hasHeroTarget && skill.heroTarget != null) {
            skill.heroTarget.AddModifier(skill, HeroStat.ATK, (float)effect.Value, (float)effect.Amount, (float)effect.Multiply);
        } else if (skill.enemyTarget != null) {
            skill.enemyTarget.AddModifier(skill, EnemyStat.ATK, (float)effect.Value, (float)effect.Amount, (float)effect.Multiply);;
        }
    }

    [SkillEffectConsumable(SkillEffectType.ModifyRecovery)]
    public static void ModifyRecovery(AbstractSkill skill, SkillEffect effect) {
        if (!skill.activatedThisTurn)
            return;
        // With no hero target nothing happens, because there is no enemy fallback for recovery.
        if (skill.hasHeroTarget && skill.heroTarget != null) {
            skill.heroTarget.AddModifier(skill, HeroStat.RCV, (float)effect.Value, (float)effect.Amount, (float)effect.Multiply);
        }
    }

    [SkillEffectConsumable(SkillEffectType.ModifyHeroesRecoveryPercent)]
    public static void ModifyHeroesRecoveryPercent(AbstractSkill skill, SkillEffect effect) {
        if (!skill.activatedThisTurn)
            return;
        if (skill.hasHeroTarget && skill.heroTarget != null) {
            skill.heroTarget.AddModifier(skill, HeroStat.RCV, (float)effect.Value, (float)effect.Amount, (float)effect.Multiply);
        } else {
            // Without a single hero target, every team hero that passes CanApplyToFoe gets the
            // modifier.
            foreach (var hero in ((BattleEnemySkill)skill).owner.battle.teamHeroes) {
                if (((BattleEnemySkill)skill).CanApplyToFoe(hero))
                    hero.AddModifier(skill, HeroStat.RCV, (float)effect.Value, (float)effect.Amount, (float)effect.Multiply);
            }
        }
    }

    /// <summary>
    /// These types are accepted but do nothing here; GetDefenseFlat reads DefenseFlat values when
    /// it is called.
    /// </summary>
    [SkillEffectConsumable(SkillEffectType.DefenseFlat)]
    [SkillEffectConsumable(SkillEffectType.ResetOnWaveClear)]
    public static void NoopDefenseFlatAndResetOnWaveClear(AbstractSkill skill, SkillEffect effect) {
    }
    [SkillEffectConsumable(SkillEffectType.ModifyHeroesHealth)]
    [SkillEffectConsumable(SkillEffectType.ModifyHealthFlat)]
    [SkillEffectConsumable(SkillEffectType.ModifyHealthTotalPercent)]
    public static void NoopHealthModifiers(AbstractSkill skill, SkillEffect effect) {
    }
}
