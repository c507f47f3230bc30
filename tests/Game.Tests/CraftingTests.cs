using System;
using System.Collections.Generic;
using DORTATIA.Config;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Crafting, dungeon quests and the map pieces.
[Collection("Engine")]
public class CraftingTests
{
    static void RunSeconds(float seconds)
    {
        // Runs 30 frames per simulated second, so 2.1 s is 63 frames. The durations hold only if
        // each host frame advances time by 1/30 s.
        for (int i = 0; i < seconds * 30; i++) EngineHost.RunFrame();
    }

    // A glow fading out ends hidden at alpha 0; a second turn-off during the fade does not
    // stop it; turning the glow on again restores its alpha.
    [Fact]
    public void QuestMapDotGlowFadesAndComesBackWhole()
    {
        EngineHost.Reset();
        EngineHost.Scenes["QuestMapDotTest"] = typeof(QuestMapMissionPathDot);
        UnityEngine.SceneManagement.SceneManager.LoadScene("QuestMapDotTest");
        EngineHost.RunFrame();
        var dot = UnityEngine.Object.FindObjectOfType<QuestMapMissionPathDot>();
        var glow = dot.transform.Find("glow").GetComponent<Image>();

        dot.TurnOnGlow();
        dot.TurnOffGlow(true);
        // One frame lets the fade start, so the second turn-off comes during the fade.
        EngineHost.RunFrame();
        Assert.True(dot.animating);
        dot.TurnOffGlow(true);
        Assert.True(dot.animating);
        // 2.1 s covers the whole fade with room to spare.
        RunSeconds(2.1f);
        Assert.False(dot.animating);
        Assert.False(glow.gameObject.activeSelf);
        Assert.Equal(0f, glow.color.a, 3);

        dot.TurnOnGlow();
        Assert.True(glow.gameObject.activeSelf);
        // Turning the glow on restores alpha 1 even though the fade left it at 0.
        Assert.Equal(1f, glow.color.a);
    }

    // Every 10 s the banner fades its shown image out over 3 s and shows the other one.
    [Fact]
    public void MainMenuBannerCrossFadesItsTwoImages()
    {
        EngineHost.Reset();
        var banner = new GameObject("banner", typeof(RectTransform));
        var first = new GameObject("first", typeof(RectTransform)).AddComponent<Image>();
        var second = new GameObject("second", typeof(RectTransform)).AddComponent<Image>();
        first.transform.SetParent(banner.transform, false);
        second.transform.SetParent(banner.transform, false);
        second.gameObject.SetActive(false);
        banner.AddComponent<MainMenuEventBanner>();

        // 11 s passes the 10 s mark. The incoming image goes to sibling index 0, so it is drawn
        // behind the one fading out.
        RunSeconds(11f);
        Assert.True(second.gameObject.activeSelf);
        Assert.Equal(0, second.transform.GetSiblingIndex());
        // At 13.5 s the 3 s fade that began at 10 s is over.
        RunSeconds(2.5f);
        Assert.False(first.gameObject.activeSelf);
        Assert.Equal(1f, second.color.a);
        Assert.Equal(0f, first.color.a, 3);
    }

    // The map background tiles its height with its pieces in turn, and gives them back on stop.
    [Fact]
    public void ActivityMapTilesCoverTheMapAndGoBack()
    {
        EngineHost.Reset();
        var map = new GameObject("map", typeof(RectTransform));
        ((RectTransform)map.transform).sizeDelta = new Vector2(100, 350);
        var piece = new GameObject("piece", typeof(RectTransform));
        ((RectTransform)piece.transform).sizeDelta = new Vector2(100, 100);
        var background = map.AddComponent<ActivityMapBackground>();
        background.pieces = new[] { (RectTransform)piece.transform };

        background.StartUpdatingTiles();
        EngineHost.RunFrame();
        Assert.Equal(4, CountActiveTiles(map));
        background.StopUpdatingTiles();
        // Tiles go back to the pool at once, with no frame needed.
        Assert.Equal(0, CountActiveTiles(map));
    }

    static int CountActiveTiles(GameObject map)
    {
        int count = 0;
        foreach (Transform child in map.transform)
            if (child.GetComponent<PoolableObject>() is PoolableObject tile && !tile.isPooled) count++;
        return count;
    }

    // The cell's texts take the quest's display and reward; while its event runs, the cell
    // rebuilds once the event's main phase ends.
    [Fact]
    public void CellTextsRefreshAtTheEventBoundary()
    {
        CraftingRecipeTests.StartUp();
        var now = DateTime.UtcNow;
        // Of the event's times, the only one near ahead is one second from now, well inside the 10
        // s wait below.
        ConfigManager.Data.Events["event_crypt"] = new Event("event_crypt", DateTimeUTC.FromDateTime(now.AddMinutes(-2)),
            DateTimeUTC.FromDateTime(now.AddMinutes(-1)), DateTimeUTC.FromDateTime(now.AddSeconds(1)), DateTimeUTC.FromDateTime(now.AddMinutes(1)), 0, "");
        var dungeon = new DungeonQuest { DungeonQuestId = "crypt", Display = "Crypt", RewardDisplay = "Gold",
            EventIds = new List<string> { "event_crypt" }, EventPhases = EventPhases.MainRecap };

        var cell = new GameObject("cell").AddComponent<DungeonQuestCell>();
        var textObject = new GameObject("text");
        // The object stays inactive until it sits under the cell and holds its template, so
        // DungeonQuestText is enabled with both in place.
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
        // A rename alone does not rebuild the cell; the text changes only at the event boundary.
        Assert.Equal("Crypt (Gold)", text.text);
        TestServer.Until(() => text.text == "Crypt II (Gold)", 10);
        Assert.Equal("Crypt II (Gold)", text.text);
        // The event is added to the config that all tests share, so it is taken out again.
        ConfigManager.Data.Events.Remove("event_crypt");
    }
}
