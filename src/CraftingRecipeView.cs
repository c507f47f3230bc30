/*
 * Looks up one recipe in config by its template-resolved id, computes its satisfaction, and sets
 * up every CraftingRecipeElement on this object and its children with both. Setup stores the
 * loader, view and source so that ReSetup can rerun this later.
 */
using UnityEngine;

public class CraftingRecipeView : MonoBehaviour, ITemplateAssetElement
{
	[TemplateSymbol(DORTATIA.Config.TemplateSymbolType.CraftingRecipe)]
	public string craftingRecipeId;
	private AssetLoader loader;
	private TemplateSource view;
	private MonoBehaviour source;

	public Scene analyticsFromScene { get; set; }
	public string analyticsFromInfo { get; set; }

	public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source)
	{
		this.loader = loader;
		this.view = view;
		this.source = source;

		ReSetup(null);
	}

	/// <summary>
	/// Must run after Setup because it reads the stored view. forcedIngredientId goes to
	/// GetSatisfaction and is null on the first pass.
	/// </summary>
	public void ReSetup(string forcedIngredientId)
	{
		var recipe = ConfigManager.Data.CraftingRecipes[(this.view.GetReplacement(this.craftingRecipeId))];
		var satisfaction = recipe.GetSatisfaction(forcedIngredientId);

		foreach (CraftingRecipeElement element in GetComponentsInChildren<CraftingRecipeElement>(true))
		{
			element.Setup(loader, recipe, satisfaction, this.source);
		}
	}
}
