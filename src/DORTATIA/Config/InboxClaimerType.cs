/*
 * Kinds of inbox claimer: Default (zero) or Vip.
 */
namespace DORTATIA.Config {
    public enum InboxClaimerType {
        Default,
        Vip,
    }
}
