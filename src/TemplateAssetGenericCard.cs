using System;
using UnityEngine;
using DORTATIA.Config;

/// <summary>
/// A card for any loot item, named by one template symbol: the key KeyForLoot writes ("type|id|
/// amount|awakening level|L or S"). Setup shows the item on the card of its type that this object
/// carries (LootItemUtils.SetupForLootItem); an empty key leaves the card blank.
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
		LootItemUtils.SetupForLootItem(gameObject, itemType, parts[1], int.Parse(parts[2]), loader, false);
	}
}
