using UnityEngine;
using DORTATIA.Config;

/// <summary>
/// One part of a crafting recipe view, set up with the recipe and how far the player satisfies it.
/// CraftingRecipeView finds every one under it, inactive ones included, on each (re)setup.
/// </summary>
public abstract class CraftingRecipeElement : MonoBehaviour
{
	public abstract void Setup(AssetLoader loader, CraftingRecipe craftingRecipe, CraftingRecipe.Satisfaction satisfaction, MonoBehaviour source);
}
