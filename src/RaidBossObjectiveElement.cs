using DORTATIA.Config;

/// <summary>Whether the player won a raid boss objective, as far as the player's copy of the boss tells.</summary>
public static class RaidBossObjectiveElement
{
	/// <summary>
	/// MostDamage: the player's damage is the top damage; LastStrike: the player struck last;
	/// Participation: the player dealt damage; Rally: the boss was killed. The boss does not say
	/// who struck first, so FirstStrike is never won here.
	/// </summary>
	public static bool WinnerIsMe(DORTATIA.Profile.RaidBoss raidBoss, RaidBossObjective objective)
	{
		switch (objective.Type)
		{
			case RaidBossObjectiveType.MostDamage:
				return raidBoss.Damage > 0 && raidBoss.Damage >= raidBoss.TopDamage;
			case RaidBossObjectiveType.LastStrike:
				return raidBoss.LastStrikeGamer != null && raidBoss.LastStrikeGamer.GamerId == ProfileManager.Player.BasicInfo.GamerId;
			case RaidBossObjectiveType.Participation:
				return raidBoss.Damage > 0;
			case RaidBossObjectiveType.Rally:
				return raidBoss.CurrentHealth <= 0;
			default:
				return false;
		}
	}
}
