using DORTATIA.Config;

/// <summary>
/// Event numbers the battle offers to hero and enemy skills alike through TryTrigger(int ...),
/// named for the moment they are sent.
/// </summary>
public static class Trigger
{
    // An enemy skill's own enemy took damage.
    public const int SELF_DAMAGED = (int)EnemySkillTriggerType.SelfDamaged;
    // An enemy took damage from a hero attack.
    public const int ENEMY_DAMAGED = (int)SkillTriggerType.EnemyDamaged;
    // A hero has dealt its attack.
    public const int HERO_DID_ATTACK = (int)SkillTriggerType.HeroDidAttack;
    // An enemy died of a hero attack.
    public const int ENEMY_DEATH = (int)SkillTriggerType.EnemyDeath;
    // The battle starts.
    public const int BATTLE_START = (int)SkillTriggerType.NewGame;
}
