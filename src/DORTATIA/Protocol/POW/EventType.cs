namespace DORTATIA.Protocol.POW {
    /// <summary>
    /// The kind of one entry in a battle's event log.
    /// </summary>
    public enum EventType {
        TurnBegin,
        TurnEnd,
        NewWave,
        MatchList,
        GemStatusEffect,
        TileStatusEffect,
        HeroAttack,
        EnemyAttack,
        TeamHealthChange,
        EnemyHealthChange,
        PlayerSkillActivation,
        EnemySkillActivation,
        PlayerDeath,
        PlayerInvestedContinue,
        GameOver,
        AppEvent,
    }
}
