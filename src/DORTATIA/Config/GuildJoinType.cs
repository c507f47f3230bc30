/*
 * How players join a guild: automatically, by request, or by invitation only.
 */
namespace DORTATIA.Config {
	public enum GuildJoinType {
		AutoJoin,
		Request,
		InviteOnly,
	}
}
