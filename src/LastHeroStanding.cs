using DORTATIA;

/// <summary>
/// Who a knockout or an assassination took down, and the health they had just before.
/// </summary>
public struct LastHeroStanding
{
    public BattleTeamHero hero { get; set; }
    public BattleEnemy target { get; set; }
    public long health { get; set; }
}
