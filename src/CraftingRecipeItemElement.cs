using UnityEngine;
using DORTATIA.Config;

/// <summary>
/// One part of an ingredient or result slot of a crafting recipe, set up with the slot's Item by
/// CraftingRecipeItemView.
/// </summary>
public abstract class CraftingRecipeItemElement : MonoBehaviour
{
	/// <summary>
	/// Ingredient slots show what the recipe takes; Highlighted slots show what it gives.
	/// </summary>
	public enum Type
	{
		Ingredient,
		Highlighted,
	}

	/// <summary>
	/// One slot: its recipe, list and zero-based index, the item and amount, and for an ingredient
	/// the player's balance, whether it is met and the owned hero or relic picked for it.
	/// </summary>
	public class Item
	{
		public CraftingRecipe craftingReceipe { get; set; }
		public Type type { get; set; }
		public int index { get; set; }
		public LootItemType itemType { get; set; }
		public string itemId { get; set; }
		public int itemAmount { get; set; }
		public long balance { get; set; }
		public bool satisfied { get; set; }
		public string satisfiedProfileId { get; set; }
	}

	public abstract void Setup(AssetLoader loader, Item item, MonoBehaviour source);
}
