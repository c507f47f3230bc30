/*
 * The four hero stats, numbered ATK 0, RCV 1, HP 2 and RES 3.
 */
namespace DORTATIA.Config {
    public enum HeroStat {
        ATK,
        RCV,
        HP,
        RES,
    }
}
