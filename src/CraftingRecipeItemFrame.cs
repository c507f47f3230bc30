/*
 * Sets this element's Image to the small rarity frame sprite for a recipe item, reading the rarity
 * from config by the item's type and id.
 */
using UnityEngine;
using UnityEngine.UI;
using DORTATIA;
using DORTATIA.Config;

[RequireComponent(typeof(Image))]
public class CraftingRecipeItemFrame : CraftingRecipeItemElement
{
	public override void Setup(AssetLoader loader, Item item, MonoBehaviour source)
	{
		// Types with no case below, such as currency or gift, keep rarity 1 and so get the first
		// frame.
		int rarity = 1;

		switch (item.itemType)
		{
			case LootItemType.Hero:
			{
				rarity = ConfigManager.Data.Heroes[item.itemId].RarityId;
				break;
			}
			case LootItemType.Relic:
			{
				rarity = ConfigManager.Data.Relics[item.itemId].RarityId;
				break;
			}
			case LootItemType.Catalyst:
			{
				rarity = ConfigManager.Data.Catalysts[item.itemId].RarityId;
				break;
			}
			case LootItemType.Crate:
			{
				rarity = ConfigManager.Data.Crates[item.itemId].RarityId;
				break;
			}
			case LootItemType.Scroll:
			{
				rarity = ConfigManager.Data.Scrolls[item.itemId].RarityId;
				break;
			}
		}

		// Rarity ids start at 1 while the array starts at 0, so rarity 3 picks
		// SmallRarityFrames[2]; the config RarityId must therefore be at least 1.
		Sprite rarityFrame = Singleton<ChromeManager>.instance.cards.SmallRarityFrames[rarity - 1];
		GetComponent<Image>().sprite = rarityFrame;
	}
}
