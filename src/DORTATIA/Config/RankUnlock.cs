namespace DORTATIA.Config {
	/// <summary>
	/// Where the player's rank stands against an entry's show, unlock and hide ranks. Locked is
	/// shown but not yet usable. The store screen calls the shown-and-usable state Show.
	/// </summary>
	public enum RankUnlock {
		Hidden,
		Locked,
		Unlocked,

		Show = Unlocked,
	}
}
