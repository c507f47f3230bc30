/*
 * Shows or hides its object depending on whether any recipe in a template-supplied list matches
 * one visibility mode. The invert flag flips the result. The list symbol is restored from its
 * saved original before it is resolved.
 */
using UnityEngine;
using DORTATIA.Config;

public class CraftingRecipeListVisibility : MonoBehaviour, ITemplateAssetElement
{
	[TemplateSymbol(TemplateSymbolType.CraftingRecipeList)]
	public string recipeList;
	public bool invert;
	public CraftingRecipeVisibility.Mode mode;
	private bool savedRecipeList;
	private string originalRecipeList;

	public Scene analyticsFromScene { get; set; }
	public string analyticsFromInfo { get; set; }

	public void Setup(AssetLoader assetLoader, TemplateSource view, MonoBehaviour source)
	{
		ReplaceId(view);

		string unprocessedList = view.GetReplacement(recipeList);
		var recipes = TemplateUtilities.StringToCraftingRecipeList(unprocessedList);
		bool satisfied = false;

		// One match is enough, because satisfied only goes from false to true. For example, mode
		// Crafted with three recipes, one of them crafted, counts as a match. An empty list leaves
		// satisfied false.
		foreach (var recipe in recipes)
		{
			var satisfaction = recipe.GetSatisfaction();
			switch (mode)
			{
				case CraftingRecipeVisibility.Mode.Craftable: if (satisfaction.craftable) { satisfied = true; } break;
				case CraftingRecipeVisibility.Mode.NotCraftable: if (!satisfaction.craftable) { satisfied = true; } break;
				case CraftingRecipeVisibility.Mode.Crafted: if (satisfaction.crafted) { satisfied = true; } break;
				case CraftingRecipeVisibility.Mode.NotCrafted: if (!satisfaction.crafted) { satisfied = true; } break;
				case CraftingRecipeVisibility.Mode.Available: if (satisfaction.available) { satisfied = true; } break;
				case CraftingRecipeVisibility.Mode.NotAvailable: if (!satisfaction.available) { satisfied = true; } break;
				default: break;
			}
		}

		// With invert off, the object shows on a match. With invert on, it hides on a match and
		// shows when nothing matches, including when the list is empty.
		if (satisfied)
		{
			gameObject.SetActive(!invert);
		}
		else
		{
			gameObject.SetActive(invert);
		}
	}

	/// <summary>
	/// The first call keeps the original symbol, so later calls replace from it rather than from an
	/// earlier result.
	/// </summary>
	void ReplaceId(TemplateSource view)
	{
		if (!savedRecipeList)
		{
			originalRecipeList = recipeList;
			savedRecipeList = true;
		}

		recipeList = view != null ? view.GetReplacement(originalRecipeList) : originalRecipeList;
	}
}
