/*
 * Guild member ranks, numbered from Leader at 0 to Member3 at 4.
 */
namespace DORTATIA.Config {
	public enum GuildMemberType {
		Leader,
		CoLeader,
		Member1,
		Member2,
		Member3,
	}
}
