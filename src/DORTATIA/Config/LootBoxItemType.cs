/*
 * Loot box item kinds; 0 to 7 match LootItemType member for member, and LootTable adds 8.
 */
namespace DORTATIA.Config {
	public enum LootBoxItemType {
		Nothing,
		Catalyst,
		Currency,
		Hero,
		Gift,
		Relic,
		Scroll,
		Crate,
		LootTable,
	}
}
