/*
 * Fills a TextMeshPro label from its localized template. On first use the named placeholders
 * {name}, {needed}, {owned} and {rarity} are rewritten into positional slots {0} to {3}. Each call
 * then formats them with the item's display name, required amount, owned balance and a rarity
 * number followed by a star sprite. Exceptions are logged with the template, not thrown, so a bad
 * template leaves the label as it was.
 */
using System;
using TMPro;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;

[RequireComponent(typeof(TextMeshProUGUI))]
public class CraftingRecipeItemText : CraftingRecipeItemElement
{
	private TextMeshProUGUI text;
	/// <summary>
	/// Built once from the localized text; null means the first Setup has not yet run.
	/// </summary>
	private string format;

	public override void Setup(AssetLoader loader, Item item, MonoBehaviour source)
	{
		try
		{
			if (format == null)
			{
				int substitutionIndex = -1;

				text = GetComponent<TextMeshProUGUI>();
				// The match leaves out the closing brace, so any format suffix survives. The order
				// of the Replace calls fixes the numbers, so "{owned}/{needed}" becomes "{2}/{1}".
				format = text.localizedText
					.Replace("{name", "{" + ++substitutionIndex)
					.Replace("{needed", "{" + ++substitutionIndex)
					.Replace("{owned", "{" + ++substitutionIndex)
					.Replace("{rarity", "{" + ++substitutionIndex);
			}

			Data data = ConfigManager.Data;
			string name = string.Empty;
			string rarity = string.Empty;

			switch (item.itemType)
			{
				case LootItemType.Catalyst:
				{
					Catalyst catalyst = data.Catalysts[item.itemId];

					name = catalyst.Display;
					rarity = Util.Format("{0}<sprite name=\"1f31f-1f31f\">", catalyst.RarityId);
					break;
				}
				case LootItemType.Crate:
				{
					Crate crate = data.Crates[item.itemId];

					name = crate.Display;

					// A crate with RarityId 0 gets an empty rarity string, so {rarity} renders as
					// nothing.
					if (crate.RarityId > 0)
					{
						rarity = Util.Format("{0}<sprite name=\"1f31f-1f31f\">", crate.RarityId);
					}

					break;
				}
				// Currency and gift items have no rarity, so their rarity string stays empty.
				case LootItemType.Currency:
				{
					name = data.Currencies[item.itemId].Display;
					break;
				}
				case LootItemType.Gift:
				{
					name = data.Gifts[item.itemId].Display;
					break;
				}
				case LootItemType.Scroll:
				{
					Scroll scroll = data.Scrolls[item.itemId];

					name = scroll.Display;
					rarity = Util.Format("{0}<sprite name=\"1f31f-1f31f\">", scroll.RarityId);
					break;
				}
				case LootItemType.Hero:
				{
					Hero hero = data.Heroes[item.itemId];

					name = hero.Display;
					rarity = Util.Format("{0}<sprite name=\"1f31f-1f31f\">", hero.RarityId);
					break;
				}
				case LootItemType.Relic:
				{
					Relic relic = data.Relics[item.itemId];

					name = relic.Display;
					rarity = Util.Format("{0}<sprite name=\"1f31f-1f31f\">", relic.RarityId);
					break;
				}
			}

			// The argument order must match the slot numbers assigned above: name, itemAmount,
			// balance, rarity.
			text.text = Util.Format(format, name, item.itemAmount, item.balance, rarity);
		}
		catch (Exception e)
		{
			Debug.LogErrorFormat("Error with format '{0}'", format);
			Debug.LogException(e);
		}
	}
}
