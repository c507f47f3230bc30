using UnityEngine;
using Xunit;
using static TestServer;

[Collection("Engine")]
public class CraftingViewTests
{
    // Craft All sends one forge/craftall for every recipe of its list still craftable and
    // uncrafted (the server crafts them all); with none left a press sends nothing.
    [Fact]
    public void CraftAllCraftsEveryCraftableRecipeAtOnce()
    {
        CraftingRecipeTests.StartUp();
        // Lets the answers to requests still out (an earlier test's) arrive before counting.
        Frames(30);
        var player = ProfileManager.Player;
        long gold = player.Currencies["gold"].Amount, gems = player.Currencies["gems"].Amount;
        var go = new GameObject("craft-all");
        var button = go.AddComponent<DarkenButton>();
        var craftAll = go.AddComponent<CraftingRecipeListCraftButton>();
        craftAll.recipeList = "craft_gems,craft_ember,craft_bonus";
        craftAll.Setup(null, new Ids(), null);

        button.SimulateClick(true);
        Assert.True(TestServer.Until(() => player.CompletedCraftingRecipeIds.Contains("craft_bonus")));
        Assert.True(player.CompletedCraftingRecipeIds.Contains("craft_gems"));
        Assert.False(player.CompletedCraftingRecipeIds.Contains("craft_ember"));
        Assert.Equal(gold - 1000, player.Currencies["gold"].Amount);
        Assert.Equal(gems + 55, player.Currencies["gems"].Amount);

        var log = new LogRecord();
        button.SimulateClick(true);
        Frames(30);
        log.Dispose();
        Assert.Empty(log.FindAll(message => message.Contains("forge/craftall")));
    }
}
