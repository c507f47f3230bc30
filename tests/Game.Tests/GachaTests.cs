using System.Threading;
using DORTATIA.Config;
using DORTATIA.Profile;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Gacha, crates and loot boxes.
[Collection("Engine")]
public class GachaTests
{
    class Ids : TemplateSource
    {
        public string GetReplacement(string symbol, bool isString = false) { return symbol; }
    }

    // J59: the skip button checks the box again at press time: an unavailable skip sends nothing;
    // an available one posts store/skiplootbox and the box comes back completed.
    [Fact]
    public void SkipButtonSkipsOnlyAnAvailableBox()
    {
        CraftingRecipeTests.StartUp();
        var info = ProfileManager.Player.LootBoxes["box_1"];
        var go = new GameObject("skip");
        var button = go.AddComponent<DarkenButton>();
        var skip = go.AddComponent<BoxSkipButton>();
        skip.boxId = "box_1";
        skip.Setup(null, new Ids(), null);

        info.SkipAvailable = false;
        button.SimulateClick(true);
        for (int i = 0; i < 30; i++) { EngineHost.RunFrame(); Thread.Sleep(1); }
        Assert.Equal(LootBoxStatus.Active, ProfileManager.Player.LootBoxes["box_1"].Status);

        info.SkipAvailable = true;
        button.SimulateClick(true);
        Assert.True(CraftingRecipeTests.Until(() => ProfileManager.Player.LootBoxes["box_1"].Status == LootBoxStatus.Completed));
        Assert.False(ProfileManager.Player.LootBoxes["box_1"].SkipAvailable);
    }

    // J59: a group figure shows against a template number (3 of 4 rare draws left is 75%); a
    // missing group id hides it; a status element with invert shows for every other status.
    [Fact]
    public void BoxElementsShowByGroupFiguresAndStatus()
    {
        CraftingRecipeTests.StartUp();
        var group = new GameObject("group").AddComponent<BoxGroupVisibility>();
        group.boxGroupIdPair = "box_1,group_rare";
        group.leftValue = BoxGroupVisibility.ValueSource.RemainingPercent;
        group.rightValue = "75";
        group.Setup(null, new Ids(), null);
        Assert.True(group.gameObject.activeSelf);
        group.boxGroupIdPair = "box_1";
        group.Setup(null, new Ids(), null);
        Assert.False(group.gameObject.activeSelf);

        var status = new GameObject("status").AddComponent<BoxStatusVisible>();
        status.boxId = "box_1";
        status.status = LootBoxStatus.Locked;
        status.invert = true;
        status.Setup(null, new Ids(), null);
        Assert.True(status.gameObject.activeSelf);
    }

    // J60: a crate card shows its count from 2 up and its rarity's stars, dimmed under a scrim;
    // pooling it resets the button it made.
    [Fact]
    public void CrateCardShowsCountAndRarityAndResetsForPool()
    {
        EngineHost.Reset();
        var card = new GameObject("card", typeof(RectTransform)).AddComponent<CrateCard>();
        var count = new GameObject("count", typeof(RectTransform));
        count.transform.SetParent(card.transform, false);
        count.AddComponent<Image>();
        count.AddComponent<CrateCardCount>();
        var stars = new GameObject("stars", typeof(RectTransform));
        stars.transform.SetParent(card.transform, false);
        for (int i = 0; i < 3; i++)
            new GameObject("star" + i, typeof(RectTransform)).AddComponent<Image>().transform.SetParent(stars.transform, false);
        stars.AddComponent<CrateCardRarity>();
        var crate = new Crate { CrateID = "crate_1", Display = "Crate", RarityId = 2 };

        card.Setup(crate, null, 3, true);
        Assert.True(count.activeSelf);
        Assert.Equal(Color.gray, count.GetComponent<Image>().color);
        Assert.True(stars.transform.GetChild(1).gameObject.activeSelf);
        Assert.False(stars.transform.GetChild(2).gameObject.activeSelf);
        card.Setup(crate, null, 1, false);
        Assert.False(count.activeSelf);

        bool pressed = false;
        card.Button.Setup(_ => pressed = true);
        card.ResetForPool();
        card.Button.SimulateClick(true);
        Assert.False(pressed);
    }
}
