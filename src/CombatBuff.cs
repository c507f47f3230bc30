/*
 * Read-only record that ties a skill effect to the hero and the skill that applied it.
 */
using DORTATIA.Config;

public class CombatBuff
{

    public CombatBuff(BattleTeamHero hero, BattleHeroSkill skill, SkillEffect effect)
    {
        this.hero = hero;
        this.skill = skill;
        this.effect = effect;
    }

    public BattleTeamHero hero { get; private set; }
    public BattleHeroSkill skill { get; private set; }
    public SkillEffect effect { get; private set; }
}
