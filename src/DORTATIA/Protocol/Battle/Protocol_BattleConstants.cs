/*
 * Holds the request path for starting a practice battle.
 */
namespace DORTATIA.Protocol.Battle {
    public static class Protocol_BattleConstants {
        public const string PracticeBattleStartUrl = "practice/battle/start";
    }
}
