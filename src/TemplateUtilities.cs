using System.Collections.Generic;
using DORTATIA.Config;

/// <summary>
/// Helpers for template-driven views: reading id lists out of template symbols and starting the
/// loads of a template's assets ahead of use.
/// </summary>
public static class TemplateUtilities
{
	/// <summary>
	/// Starts loading, without waiting, every asset that the prefetch's template names and that sits
	/// in the prefetch's bundle.
	/// </summary>
	public static void PrefetchAssets(AssetLoader loader, List<TemplatePrefetch> prefetches)
	{
		if (prefetches == null)
		{
			return;
		}
		foreach (TemplatePrefetch prefetch in prefetches)
		{
			List<TemplateReplacement> replacements;
			if (!ConfigManager.Data.Templates.TryGetValue(prefetch.TemplateId, out replacements))
			{
				continue;
			}
			foreach (TemplateReplacement replacement in replacements)
			{
				Asset asset;
				if (replacement.Replacement != null && ConfigManager.Data.Assets.TryGetValue(replacement.Replacement, out asset) && asset.BundleId == prefetch.BundleId)
				{
					loader.AddAsync<UnityEngine.Object>(asset.BundleId, asset.AssetPath);
				}
			}
		}
	}

	/// <summary>
	/// A comma-separated list of template prefab ids, e.g. "a, b,,c" gives a, b and c.
	/// </summary>
	public static List<string> StringToTemplatePrefabIdList(string list)
	{
		List<string> ids = new List<string>();
		foreach (string id in list.Split(','))
		{
			string trimmed = id.Trim();
			if (trimmed.Length > 0)
			{
				ids.Add(trimmed);
			}
		}
		return ids;
	}

	/// <summary>
	/// A comma-separated list of crafting recipe ids, in order; an id the config lacks gives a null
	/// entry.
	/// </summary>
	public static List<CraftingRecipe> StringToCraftingRecipeList(string list)
	{
		List<CraftingRecipe> recipes = new List<CraftingRecipe>();
		foreach (string id in StringToTemplatePrefabIdList(list ?? string.Empty))
		{
			CraftingRecipe recipe;
			ConfigManager.Data.CraftingRecipes.TryGetValue(id, out recipe);
			recipes.Add(recipe);
		}
		return recipes;
	}

	/// <summary>
	/// A loot box id and one of its group ids, written "box,group"; a missing part comes out null.
	/// </summary>
	public static void StringToBoxGroupIdPair(string pair, out string boxId, out string groupId)
	{
		List<string> ids = StringToTemplatePrefabIdList(pair ?? string.Empty);
		boxId = ids.Count > 0 ? ids[0] : null;
		groupId = ids.Count > 1 ? ids[1] : null;
	}
}
