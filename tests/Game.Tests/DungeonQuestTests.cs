using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using DORTATIA.Config;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class DungeonQuestTests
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
}
