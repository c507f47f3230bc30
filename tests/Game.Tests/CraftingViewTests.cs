using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using DORTATIA.Config;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class CraftingViewTests
{
    // J70: the cell's texts take the quest's display and reward; while its event runs, the cell
    // rebuilds once the event's main phase ends.
    [Fact]
    public void CellTextsRefreshAtTheEventBoundary()
    {
        CraftingRecipeTests.StartUp();
        var now = DateTime.UtcNow;
        ConfigManager.Data.Events["event_crypt"] = new Event("event_crypt", DateTimeUTC.FromDateTime(now.AddMinutes(-2)),
            DateTimeUTC.FromDateTime(now.AddMinutes(-1)), DateTimeUTC.FromDateTime(now.AddSeconds(1)), DateTimeUTC.FromDateTime(now.AddMinutes(1)), 0, "");
        var dungeon = new DungeonQuest { DungeonQuestId = "crypt", Display = "Crypt", RewardDisplay = "Gold",
            EventIds = new List<string> { "event_crypt" }, EventPhases = EventPhases.MainRecap };

        var cell = new GameObject("cell").AddComponent<DungeonQuestCell>();
        var textObject = new GameObject("text");
        textObject.SetActive(false);
        textObject.transform.SetParent(cell.transform, false);
        var text = textObject.AddComponent<TMPro.TextMeshProUGUI>();
        text.text = "{display} ({reward})";
        textObject.AddComponent<DungeonQuestText>();
        textObject.SetActive(true);

        cell.Setup(dungeon, null);
        Assert.Equal("Crypt (Gold)", text.text);

        dungeon.Display = "Crypt II";
        EngineHost.RunFrame();
        Assert.Equal("Crypt (Gold)", text.text);
        var clock = Stopwatch.StartNew();
        Assert.True(EngineHost.RunUntil(() => { Thread.Sleep(1); return text.text == "Crypt II (Gold)" || clock.Elapsed.TotalSeconds > 10; }, int.MaxValue));
        Assert.Equal("Crypt II (Gold)", text.text);
        ConfigManager.Data.Events.Remove("event_crypt");
    }

    class Ids : TemplateSource
    {
        public string GetReplacement(string symbol, bool isString = false) { return symbol; }
    }

    // J69: Craft All sends one forge/craftall for every recipe of its list still craftable and
    // uncrafted (the server crafts them all); with none left a press sends nothing.
    [Fact]
    public void CraftAllCraftsEveryCraftableRecipeAtOnce()
    {
        CraftingRecipeTests.StartUp();
        var player = ProfileManager.Player;
        long gold = player.Currencies["gold"].Amount, gems = player.Currencies["gems"].Amount;
        var go = new GameObject("craft-all");
        var button = go.AddComponent<DarkenButton>();
        var craftAll = go.AddComponent<CraftingRecipeListCraftButton>();
        craftAll.recipeList = "craft_gems,craft_ember,craft_bonus";
        craftAll.Setup(null, new Ids(), null);

        button.SimulateClick(true);
        Assert.True(CraftingRecipeTests.Until(() => player.CompletedCraftingRecipeIds.Contains("craft_bonus")));
        Assert.True(player.CompletedCraftingRecipeIds.Contains("craft_gems"));
        Assert.False(player.CompletedCraftingRecipeIds.Contains("craft_ember"));
        Assert.Equal(gold - 1000, player.Currencies["gold"].Amount);
        Assert.Equal(gems + 55, player.Currencies["gems"].Amount);

        button.SimulateClick(true);
        for (int i = 0; i < 30; i++) { EngineHost.RunFrame(); Thread.Sleep(1); }
        Assert.Equal(gems + 55, player.Currencies["gems"].Amount);
    }
}
