using System.Collections.Generic;
using System.Linq;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestServer;

// Gacha, crates and loot boxes.
[Collection("Engine")]
public class GachaTests
{
    // The results screen buys through store/purchase; with its first card up, Skip All shows
    // every reward in the summary, 4 to a row (7 make 2 rows), heroes by rarity, power, then name;
    // buying again is logged as a respin, the first purchase is not, and the respin's summary shows.
    [Fact]
    public void ResultsScreenBuysRevealsAndSummarizes()
    {
        CraftingRecipeTests.StartUp();
        // A start-up over a reset engine signs in again: the purchase needs the new session.
        Assert.True(TestServer.Until(() => ThriftServer.instance.IsAuthenticated && ProfileManager.Player != null && ChromeManager.instance.chrome != null));
        EngineHost.Scenes["GachaResults"] = typeof(GachaResultsModernSceneController);
        using (var log = new LogRecord())
        {
            long gold = ProfileManager.Player.Currencies["gold"].Amount;
            var buy = OffersManager.instance.BuyOffer(new PurchasableOffer(PurchasableOfferType.Gacha, "gacha-heroes"));
            ConfigManager.Data.GachaOffers["gacha-heroes"].PushRevealSceneForGachaOffer("gacha-heroes", "test", buy);
            GachaResultsModernSceneController screen = null;
            Assert.True(TestServer.Until(() => (screen = DORTATIA.SceneManager.instance.sceneController as GachaResultsModernSceneController) != null && screen.responseReady));
            Assert.Equal(gold - 10, ProfileManager.Player.Currencies["gold"].Amount);
            var rewards = buy.Pack.Rewards;
            Assert.Equal(7, rewards.Count);
            Assert.All(rewards, reward => Assert.True(ProfileManager.Player.Heroes.ContainsKey(reward.ItemId)));

            // The small summary rows hold 4 cards each; the scene's own rows have no slots here.
            screen.mediumCardsRow.cards = new TemplateAssetGenericCard[0];
            var row = screen.smallCardsRow;
            row.GetComponent<LayoutElement>().preferredWidth = 1000;
            row.GetComponent<LayoutElement>().preferredHeight = 100;
            row.cards = Enumerable.Range(0, 4).Select(i => {
                var slot = new GameObject("slot" + i, typeof(RectTransform));
                slot.transform.SetParent(row.transform, false);
                slot.AddComponent<Image>();
                slot.AddComponent<HeroCard>().heroImage = slot.GetComponent<Image>();
                return slot.AddComponent<TemplateAssetGenericCardSmall>();
            }).ToArray();

            // The scene's state machine starts the reveal once the response is in; the first card rises.
            List<string> RevealAndSkipAll()
            {
                screen.RevealRewards();
                screen.skipAllButton.SimulateClick(true);
                var table = screen.tableRect;
                var rows = new List<GachaResultsModernRewardRowSmall>();
                Assert.True(TestServer.Until(() => (rows = table.VisibleIndexPaths().Select(table.ItemAt).Select(row => row.GetComponent<GachaResultsModernRewardRowSmall>()).ToList()).Count == 2
                    && rows.All(r => r.cards.All(c => !c.gameObject.activeSelf || c.GetComponent<HeroCard>().LastConfiguredHero != null))));
                Assert.Equal(new[] { 4, 3 }, rows.Select(r => r.cards.Count(c => c.gameObject.activeSelf)));
                return rows.SelectMany(r => r.cards.Where(c => c.gameObject.activeSelf)).Select(c => c.genericCardId).ToList();
            }
            var keys = RevealAndSkipAll();
            // With the summary up, the scene takes input again.
            Assert.True(TestServer.Until(() => NWEventSystem.instance.eventSystem.enabled, 5));
            var heroes = rewards.Select(reward => ProfileManager.Player.Heroes[reward.ItemId])
                .OrderByDescending(hero => hero.ConfigHero.RarityId).ThenByDescending(hero => hero.Power).ThenBy(hero => (string)hero.ConfigHero.Display, System.StringComparer.Ordinal);
            Assert.Equal(heroes.Select(hero => TemplateAssetGenericCard.KeyForLoot(LootItemType.Hero, hero.ConfigHeroId, 1, 0, false)), keys);

            // The respin's group has a negative DisplayOrder: its section shows with no header.
            var group = ConfigManager.Data.LootBoxGroups["group_heroes"];
            group.DisplayOrder = -1;
            screen.buyButton.SimulateClick(true);
            Assert.True(TestServer.Until(() => log.Count(m => m.Contains("Id: gacha-heroes")) == 2));
            var reasons = log.Where(m => m.Contains("Id: gacha-heroes")).Select(m => m.Contains("Reason: Respin") ? "Respin" : "Purchase");
            Assert.Equal(new[] { "Purchase", "Respin" }, reasons);
            Assert.Equal(gold - 20, ProfileManager.Player.Currencies["gold"].Amount);
            // The respin's rewards are prepared and the old summary hidden (the pack opens for a
            // second), then its summary shows them.
            Assert.True(TestServer.Until(() => log.Count(m => m.StartsWith("call EarlySetupCard: 0/")) == 2));
            Frames(30);
            RevealAndSkipAll();
            group.DisplayOrder = 1;
        }
    }

    // A loot box offer can be bought again only while the player's open box holds its draws
    // (Total less Used over the groups): 7 left for gacha-test's 7 enables its buy button, 6 don't.
    [Fact]
    public void LootBoxOfferNeedsItsDrawsLeftInTheBox()
    {
        CraftingRecipeTests.StartUp();
        var info = ProfileManager.Player.LootBoxes["box_1"];
        var (status, groups) = (info.Status, info.Groups);
        var button = new GameObject("buy").AddComponent<DarkenButton>();
        var buy = button.gameObject.AddComponent<OfferBuyButton>();
        try
        {
            info.Status = LootBoxStatus.Active;
            info.Groups = new Dictionary<string, LootBoxProgress> { ["group_rare"] = new LootBoxProgress(3, 4), ["group_common"] = new LootBoxProgress(6, 12) };
            buy.SetupGacha(ConfigManager.Data.GachaOffers["gacha-test"], ProfileManager.Player, null, null, null);
            Assert.False(button.Disabled);
            info.Groups["group_common"].Used = 7;
            buy.SetupGacha(ConfigManager.Data.GachaOffers["gacha-test"], ProfileManager.Player, null, null, null);
            Assert.True(button.Disabled);
        }
        finally
        {
            (info.Status, info.Groups) = (status, groups);
        }
    }

    // The skip button checks the box again at press time: an unavailable skip sends nothing;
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
        Frames(30);
        Assert.Equal(LootBoxStatus.Active, ProfileManager.Player.LootBoxes["box_1"].Status);

        info.SkipAvailable = true;
        button.SimulateClick(true);
        Assert.True(TestServer.Until(() => ProfileManager.Player.LootBoxes["box_1"].Status == LootBoxStatus.Completed));
        Assert.False(ProfileManager.Player.LootBoxes["box_1"].SkipAvailable);
    }

    // A group figure shows against a template number (3 of 4 rare draws left is 75%); a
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

    // A crate card shows its count from 2 up and its rarity's stars, dimmed under a scrim;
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
