/*
 * Show conditions with explicit values from Always at 0 to NotVIPActive at 6.
 */
namespace DORTATIA.Config {
	public enum ShowCondition {
		Always = 0,
		InGuild = 1,
		NotInGuild = 2,
		GuildLeader = 3,
		NotGuildLeader = 4,
		VIPActive = 5,
		NotVIPActive = 6
	}
}
