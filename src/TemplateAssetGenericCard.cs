using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA.Config;

/// <summary>
/// A card for any loot item, named by one template symbol: the key KeyForLoot writes ("type|id|
/// amount|awakening level|L or S"). Setup queues the item's art on the loader
/// (LootItemUtils.AssetsForLootItem) and, once it is in, shows the item on the card of its type that
/// this object carries (LootItemUtils.SetupForLootItem); an empty key leaves the card blank.
/// </summary>
public class TemplateAssetGenericCard : MonoBehaviour, ITemplateAssetElement
{
	[TemplateSymbol(TemplateSymbolType.GenericCard)]
	public string genericCardId;

	public Scene analyticsFromScene { get; set; }
	public string analyticsFromInfo { get; set; }

	/// <summary>
	/// amount is the item count, or the level (1-based) of a hero or relic.
	/// </summary>
	public static string KeyForLoot(LootItemType itemType, string itemId, int amount, int awakeningLevel, bool large)
	{
		return string.Join("|", itemType, itemId, amount, awakeningLevel, large ? "L" : "S");
	}

	public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source)
	{
		string key = view == null ? genericCardId : view.GetReplacement(genericCardId);
		if (string.IsNullOrEmpty(key))
		{
			return;
		}
		string[] parts = key.Split('|');
		LootItemType itemType = (LootItemType)Enum.Parse(typeof(LootItemType), parts[0]);
		int amount = int.Parse(parts[2]);
		if (itemType == LootItemType.Catalyst || itemType == LootItemType.Currency || itemType == LootItemType.Hero)
		{
			MonoBehaviour card = itemType == LootItemType.Catalyst ? (MonoBehaviour)GetComponent<CatalystCard>()
				: itemType == LootItemType.Currency ? (MonoBehaviour)GetComponent<CurrencyCard>() : GetComponent<HeroCard>();
			LootItemUtils.AssetsForLootItem(itemType, parts[1], amount, loader, new Dictionary<LootItemType, MonoBehaviour> { { itemType, card } });
		}
		(source != null ? source : this).StartCoroutine(SetupWhenLoaded(genericCardId, itemType, parts[1], amount, loader));
	}

	/// <summary>
	/// A card given another key meanwhile (a pooled row reused) is left to that key's setup.
	/// </summary>
	IEnumerator SetupWhenLoaded(string cardId, LootItemType itemType, string itemId, int amount, AssetLoader loader)
	{
		yield return loader.WaitForLoad();
		if (this != null && genericCardId == cardId)
		{
			LootItemUtils.SetupForLootItem(gameObject, itemType, itemId, amount, loader, false);
		}
	}
}
