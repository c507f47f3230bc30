using System.Collections.Generic;
using System.Linq;
using DORTATIA.Config;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// Offers bought through OffersManager, on the app StoreTests starts.
[Collection("Engine")]
public class StoreOffersTests
{
    // A card offer paid in a currency posts store/purchase: its cost is taken, its product given.
    [Fact]
    public void BuyingACardOfferTakesItsCost()
    {
        StoreTests.StartUp();
        long gems = ProfileManager.Player.Currencies["gems"].Amount;
        long energy = ProfileManager.Player.Currencies["pvp_energy"].Amount;
        var result = OffersManager.instance.BuyOffer(new PurchasableOffer(PurchasableOfferType.Card, "pvp_energy_offer"));
        Assert.True(TestServer.Until(() => result.Done));
        Assert.Null(result.Error);
        Assert.Equal(gems - 20, ProfileManager.Player.Currencies["gems"].Amount);
        Assert.Equal(energy + 5, ProfileManager.Player.Currencies["pvp_energy"].Amount);
    }

    // An unaffordable offer in a currency other than gems or stamina tells its cost against the
    // balance; a store's own message counts what is still needed (300 against 120: 180).
    [Fact]
    public void UnaffordableOffersTellTheCostAndWhatIsMissing()
    {
        StoreTests.StartUp();
        Assert.True(OffersManager.ShowNotAffordableUI(OfferType.Card, "honor_chest"));
        var popup = (AlertViewPopupModel)PopupManager.instance.currentPopup;
        Assert.Equal("Offer costs 500, your current balance is 120.", popup.body);
        PopupManager.instance.PopPopup();

        var prefab = new GameObject("unaffordable");
        var description = new GameObject("Description").AddComponent<TMPro.TextMeshProUGUI>();
        description.transform.SetParent(prefab.transform);
        prefab.AddComponent<CurrencyCard>();
        prefab.AddComponent<DarkenButton>();
        OffersManager.instance.ConfigureUnaffordablePrefabInstance(prefab, ConfigManager.Data.StoreInventories["store_honor"][0]);
        Assert.Equal("Collect 180 more for 300.", description.text);
    }

    static T Part<T>(Transform parent) where T : Component
    {
        var part = new GameObject(typeof(T).Name).AddComponent<T>();
        part.transform.SetParent(parent, false);
        return part;
    }

