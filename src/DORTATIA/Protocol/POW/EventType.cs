namespace DORTATIA.Protocol.POW {
    /// <summary>
    /// The kinds of proof-of-work ledger events. A battle records only the kinds in its set (the
    /// mission response's, or the fixed raid boss set).
    /// </summary>
    public enum EventType {
        Unknown,
        TurnBegin,
        TurnEnd,
        NewWave,
        PlayerSkillActivation,
        EnemySkillActivation,
        MatchList,
        GemStatusEffect,
        TileStatusEffect,
        HeroAttack,
        EnemyAttack,
        TeamHealthChange,
        EnemyHealthChange,
        PlayerDeath,
        PlayerInvestedContinue,
        GameOver,
        AppEvent,
        EmitStat
    }
}
