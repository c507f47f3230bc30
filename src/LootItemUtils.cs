/*
 * Turns a loot item's type, id and amount into the matching card component. It either preloads
 * assets through a prefab lookup or configures a card on a given object. Catalyst and currency
 * data are looked up by id in the loaded config, and any other item type falls through every
 * branch and does nothing.
 */
using System.Collections.Generic;
using UnityEngine;

using DORTATIA.Config;
using DORTATIA.Profile;
using Hero = DORTATIA.Profile.Hero;

public class LootItemUtils
{
	static public void AssetsForLootItem( LootItemType itemType, string itemId, int itemAmount, AssetLoader assetLoader, Dictionary<LootItemType, MonoBehaviour> prefabMap)
	{
		if( itemType == LootItemType.Catalyst)
		{
			// prefabMap must contain the item type as a key, because Dictionary indexing throws
			// KeyNotFoundException otherwise.
			var catalystCard = prefabMap[itemType] as CatalystCard;
			var catalystData = ConfigManager.Data.Catalysts[ itemId];
			catalystCard.AssetsForCatalyst( catalystData, assetLoader);
		}
		else if( itemType == LootItemType.Currency)
		{
			var currencyCard = prefabMap[itemType] as CurrencyCard;
			var currencyData = ConfigManager.Data.Currencies[ itemId];
			currencyCard.AssetsForCurrency( currencyData, assetLoader);
		}
		else if( itemType == LootItemType.Hero)
		{
			var heroCard = prefabMap[itemType] as HeroCard;
			// For heroes, the amount carries the level. An amount of 3 builds a temporary hero at
			// level 2.
			var level = itemAmount - 1;
			var hero = Hero.TempHero( itemId, 0, level, 0);
			heroCard.AssetsForHero( hero, assetLoader);
		}
	}

	/// <summary>
	/// Unlike AssetsForLootItem, this takes the card component from the passed object, so that
	/// object must carry the card type matching itemType.
	/// </summary>
	static public void SetupForLootItem( GameObject gameObject, LootItemType itemType, string itemId, int itemAmount, AssetLoader assetLoader, bool showScrim)
	{
		if( itemType == LootItemType.Catalyst)
		{
			var catalystCard = gameObject.GetComponent<CatalystCard>();
			var catalystData = ConfigManager.Data.Catalysts[ itemId];

			catalystCard.Setup( catalystData, assetLoader, itemAmount, 0, showScrim);
		}
		else if( itemType == LootItemType.Currency)
		{
			var currencyCard = gameObject.GetComponent<CurrencyCard>();
			var currencyData = ConfigManager.Data.Currencies[ itemId];

			currencyCard.Setup( currencyData, assetLoader, itemAmount, showScrim);
		}
		else if( itemType == LootItemType.Hero)
		{
			var heroCard = gameObject.GetComponent<HeroCard>();
			// Uses the same amount-to-level rule as above: an amount of 1 gives level 0.
			var level = itemAmount - 1;
			var hero = Hero.TempHero( itemId, 0, level, 0);

			heroCard.Setup( hero, assetLoader, showScrim);
		}
	}
}
