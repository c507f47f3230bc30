/*
 * Resolves one ingredient or highlighted slot of a recipe from a 1-based index. It copies that
 * entry's type, id and amount, plus the satisfaction data for ingredients, into an Item. The Item
 * is then passed to every CraftingRecipeItemElement on this object and its children, including
 * inactive ones. A slot whose index falls outside the recipe's list hides itself.
 */
using UnityEngine;
using DORTATIA.Config;

public class CraftingRecipeItemView : CraftingRecipeElement
{
	public CraftingRecipeItemElement.Type type;
	/// <summary>
	/// A 1-based position, so 1 means the first entry.
	/// </summary>
	public int index;

	public override void Setup(AssetLoader loader, CraftingRecipe craftingRecipe, CraftingRecipe.Satisfaction satisfaction, MonoBehaviour source)
	{
		int realIndex = index - 1;

		CraftingRecipeItemElement.Item item = new CraftingRecipeItemElement.Item();

		item.craftingReceipe = craftingRecipe;
		item.type = type;
		item.index = realIndex;

		if (type == CraftingRecipeItemElement.Type.Ingredient)
		{
			// For example, index 3 on a recipe with two ingredients gives realIndex 2, which is
			// out of range, so the slot is hidden.
			if (realIndex < 0 || realIndex >= craftingRecipe.IngredientTypes.Count)
			{
				gameObject.SetActive(false);

				return;
			}

			gameObject.SetActive(true);

			item.itemType = craftingRecipe.IngredientTypes[realIndex];
			item.itemId = craftingRecipe.IngredientIds[realIndex];
			item.itemAmount = craftingRecipe.IngredientAmounts[realIndex];
			item.balance = satisfaction.balances[realIndex];
			item.satisfied = satisfaction.ingredients[realIndex];
			item.satisfiedProfileId = satisfaction.profileIds[realIndex];
		}
		else
		{
			if (realIndex < 0 || realIndex >= craftingRecipe.HighlightedTypes.Count)
			{
				gameObject.SetActive(false);

				return;
			}

			gameObject.SetActive(true);

			item.itemType = craftingRecipe.HighlightedTypes[realIndex];
			item.itemId = craftingRecipe.HighlightedIds[realIndex];
			item.itemAmount = craftingRecipe.HighlightedAmounts[realIndex];
			// Highlighted entries always count as satisfied and carry no balance.
			item.satisfied = true;

			// When a primary ingredient has been picked, the shown amount becomes that hero's or
			// relic's current level plus one, so a level 4 hero shows 5.
			if (satisfaction.primaryIngredientIndex >= 0)
			{
				if (craftingRecipe.PrimaryType == LootItemType.Hero)
				{
					item.itemAmount = ProfileManager.Player.Heroes[satisfaction.profileIds[satisfaction.primaryIngredientIndex]].Level + 1;
				}

				if (craftingRecipe.PrimaryType == LootItemType.Relic)
				{
					item.itemAmount = ProfileManager.Player.Relics[satisfaction.profileIds[satisfaction.primaryIngredientIndex]].Level + 1;
				}
			}
		}

		// Passing true includes inactive children, so elements hidden by an earlier Setup still
		// get the new item and can turn themselves back on.
		foreach (CraftingRecipeItemElement element in GetComponentsInChildren<CraftingRecipeItemElement>(true))
		{
			element.Setup(loader, item, source);
		}
	}
}
