/*
 * Display size for a loot box group summary: Small (zero) or Medium.
 */
namespace DORTATIA.Config {
    public enum LootBoxGroupSummaryDisplayType {
        Small,
        Medium,
    }
}