    // The store, pushed as StoreWidget pushes it, lists the config's offers in their
    // prefab (the items' asset): name, cost and stock; a tap on an offer's card buys it.
    [Fact]
    public void TheStoreSceneListsTheConfigOffersAndATapBuysOne()
    {
        StoreTests.StartUp();
        Singleton<DORTATIA.SceneManager>.instance.PushScene(new StoreCurrenciesSceneModel("store_stamina"), false);
        TextMeshProUGUI[] texts = null;
        Assert.True(TestServer.Until(() => Object.FindObjectOfType<StoreCurrenciesSceneController>() is StoreCurrenciesSceneController scene &&
            (texts = scene.storeView.GetComponentsInChildren<TextMeshProUGUI>()).Length == 6));
        var shown = texts.Select(t => t.text).ToArray();
        Assert.Equal(new[] { "Arena Energy", "20" }, shown.Take(2));
        Assert.Equal(new[] { "Raid Energy", "20" }, shown.Skip(3).Take(2));
        Assert.EndsWith(" left", shown[2]);

        long gems = Amount("gems"), energy = Amount("rb_energy");
        ExecuteEvents.ExecuteHierarchy(texts[3].gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
        Assert.True(TestServer.Until(() => Amount("gems") == gems - 20));
        Assert.Equal(energy + 5, Amount("rb_energy"));
    }

    static long Amount(string currencyId) { return ProfileManager.Player.Currencies[currencyId].Amount; }

    static DarkenButton BuyButton(StoreView view, string storeId, string offerId)
    {
        var item = ConfigManager.Data.StoreInventories[storeId].Find(i => i.OfferId == offerId);
        var button = new GameObject("buy").AddComponent<StoreOfferButton>();
        button.SetupStoreView(view);
        button.SetupCardOffer(null, item.Card, item, ProfileManager.Player, button, null);
        return button.GetComponent<DarkenButton>();
    }

    // A card offer's buy button: sold out in a store restocked by hand opens the restock
    // question; sold out elsewhere does nothing; in stock but unaffordable asks for more of the
    // currency; affordable buys.
    [Fact]
    public void CardBuyButtonTakesItsFourBranches()
    {
        StoreTests.StartUp();
        var player = ProfileManager.Player;
        var kept = player.CardOffersPurchased;
        var honorStore = ConfigManager.Data.Stores["store_honor"];
        var view = StoreTests.NewView();
        view.Setup(honorStore, new AssetLoader("store-test"), view);
        player.CardOffersPurchased = new Dictionary<string, int>(kept ?? new Dictionary<string, int>()) { ["honor_elixir"] = 1, ["pvp_energy_offer"] = 5 };
        honorStore.CanBeRestockedManually = true;
        try
        {
            BuyButton(view, "store_honor", "honor_elixir").SimulateClick(true);
            Assert.Equal("RESTOCK", ((AlertViewPopupModel)PopupManager.instance.currentPopup).title);
            PopupManager.instance.PopPopup();

            BuyButton(view, "store_stamina", "pvp_energy_offer").SimulateClick(true);
            EngineHost.RunFrame();
            Assert.Null(PopupManager.instance.currentPopup);
            Assert.Equal(0, ModalManager.instance.modalStackCount);
        }
        finally
        {
            honorStore.CanBeRestockedManually = false;
            player.CardOffersPurchased = kept;
        }

        BuyButton(view, "store_honor", "honor_pouch").SimulateClick(true);
        Assert.True(TestServer.Until(() => ModalManager.instance.PeekScene()?.model is GenericPrefabModel need && need.title == "NEED MORE Honor"));
        ModalManager.instance.ClearAllModals();

        long gems = player.Currencies["gems"].Amount;
        BuyButton(view, "store_stamina", "rb_energy_offer").SimulateClick(true);
        Assert.True(TestServer.Until(() => ProfileManager.Player.Currencies["gems"].Amount == gems - 20));
    }

    // An IAP offer's price shows once the app store has sent it (asked again after 0.25 s);
    // visibility follows the card's stock kind.
    [Fact]
    public void PriceAndVisibilityElementsFollowTheOffer()
    {
        StoreTests.StartUp();
        var price = Part<StoreOfferPriceText>(new GameObject("offer").transform);
        price.SetupGemPassOffer(null, ConfigManager.Data.GemPassOffers["gems_pass_offer"], null, ProfileManager.Player, price, null);
        var text = price.GetComponent<UnityEngine.UI.Text>();
        Assert.Equal("", text.text);
        IAPStoreEvents.Instance().onProductDetailsRefreshed("[{\"productId\":\"com.game.gems_pass\",\"price\":\"$4.99\"}]");
        Assert.True(EngineHost.RunUntil(() => text.text == "$4.99", 30));

        // A subscription's text set up again before the first offer's price came shows only the
        // second offer's price, also after the first lookup's next try (at 1.25 s).
        ConfigManager.Data.SubscriptionOffers["gems_sub"] = new SubscriptionOffer { OfferId = "gems_sub", IapProductId = "iap_gems_small" };
        var sub = Part<IAPSubscriptionOfferPriceText>(new GameObject("offer").transform);
        sub.subscriptionOfferId = "gems_sub";
        sub.Setup(null, new TestServer.Ids(), null);
        TestServer.Frames(10);
        sub.subscriptionOfferId = "vip_offer";
        sub.Setup(null, new TestServer.Ids(), null);
        IAPStoreEvents.Instance().onProductDetailsRefreshed("[{\"productId\":\"com.game.gems_small\",\"price\":\"$0.99\"},{\"productId\":\"com.game.vip\",\"price\":\"$9.99\"}]");
        TestServer.Frames(60);
        ConfigManager.Data.SubscriptionOffers.Remove("gems_sub");
        Assert.Equal("$9.99", sub.GetComponent<UnityEngine.UI.Text>().text);

        var unlimited = Part<StoreOfferVisibility>(new GameObject("offer").transform);
        unlimited.showCondition = StoreOfferVisibility.StoreOfferShowCodition.CardUnlimited;
        foreach (var (offerId, shown) in new[] { ("honor_pouch", true), ("pvp_energy_offer", false) })
        {
            unlimited.SetupCardOffer(null, ConfigManager.Data.CardOffers[offerId], null, ProfileManager.Player, unlimited, null);
            Assert.Equal(shown, unlimited.gameObject.activeSelf);
        }
    }
}
