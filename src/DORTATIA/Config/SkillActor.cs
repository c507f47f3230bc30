namespace DORTATIA.Config {
    /// <summary>
    /// Opposite is -1. Any then takes 0, Hero 1, and so on up to EnemySkill 6.
    /// </summary>
    public enum SkillActor {
        Opposite = -1,
        Any,       // battle, player, or hero
        Hero,      // just hero
        Enemy,     // enemy
        Player,    // battle or player
        Skill,     // skill system
        HeroSkill, // skill system initiated by Hero
        EnemySkill,// skill system initiated by Enemy
    }
}
