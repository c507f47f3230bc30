namespace DORTATIA.Config {
	/// <summary>
	/// Where the player's rank stands against an entry's show, unlock and hide ranks.
	/// </summary>
	public enum RankUnlock {
		Hidden,
		Show,
		Unlocked,
	}
}
