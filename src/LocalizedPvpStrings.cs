using DORTATIA.Config;

/// <summary>
/// The strings the pvp battle screens share: the continue modal's titles and buttons, the reward
/// rows of the continue and victory screens, and the victory screen's titles.
/// </summary>
public static class LocalizedPvpStrings
{
	/// <summary>
	/// The PVP_ prefix keeps this OK apart from BUTTON_OK and STORE_MODAL_CONFIRM, so each can be
	/// translated on its own.
	/// </summary>
	public static LocalizedString OK = LocalizedString.Create("PVP_OK", "OK");
	public static LocalizedString BATTLE_EXPIRED = LocalizedString.Create("PVP_BATTLE_EXPIRED", "Battle Expired");
	public static LocalizedString PROGRESS = LocalizedString.Create("PVP_PROGRESS", "Progress");
	/// <summary>
	/// Victory and Victory! are separate keys, so a translation may word or punctuate each
	/// differently.
	/// </summary>
	public static LocalizedString PVP_BATTLE_VICTORY = LocalizedString.Create("PVP_BATTLE_VICTORY", "Victory");
	public static LocalizedString PVP_BATTLE_VICTORY_EXCLAMATION = LocalizedString.Create("PVP_BATTLE_VICTORY_EXCLAMATION", "Victory!");
	public static LocalizedString PVP_DEFEATED = LocalizedString.Create("PVP_DEFEATED", "Defeated");
	public static LocalizedString PVP_KNOCKEDOUT = LocalizedString.Create("PVP_KNOCKEDOUT", "Knocked Out");
	/// <summary>
	/// {0} and {1} fill in order, e.g. 2 and 3 give Wave 2/3.
	/// </summary>
	public static LocalizedString PVP_CURRENTWAVE_FORMAT = LocalizedString.Create("PVP_CURRENTWAVE_FORMAT", "Wave {0}/{1}");
	public static LocalizedString PVP_GIVEUP = LocalizedString.Create("PVP_GIVEUP", "Give Up");
	public static LocalizedString PVP_ENDBATTLE = LocalizedString.Create("PVP_ENDBATTLE", "End Battle");
	/// <summary>
	/// Each REWARDS title pairs with the DETAILS line after it: the reward row's name, then how it
	/// is earned.
	/// </summary>
	public static LocalizedString PVP_VICTORY_REWARDS = LocalizedString.Create("PVP_VICTORY_REWARDS", "Victory Rewards");
	public static LocalizedString PVP_VICTORY_DETAILS = LocalizedString.Create("PVP_VICTORY_DETAILS", "Defeat your opponent to climb the tower.");
	public static LocalizedString PVP_STEAL_REWARDS = LocalizedString.Create("PVP_STEAL_REWARDS", "Overkill Bonus");
	public static LocalizedString PVP_STEAL_DETAILS = LocalizedString.Create("PVP_STEAL_DETAILS", "Defeat all defenders to steal trophies from your opponent.");
	public static LocalizedString PVP_REVENGE_REWARDS = LocalizedString.Create("PVP_REVENGE_REWARDS", "Revenge Rewards");
	public static LocalizedString PVP_REVENGE_DETAILS = LocalizedString.Create("PVP_REVENGE_DETAILS", "Win your revenge battle.");
	public static LocalizedString PVP_RECOVER_REWARDS = LocalizedString.Create("PVP_RECOVER_REWARDS", "Recovered Trophies");
	public static LocalizedString PVP_RECOVER_DETAILS = LocalizedString.Create("PVP_RECOVER_DETAILS", "Reclaim the trophies stolen from you.");
}
