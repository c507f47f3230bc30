using System.Collections.Generic;
using DORTATIA.Config;

/// <summary>
/// Remembers how far the player's holdings satisfy each crafting recipe, until the profile parts
/// that recipes read change.
/// </summary>
public class CraftingCache
{
    private Dictionary<string, CraftingRecipe.Satisfaction> satisfactions = new Dictionary<string, CraftingRecipe.Satisfaction>();

    public CraftingRecipe.Satisfaction GetSatisfactionForRecipe(string craftingRecipeId)
    {
        CraftingRecipe.Satisfaction satisfaction;
        satisfactions.TryGetValue(craftingRecipeId, out satisfaction);
        return satisfaction;
    }

    public void SetSatisfactionForRecipe(string craftingRecipeId, CraftingRecipe.Satisfaction satisfaction)
    {
        satisfactions[craftingRecipeId] = satisfaction;
    }

    /// <summary>
    /// Flags (ProfileManager.ApplyUpdate): 1 currencies, 2 catalysts, 4 heroes, 8 relics, 16
    /// scrolls, 32 completed recipes. Any of them can change a recipe's satisfaction, so any flag
    /// drops every remembered result; 0 keeps them.
    /// </summary>
    public void UpdateWithProfileFlags(int flags)
    {
        if (flags != 0)
        {
            satisfactions.Clear();
        }
    }
}
