/*
 * Hero history states: Unencountered (zero), Defeated, then Owned.
 */
namespace DORTATIA.Profile {
    public enum HeroHistory {
        Unencountered,
        Defeated,
        Owned,
    }
}
