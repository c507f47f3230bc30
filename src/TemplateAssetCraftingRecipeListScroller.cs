/*
 * Chooses which row of a crafting recipe table to focus. Setup parses the templated recipe list
 * and pairs each recipe with the prefab id at the same position in the subviews list. Recipes
 * beyond the end of that list get an empty id. IndexToFocus takes the first recipe whose
 * satisfaction matches mode and maps it to its prefab id. It returns that id's position in the
 * given prefabIds, or -1 when no recipe matches or the match has no prefab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DORTATIA;
using Config = DORTATIA.Config;

public class TemplateAssetCraftingRecipeListScroller : AbstractTemplateAssetTableRectScroller
{
    [TemplateSymbolAttribute(Config.TemplateSymbolType.CraftingRecipeList)]
    public string recipeList;
    private List<Config.CraftingRecipe> recipes = new List<Config.CraftingRecipe>();
    /// <summary>
    /// A recipe id listed twice keeps the prefab id of its later position.
    /// </summary>
    private Dictionary<string, string> recipeIdToPrefabId = new Dictionary<string, string>();

    public CraftingRecipeVisibility.Mode mode;

    public override void Setup(AssetLoader assetLoader, TemplateSource view, MonoBehaviour source)
    {
        // Runs first so that templatePrefabIds is filled before recipes are paired with it.
        base.Setup(assetLoader, view, source);

        var replacedRecipeList = view.GetReplacement(recipeList, false);

        recipes = TemplateUtilities.StringToCraftingRecipeList(replacedRecipeList);

        // The loop runs to the longer list, but only positions that hold a recipe write an entry.
        // With 3 recipes and 2 prefabs, the third recipe maps to an empty id. With 2 recipes and 3
        // prefabs, the third prefab is never used.
        for (var i = 0; i < Mathf.Max(recipes.Count, templatePrefabIds.Count); i++)
        {
            if (i < recipes.Count)
            {
                var recipe = recipes[i];
                if (i < templatePrefabIds.Count)
                {
                    recipeIdToPrefabId[recipe.CraftingRecipeId] = templatePrefabIds[i];
                }
                else
                {
                    recipeIdToPrefabId[recipe.CraftingRecipeId] = String.Empty;
                }
            }
        }
    }

    public override int IndexToFocus(List<string> prefabIds)
    {
        var recipeId = String.Empty;
        var prefabId= String.Empty;

        foreach (var recipe in recipes)
        {
            // Quit if we found a recipe
            if (!String.IsNullOrEmpty(recipeId))
            {
                break;
            }

            var satisfaction = recipe.GetSatisfaction(null);

            // Each mode tests one satisfaction flag or its negation. A mode not listed here never
            // matches, which leads to a result of -1.
            switch (mode)
            {
                case CraftingRecipeVisibility.Mode.Craftable:
                    if (satisfaction.craftable)
                    {
                        recipeId = recipe.CraftingRecipeId;
                    }
                    break;
                case CraftingRecipeVisibility.Mode.NotCraftable:
                    if(!satisfaction.craftable)
                    {
                        recipeId = recipe.CraftingRecipeId;
                    }
                    break;
                case CraftingRecipeVisibility.Mode.Crafted:
                    if (satisfaction.crafted)
                    {
                        recipeId = recipe.CraftingRecipeId;
                    }
                    break;
                case CraftingRecipeVisibility.Mode.NotCrafted:
                    if (!satisfaction.crafted)
                    {
                        recipeId = recipe.CraftingRecipeId;
                    }
                    break;
                case CraftingRecipeVisibility.Mode.Available:
                    if (satisfaction.available)
                    {
                        recipeId = recipe.CraftingRecipeId;
                    }
                    break;
                case CraftingRecipeVisibility.Mode.NotAvailable:
                    if (!satisfaction.available)
                    {
                        recipeId = recipe.CraftingRecipeId;
                    }
                    break;
                default:
                    break;
            }
        }

        if (!String.IsNullOrEmpty(recipeId))
        {
            // Every recipe in recipes got an entry in Setup, so this key is present.
            prefabId = recipeIdToPrefabId[recipeId];
        }

        if (!String.IsNullOrEmpty(prefabId))
        {
            Debug.LogWarningFormat("recipeId {0}, mode: {5}, templatePrefabId {1}, index: {2} / {3}, tableRect index {4}", recipeId, prefabId, this.templatePrefabIds.IndexOf(prefabId), this.templatePrefabIds.Count, prefabIds.IndexOf(prefabId), mode);
            // IndexOf gives -1 if the prefab id is absent from prefabIds, and the first position
            // if it occurs more than once.
            return prefabIds.IndexOf(prefabId);
        }
        else
        {
            return -1;
        }
    }
}
