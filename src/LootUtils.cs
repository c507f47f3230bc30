using UnityEngine;
using DORTATIA;
using DORTATIA.Config;

/// <summary>
/// Cards for loot items and rewards, taken from the chrome's card pools (or given ones) and set
/// up. Hand a card back with its PoolableObject's Destroy.
/// </summary>
public class LootUtils
{
	/// <summary>
	/// The card of an item from the chrome's pools; see CardForLootItemCustomPools.
	/// </summary>
	public static GameObject CardForLootItem(LootItemType itemType, string itemId, int itemAmount, bool showScrim = false, bool smallThumb = false, object view = null)
	{
		return CardForLootItemCustomPools(itemType, itemId, itemAmount, showScrim, smallThumb, view, Singleton<ChromeManager>.instance.cards);
	}

	/// <summary>
	/// The card of a reward; a reward not enabled is dimmed.
	/// </summary>
	public static GameObject CardForReward(DORTATIA.Profile.Reward reward, bool enabled, bool smallThumb)
	{
		return CardForLootItem(reward.Type, reward.Id, reward.Amount, !enabled, smallThumb);
	}

	/// <summary>
	/// The card of an item from the given card manager's pools. Heroes and relics take the amount
	/// as their level plus one (amount 1 shows level 0); the others show the amount. Art is fetched
	/// on view when it is a behaviour, else on the card itself. Nothing gives no card (null).
	/// </summary>
	public static GameObject CardForLootItemCustomPools(LootItemType itemType, string itemId, int itemAmount, bool showScrim, bool smallThumb, object view, ChromeCardManager cards)
	{
		MonoBehaviour source = view as MonoBehaviour;
		switch (itemType)
		{
			case LootItemType.Catalyst:
			{
				CatalystCard card = cards.catalystCardObjectPool.SpawnObject().GetComponent<CatalystCard>();
				card.Setup(ConfigManager.Data.Catalysts[itemId], source != null ? source : card, itemAmount, 0, showScrim);
				return card.gameObject;
			}
			case LootItemType.Crate:
			{
				CrateCard card = cards.crateCardObjectPool.SpawnObject().GetComponent<CrateCard>();
				card.Setup(ConfigManager.Data.Crates[itemId], source != null ? source : card, itemAmount, showScrim);
				return card.gameObject;
			}
			case LootItemType.Currency:
			{
				CurrencyCard card = cards.currencyCardObjectPool.SpawnObject().GetComponent<CurrencyCard>();
				card.Setup(ConfigManager.Data.Currencies[itemId], source != null ? source : card, itemAmount, showScrim);
				return card.gameObject;
			}
			case LootItemType.Gift:
			{
				GiftCard card = cards.giftCardObjectPool.SpawnObject().GetComponent<GiftCard>();
				card.Setup(ConfigManager.Data.Gifts[itemId], source != null ? source : card, itemAmount, false, showScrim);
				return card.gameObject;
			}
			case LootItemType.Hero:
			{
				HeroCard card = cards.heroCardObjectPool.SpawnObject().GetComponent<HeroCard>();
				DORTATIA.Profile.Hero hero = DORTATIA.Profile.Hero.TempHero(itemId, 0, itemAmount - 1, 0);
				card.Setup(hero, source != null ? source : card, showScrim);
				return card.gameObject;
			}
			case LootItemType.Relic:
			{
				DORTATIA.Profile.Relic relic = DORTATIA.Profile.Relic.TempRelic(itemId, 0, itemAmount - 1);
				return cards.CardForRelic(relic, showScrim, smallThumb, source).gameObject;
			}
			case LootItemType.Scroll:
			{
				return cards.CardForScroll(ConfigManager.Data.Scrolls[itemId], itemAmount, showScrim, smallThumb, source).gameObject;
			}
			default:
				return null;
		}
	}
}
