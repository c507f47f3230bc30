using DORTATIA;

/// <summary>
/// One hero attack on one enemy: who hit whom, the enemy's health before the hit, the damage and
/// the multipliers that made it. A skill attack carries its skill in source.
/// </summary>
public class GamerAttackData
{
    public BattleTeamHero hero;
    public BattleEnemy enemy;
    public long startingHP;
    public float attackPoints;
    public float affinityAttackMultiplier = 1f;
    public float matchComboAttackMultiplier = 1f;
    public float gemsMultiplier = 1f;
    public float buffMultiplier = 1f;
    public float blockedDamage;
    public AbstractSkill source;

    public bool IsSkill
    {
        get { return source != null; }
    }
}
