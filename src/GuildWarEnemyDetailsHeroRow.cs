using DORTATIA.Profile;

/// <summary>
/// One enemy hero of the guild war team intel: the counter view of a team intel screen, where a
/// hero already killed in the war keeps its card, under a scrim.
/// </summary>
public class GuildWarEnemyDetailsHeroRow : TeamHeroCounterView
{
	public void Setup(Hero enemyHero, Team team, bool killed)
	{
		base.Setup(enemyHero, team, false);
		heroCard.Setup(enemyHero, this, killed);
	}
}
