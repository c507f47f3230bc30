/*
 * Loads an item's picture into an AsyncImage: hero portraits come from the hero asset, and other
 * listed types come from their config icon asset. The displayHero flag makes a slot handle either
 * hero items or non-hero items, and a slot whose flag doesn't match the item resets its image
 * instead of loading anything.
 */
using UnityEngine;
using UnityEngine.UI;
using DORTATIA.Config;

[RequireComponent(typeof(AsyncImage))]
public class CraftingRecipeItemImage : CraftingRecipeItemElement
{
	/// <summary>
	/// True means this slot only draws hero items; false means it only draws non-hero items.
	/// </summary>
	public bool displayHero;

	public override void Setup(AssetLoader loader, Item item, MonoBehaviour source)
	{
		AsyncImage asyncImage = GetComponent<AsyncImage>();
		bool showAsset = item.itemType == LootItemType.Hero;

		if (showAsset != displayHero)
		{
			asyncImage.Reset();

			return;
		}

		if (showAsset)
		{
			HeroAsset heroAsset = ConfigManager.Data.HeroAssets[item.itemId];

			asyncImage.Setup(heroAsset.BundleId, heroAsset.PortraitAssetPath, AssetType.HeroPortrait, source);
		}
		else
		{
			// A type with no branch below leaves asset null, and that null is passed to Setup as
			// it is.
			Asset asset = null;

			if (item.itemType == LootItemType.Catalyst)
			{
				asset = ConfigManager.Data.Catalysts[item.itemId].CatalystAsset;
			}
			else if (item.itemType == LootItemType.Crate)
			{
				asset = ConfigManager.Data.Crates[item.itemId].IconAsset;
			}
			else if (item.itemType == LootItemType.Currency)
			{
				asset = ConfigManager.Data.Currencies[item.itemId].LargeAsset;
			}
			else if (item.itemType == LootItemType.Gift)
			{
				asset = ConfigManager.Data.Gifts[item.itemId].GiftAsset;
			}
			else if (item.itemType == LootItemType.Scroll)
			{
				asset = ConfigManager.Data.Scrolls[item.itemId].IconAsset;
			}
			else if (item.itemType == LootItemType.Relic)
			{
				asset = ConfigManager.Data.Relics[item.itemId].IconAsset;
			}

			asyncImage.Setup(asset, source);
		}
	}
}
