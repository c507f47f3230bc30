using DORTATIA;
using UnityEngine;
using Xunit;

// The crafting rules on the config and profile the app loads from the server stand-in at start.
[Collection("Engine")]
public class CraftingRecipeTests
{
    internal static void StartUp()
    {
        // The screens' spinners and modals need the chrome scene.
        EngineHost.Scenes["Chrome"] = typeof(ChromeController);
        if (ConfigManager.Data != null && ProfileManager.Player != null && ThriftServer.instance.activeSession != null && ChromeManager.instance.chrome != null) return;
        EngineHost.Reset();
        TestServer.StartApp("crafting-tests");
    }

    // An ingredient and its alternatives count together (5 gold and 3 guild points make 8
    // toward gold); a hero slot picks an owned hero; results are cached until the profile changes.
    [Fact]
    public void SatisfactionCountsAlternativesTogether()
    {
        StartUp();
        var player = ProfileManager.Player;
        long gold = player.Currencies["gold"].Amount;
        player.Currencies["gold"].Amount = 5;
        player.Currencies["guild_points"] = new DORTATIA.Profile.Currency { ConfigCurrencyId = "guild_points", Amount = 3 };
        ProfileManager.instance.craftingCache.UpdateWithProfileFlags(1);
        try
        {
            var gems = ConfigManager.Data.CraftingRecipes["craft_gems"].GetSatisfaction();
            Assert.Equal(8, gems.balances[0]);
            Assert.False(gems.ingredients[0]);
            Assert.True(gems.available);
            Assert.False(gems.craftable);
            Assert.Same(gems, ConfigManager.Data.CraftingRecipes["craft_gems"].GetSatisfaction());

            var ember = ConfigManager.Data.CraftingRecipes["craft_ember"].GetSatisfaction();
            Assert.Equal(new[] { false, true }, ember.ingredients);
            Assert.Equal("h3", ember.profileIds[1]);
        }
        finally
        {
            player.Currencies["gold"].Amount = gold;
            player.Currencies.Remove("guild_points");
            ProfileManager.instance.craftingCache.UpdateWithProfileFlags(1);
        }
    }

    // A currency slot the player holds none of, nor any alternative, counts 0 and is unmet.
    [Fact]
    public void CurrencyNotHeldCountsZero()
    {
        StartUp();
        var currencies = ProfileManager.Player.Currencies;
        var gems = currencies["gems"];
        currencies.Remove("gems");
        ProfileManager.instance.craftingCache.UpdateWithProfileFlags(1);
        try
        {
            var ember = ConfigManager.Data.CraftingRecipes["craft_ember"].GetSatisfaction();
            Assert.Equal(0, ember.balances[0]);
            Assert.False(ember.ingredients[0]);
        }
        finally
        {
            currencies["gems"] = gems;
            ProfileManager.instance.craftingCache.UpdateWithProfileFlags(1);
        }
    }

    // A recipe without ingredients is craftable while it is available and not yet crafted.
    [Fact]
    public void EmptyRecipeIsCraftableUntilCrafted()
    {
        StartUp();
        var recipe = ConfigManager.Data.CraftingRecipes["craft_free"];
        var completed = ProfileManager.Player.CompletedCraftingRecipeIds;
        Assert.True(recipe.GetSatisfaction().craftable);

        completed.Add("craft_free");
        ProfileManager.instance.craftingCache.UpdateWithProfileFlags(32);
        var satisfaction = recipe.GetSatisfaction();
        completed.Remove("craft_free");
        ProfileManager.instance.craftingCache.UpdateWithProfileFlags(32);
        Assert.True(satisfaction.crafted);
        Assert.False(satisfaction.craftable);
    }
}
