/*
 * PvP opponent sources: Tower (zero) or Revenge.
 */
namespace DORTATIA.Profile {
    public enum PvpOpponentType {
        Tower,
        Revenge,
    }
}
