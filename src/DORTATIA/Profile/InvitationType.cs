/*
 * Invitation setting: Allow (zero, the default) or Block.
 */
namespace DORTATIA.Profile {
	public enum InvitationType {
		Allow,
		Block,
	}
}
