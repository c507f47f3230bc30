/*
 * Picks one recipe to show from two position-aligned lists. It walks the index list and stops at
 * the first recipe whose satisfaction matches the configured modes. The recipe at that same
 * position in the second list is then passed, with its own satisfaction, to every
 * CraftingRecipeElement on this object and its children. Both list symbols are rebuilt from their
 * saved original values on each Setup. If no recipe is found at the chosen position, the object is
 * hidden.
 */
using System;
using UnityEngine;
using DORTATIA.Config;

public class CraftingRecipeListView : MonoBehaviour, ITemplateAssetElement
{
	public enum PredicateOperator
	{
		And,
		Or
	}

	/// <summary>
	/// These recipes are only tested against the modes; what is kept from them is the position of
	/// the first match.
	/// </summary>
	[TemplateSymbol(TemplateSymbolType.CraftingRecipeList)]
	public string indexRecipeList;
	/// <summary>
	/// These are the recipes actually displayed, taken at the position found in indexRecipeList.
	/// </summary>
	[TemplateSymbol(TemplateSymbolType.CraftingRecipeList)]
	public string recipeList;
	/// <summary>
	/// Joins the results of all entries in modes.
	/// </summary>
	public PredicateOperator modeOp;
	public CraftingRecipeVisibility.Mode[] modes;
	private bool savedRecipeList;
	private string originalIndexRecipeList;
	private string originalRecipeList;

	public Scene analyticsFromScene { get; set; }
	public string analyticsFromInfo { get; set; }

	/// <summary>
	/// Maps one mode to the matching flag of the satisfaction; any unhandled mode gives false.
	/// </summary>
	bool DoesSatisfyMode(CraftingRecipe.Satisfaction satisfaction, CraftingRecipeVisibility.Mode mode)
	{
		bool satisfies = false;

		switch (mode)
		{
			case CraftingRecipeVisibility.Mode.Craftable: satisfies = satisfaction.craftable; break;
			case CraftingRecipeVisibility.Mode.NotCraftable: satisfies = !satisfaction.craftable; break;
			case CraftingRecipeVisibility.Mode.Crafted: satisfies = satisfaction.crafted; break;
			case CraftingRecipeVisibility.Mode.NotCrafted: satisfies = !satisfaction.crafted; break;
			case CraftingRecipeVisibility.Mode.Available: satisfies = satisfaction.available; break;
			case CraftingRecipeVisibility.Mode.NotAvailable: satisfies = !satisfaction.available; break;
			default: break;
		}

		return satisfies;
	}

	/// <summary>
	/// Joins two results with the given operator; an unhandled operator gives false.
	/// </summary>
	bool DoesSatisfyPredicate(bool satisfyLeft, bool satisfyRight, PredicateOperator op)
	{
		bool satisfies = false;
		switch (op)
		{
			case PredicateOperator.And: satisfies = satisfyLeft && satisfyRight; break;
			case PredicateOperator.Or: satisfies = satisfyLeft || satisfyRight; break;
		}
		return satisfies;
	}

	/// <summary>
	/// Folds every mode into one result with modeOp, walking from the last entry back to the first.
	/// For example, [Craftable, NotCrafted] with And is true only for a craftable recipe not yet
	/// crafted. An empty modes array gives false, so no index recipe can match.
	/// </summary>
	bool DoesSatisfy(CraftingRecipe.Satisfaction satisfaction)
	{
		bool doesSatisfy = false;
		int cnt = modes.Length - 1;

		if (cnt >= 0)
		{
			doesSatisfy = DoesSatisfyMode(satisfaction, modes[cnt]);
			--cnt;
			while (cnt >= 0)
			{
				bool nextSatisfies = DoesSatisfyMode(satisfaction, modes[cnt]);
				if (modeOp == PredicateOperator.And)
				{
					doesSatisfy &= nextSatisfies;
				}
				else
				{
					doesSatisfy |= nextSatisfies;
				}
				--cnt;
			}
		}

		return doesSatisfy;
	}

	public void Setup(AssetLoader assetLoader, TemplateSource view, MonoBehaviour source)
	{
		ReplaceId(view);

		string unprocessedIndexList = view.GetReplacement(indexRecipeList);
		string unprocessedList = view.GetReplacement(recipeList);

		var indexRecipes = TemplateUtilities.StringToCraftingRecipeList(unprocessedIndexList);
		var recipes = TemplateUtilities.StringToCraftingRecipeList(unprocessedList);

		// i is declared outside the loop because its final value is the chosen position; when
		// nothing matches it ends equal to cnt.
		int i, cnt = indexRecipes.Count;
		for (i = 0; i < cnt; ++i)
		{
			var recipe = indexRecipes[i];
			var satisfaction = recipe.GetSatisfaction();
			if (DoesSatisfy(satisfaction))
			{
				break;
			}
		}

		bool activate = false;
		// For example, an index list of 3 with no match gives i = 3. A recipe list of 4 then shows
		// its fourth recipe, while a list of 3 hides the object.
		if (i < recipes.Count)
		{
			CraftingRecipe recipe = null;
			CraftingRecipe.Satisfaction satisfaction = null;
			recipe = recipes[i];
			// A null entry at the chosen position also leaves activate false, which hides the
			// object.
			if (recipe != null)
			{
				activate = true;
				satisfaction = recipe.GetSatisfaction();

				gameObject.SetActive(true);

				foreach (CraftingRecipeElement element in GetComponentsInChildren<CraftingRecipeElement>(true))
				{
					element.Setup(assetLoader, recipe, satisfaction, source);
				}
			}
		}

		if (!activate)
		{
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The first call stores the starting values, and later calls rebuild from them, so each
	/// replacement starts from the original symbol rather than from an earlier result.
	/// </summary>
	void ReplaceId(TemplateSource view)
	{
		if (!savedRecipeList)
		{
			originalRecipeList = recipeList;
			originalIndexRecipeList = indexRecipeList;
			savedRecipeList = true;
		}

		indexRecipeList = view != null ? view.GetReplacement(originalIndexRecipeList) : originalIndexRecipeList;
		recipeList = view != null ? view.GetReplacement(originalRecipeList) : originalRecipeList;
	}
}
