using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol;

/* A button component that handles submitting crafting requests
    * for all craftable recipes of a template recipe list.
    */
[RequireComponent(typeof(DarkenButton))]
public class CraftingRecipeListCraftButton : MonoBehaviour, ITemplateAssetElement
{
	[TemplateSymbol(TemplateSymbolType.CraftingRecipeList)]
	public string recipeList;
	/// <summary>
	/// The inspector value is kept so that every Setup replaces from the template symbol, not from
	/// the last result.
	/// </summary>
	private bool savedRecipeList;
	private string originalRecipeList;

	public Scene analyticsFromScene { get; set; }
	public string analyticsFromInfo { get; set; }

	public void Setup(AssetLoader assetLoader, TemplateSource view, MonoBehaviour source)
	{
		ReplaceId(view);

		string unprocessedList = view.GetReplacement(recipeList);

		var recipes = TemplateUtilities.StringToCraftingRecipeList(unprocessedList);
		DarkenButton button = this.GetComponent<DarkenButton>();
		// The recipe list is handed to the button and comes back as the param of OnButtonPressed.
		button.Setup(OnButtonPressed, recipes, useGameAction: "CraftingRecipeListCraftButton");
	}

	void OnButtonPressed(object param)
	{
		List<CraftingRecipe> recipes = param as List<CraftingRecipe>;

		// We assume that we'll only show this button when a recipe set is craftable. From that we can be
		// confident that all of these recipes are also craftable, but we still need to double check in
		// case any of them have been crafted. Filter for recipes which haven't been crafted.
		var unCraftedRecipes = new List<CraftingRecipe>();

		for (int i = 0, cnt = recipes.Count; i < cnt; i++)
		{
			var recipe = recipes[i];
			var satisfaction = recipe.GetSatisfaction();
			// Satisfaction is read again at press time, because the list was resolved when Setup
			// ran.
			if (satisfaction.craftable && !satisfaction.crafted)
			{
				unCraftedRecipes.Add(recipe);
			}
		}

		// No request is sent when no recipe is still craftable and uncrafted.
		if (unCraftedRecipes.Count > 0)
		{
			StartCoroutine(PerformCraftAll(unCraftedRecipes));
		}
	}

	IEnumerator PerformCraftAll(List<CraftingRecipe> craftList)
	{
		// Scene and modal blockers are held until the response is done, then both are cleared.
		InputBlocker sceneInputBlocker = Singleton<BlockableEventSystem>.instance.SceneInputBlocker();
		InputBlocker modalInputBlocker = Singleton<BlockableEventSystem>.instance.ModalInputBlocker();

		// A single request carries the ids of every recipe to craft.
		List<string> craftIdList = craftList.Select(r => r.CraftingRecipeId).ToList();
		var request = new ThriftServer.Request() { url = "forge/craftall", payload = new ForgeCraftAllRequest(craftIdList) };
		var response = Singleton<ThriftServer>.instance.QueueRequest<ForgeCraftResponse>(request);

		// Polls once per frame.
		while (!response.done)
		{
			yield return null;
		}

		Singleton<BlockableEventSystem>.instance.ClearInputBlocker(sceneInputBlocker);
		Singleton<BlockableEventSystem>.instance.ClearInputBlocker(modalInputBlocker);

		// All of these recipes are treated equally in terms of result screen text. Just use the first one for that.
		var firstRecipe = craftList[0];

		// The modal shows the rewards returned for the whole batch.
		HorizontalRewardsModel confirmModel = new HorizontalRewardsModel(firstRecipe.ResultTitle, firstRecipe.ResultBody,
			firstRecipe.ResultButton, response.payload.Rewards);
		Singleton<ModalManager>.instance.PushModal(confirmModel);
	}

	/// <summary>
	/// Always replaces from the saved original; a null view restores it unchanged.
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
