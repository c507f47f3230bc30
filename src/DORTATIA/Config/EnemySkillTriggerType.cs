namespace DORTATIA.Config {
    /// <summary>
    /// Trigger types of enemy skills. A type that has a hero counterpart shares its number with
    /// SkillTriggerType, since the battle offers one event number to hero and enemy skills alike
    /// (PlayerTurnBegin is TurnBegin). The Self types are the enemy's own events.
    /// </summary>
    public enum EnemySkillTriggerType {
        UI = -1,
        Match = 1,
        PlayerTurnBegin = 3,
        TurnEnd = 15,
        TurnCountGreaterEqual = 17,
        TurnCountLess = 18,
        HealthPercentLess = 19,
        EnemyCountGreaterEqual = 20,
        EnemyCountLess = 21,
        Always = 22,
        Mission = 24,
        EggHatch = 27,
        OnEvent = 28,
        EnemyDeath = 29,
        HeroExists = 30,
        HeroSkill = 31,
        EnemySkill = 32,
        EnemyExists = 33,
        Random = 34,
        IfStatus = 35,
        OnInstance = 37,
        HeroSkillActivated = 38,
        EnemySkillActivated = 39,
        PlayerHeal = 40,
        PlayerDamaged = 41,
        EnemyDamaged = 43,
        IfEnemySkill = 45,
        IfHeroSkill = 46,
        GemCount = 48,
        OnCompare = 49,
        SelfAttack = 51,
        SelfBirth = 52,
        SelfDamaged = 53,
        SelfDeath = 54,
    }
}
