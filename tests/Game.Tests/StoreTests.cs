using System;
using System.Collections.Generic;
using DORTATIA.Config;
using DORTATIA.Profile;
using UnityEngine;
using Xunit;
using static TestServer;

// The store on the config and profile the app loads from the server stand-in at start.
[Collection("Engine")]
public class StoreTests
{
    internal static void StartUp()
    {
        EngineHost.Scenes["Chrome"] = typeof(ChromeController);
        EngineHost.Scenes["StoreCurrencies"] = typeof(StoreCurrenciesSceneController);
        TestServer.StartApp("store-tests");
        TestServer.LoadChrome();
    }

    static long Gems { get { return ProfileManager.Player.Currencies["gems"].Amount; } }

    // With no billing service the purchase fails; a record the store never signed is
    // consumed without rewards; a purchase a test paid is confirmed by the server and rewarded.
    [Fact]
    public void IapPurchasesAreRewardedOnlyWhenTheStorePaid()
    {
        StartUp();
        var events = IAPStoreEvents.Instance();
        long before = Gems;

        events.onBillingNotSupported("");
        var task = StoreManager.instance.BuyIAPOffer("iap_gems_small");
        Assert.True(Until(() => task.Done));
        Assert.True(task.HasError);
        Assert.Null(task.Rewards);

        events.onBillingSupported("");
        task = StoreManager.instance.BuyIAPOffer("iap_gems_small");
        EngineHost.RunFrame();
        events.onProductPurchase("{\"itemId\":\"com.game.gems_small\",\"extra\":{\"itemType\":\"inapp\",\"originalJson\":\"{}\",\"signature\":\"forged\",\"orderId\":\"x\"}}");
        Assert.True(Until(() => task.Done));
        Assert.False(task.HasError);
        Assert.Null(task.Rewards);
        Assert.Equal(before, Gems);

        task = StoreManager.instance.BuyIAPOffer("iap_gems_small");
        EngineHost.RunFrame();
        events.onProductPurchase(Billing.PlayBilling.Pay("com.game.gems_small"));
        Assert.True(Until(() => task.Done));
        Assert.False(task.HasError);
        Assert.Equal(100, task.Rewards[0].Reward.GetCurrencyAmount("gems"));
        Assert.Equal(before + 100, Gems);
    }

    // Subscriptions are not consumed, and are asked for apart from the one-time items; store
    // callbacks are re-raised as events.
    [Fact]
    public void SubscriptionsStayUnconsumedAndApart()
    {
        StartUp();
        var store = new GameObject("store").AddComponent<StoreAndroid>();
        Assert.True(store.ConsumeItem(new Dictionary<string, string> { { "itemType", "subs" } }));
        Assert.False(store.ConsumeItem(new Dictionary<string, string> { { "itemType", "inapp" }, { "originalJson", "{}" }, { "signature", "s" } }));

        var ids = new List<string> { "com.game.vip", "com.game.gems_small", "com.game.vip" };
        store.RefreshProductDetails(ids);
        Assert.Equal(new List<string> { "com.game.gems_small" }, ids);
        Assert.Equal("a,b", StoreManager.ListToCsv(new List<string> { "a", "b" }));

        // The plugin's counts come as JSON numbers.
        int restored = -1;
        Action<int> onRestored = n => restored = n;
        IAPStoreEvents.OnRestoreTransactionsFinished += onRestored;
        IAPStoreEvents.Instance().onRestoreTransactionsFinished("{\"numTransactions\":3.0}");
        IAPStoreEvents.OnRestoreTransactionsFinished -= onRestored;
        Assert.Equal(3, restored);
    }

    // Active needs time and claims left; claimable also a past NextClaimTime; a due claim
    // estimates the remaining claims from the time left (250000 s at 86400 s a claim: 2 + 1).
    [Fact]
    public void RecurringProductsCountClaimsByTime()
    {
        StartUp();
        var player = ProfileManager.Player;
        var kept = player.RecurringProducts;
        var now = DateTime.UtcNow;
        var pass = new RecurringProduct("gems_pass", DateTimeUTC.FromDateTime(now.AddHours(1)), DateTimeUTC.FromDateTime(now.AddSeconds(250000)), 5, "p1");
        player.RecurringProducts = new Dictionary<string, RecurringProduct> { { "gems_pass", pass } };
        try
        {
            Assert.True(RecurringProductUtil.IsProductActive("gems_pass"));
            Assert.False(RecurringProductUtil.IsProductClaimable("gems_pass"));
            Assert.Equal(5, RecurringProductUtil.GetEstimatedRemainingClaims(pass));

            pass.NextClaimTime = DateTimeUTC.FromDateTime(now.AddSeconds(-1));
            Assert.True(RecurringProductUtil.IsProductClaimable("gems_pass"));
            Assert.Equal(1, RecurringProductUtil.CountClaimableRecurringProducts());
            Assert.Equal(3, RecurringProductUtil.GetEstimatedRemainingClaims(pass));
            Assert.Equal(5, RecurringProductUtil.GetEstimatedNextRecurringIndex(pass));

            pass.RemainingClaims = 0;
            Assert.False(RecurringProductUtil.IsProductActive("gems_pass"));
        }
        finally
        {
            player.RecurringProducts = kept;
        }
    }

    // A store outside events has no end timer; a daily restock comes within a day; a store
    // in an event phase ends with it.
    [Fact]
    public void StoreTimersFollowRestockAndEvents()
    {
        StartUp();
        var daily = ConfigManager.Data.Stores["store_honor"];
        Assert.Equal(DateTime.MaxValue, daily.GetEndTime());
        Assert.False(StoreUtil.IsEndTimerActive(daily));
        double toRestock = (daily.GetNextRestockTime() - DateTime.UtcNow).TotalSeconds;
        Assert.InRange(toRestock, 0, 86400);
        Assert.True(StoreUtil.IsRestockTimerActive(daily));
        Assert.False(StoreUtil.IsRestockTimerActive(ConfigManager.Data.Stores["store_stamina"]));

        var hourly = new Store { StoreId = "hourly", EventIds = new List<string> { "event_hourly" }, EventPhases = EventPhases.PreviewMainRecap };
        Assert.True(StoreUtil.IsEndTimerActive(hourly));
        Assert.InRange((hourly.GetEndTime() - DateTime.UtcNow).TotalMinutes, 0, 60);

        // The restock timer counts to the sooner of a restock (within 30 m) and an item's event
        // end (in 2 h).
        var now = Singleton<ServerTimeManager>.instance.GetUTC();
        ConfigManager.Data.Events["event_2h"] = new Event("event_2h", DateTimeUTC.FromDateTime(now.AddHours(-2)), DateTimeUTC.FromDateTime(now.AddHours(-1)),
            DateTimeUTC.FromDateTime(now.AddHours(2)), DateTimeUTC.FromDateTime(now.AddHours(3)), 0, "");
        ConfigManager.Data.StoreInventories["store_soon"] = new List<StoreInventoryItem> { new StoreInventoryItem { EventIds = new List<string> { "event_2h" }, EventPhases = EventPhases.Main } };
        try
        {
            var timer = new GameObject("timer").AddComponent<StoreRestockTimer>();
            timer.Setup(new Store { StoreId = "store_soon", RestockTimerMinutes = 30, EventIds = new List<string>() }, null, null);
            EngineHost.RunFrame();
            Assert.StartsWith("Restocks in ", timer.GetComponent<TMPro.TextMeshProUGUI>().text);
        }
        finally
        {
            ConfigManager.Data.Events.Remove("event_2h");
            ConfigManager.Data.StoreInventories.Remove("store_soon");
        }
    }

    // A widget's text for a store without currencies counts the player's amount as 0.
    [Fact]
    public void StoreWidgetTextShowsAStoreWithoutCurrencies()
    {
        StartUp();
        var store = ConfigManager.Data.Stores["store_honor"];
        var currencies = store.CurrencyIds;
        store.CurrencyIds = new List<string>();
        try
        {
            var go = new GameObject("widget");
            go.AddComponent<TMPro.TextMeshProUGUI>().text = "{store.display}: {player.currency.amount:N0}";
            var text = go.AddComponent<StoreWidgetText>();
            var widget = go.AddComponent<StoreWidget>();
            widget.storeId = "store_honor";
            text.Setup(null, widget, null);
            Assert.Equal("Honor Store: 0", go.GetComponent<TMPro.TextMeshProUGUI>().text);
        }
        finally
        {
            store.CurrencyIds = currencies;
        }
    }

    // A store view without a table, its items laid out under its scroll content.
    internal static StoreView NewView()
    {
        var view = new GameObject("store view").AddComponent<StoreView>();
        view.GetComponent<UnityEngine.UI.ScrollRect>().content = new GameObject("content").AddComponent<RectTransform>();
        view.itemHolderPrefab = new GameObject("holder").AddComponent<TemplateStoreItemView>();
        return view;
    }

    // The view refreshes itself at the store's next restock; two items with the same store
    // and offer ids make one key, so one object shows for both.
    [Fact]
    public void StoreViewRefreshesAtRestockAndKeysItemsByStoreAndOffer()
    {
        StartUp();
        var timed = new Store { StoreId = "store_timed", RestockTimerMinutes = 2, EventIds = new List<string>(), HideRank = 999 };
        var view = NewView();
        int refreshes = 0;
        view.DidRefresh = v => refreshes++;
        double due = (timed.GetNextRestockTime() - Singleton<ServerTimeManager>.instance.GetUTC()).TotalSeconds;
        view.Setup(timed, new AssetLoader("store-test"), view);
        float start = Time.unscaledTime;
        Assert.True(EngineHost.RunUntil(() => refreshes == 2, 4000));
        Assert.InRange(Time.unscaledTime - start, due - 0.5, due + 0.5);

        var item = ConfigManager.Data.StoreInventories["store_honor"][0];
        ConfigManager.Data.StoreInventories["store_twice"] = new List<StoreInventoryItem> { item, item };
        try
        {
            var twice = new Store { StoreId = "store_twice", EventIds = new List<string>(), HideRank = 999 };
            var view2 = NewView();
            view2.Setup(twice, new AssetLoader("store-test"), null);
            Assert.Equal(1, view2.GetComponent<UnityEngine.UI.ScrollRect>().content.childCount);
        }
        finally
        {
            ConfigManager.Data.StoreInventories.Remove("store_twice");
        }
    }

    // Too little honor for a store item pushes the "NEED MORE Honor" modal, whose card shows
    // the player's honor with the currency's icon.
    [Fact]
    public void TooLittleHonorShowsTheNeedMoreModal()
    {
        StartUp();
        EngineHost.Scenes["GenericPrefabModal"] = typeof(GenericPrefabModalController);
        OffersManager.instance.ShowStoreInventoryItemNotAffordableUI(ConfigManager.Data.StoreInventories["store_honor"][0], Scene.StoreCurrencies);
        GenericPrefabModalController modal = null;
        Assert.True(Until(() => (modal = ModalManager.instance.modalController as GenericPrefabModalController) != null && modal.prefabInstance != null));
        Assert.Equal("NEED MORE Honor", modal.titleText.text);
        var icon = modal.prefabInstance.GetComponentInChildren<CurrencyCard>().GetComponentInChildren<AsyncImage>().GetComponent<UnityEngine.UI.Image>();
        Assert.True(Until(() => icon.sprite != null && icon.sprite.name == "icon_honor"));
        ModalManager.instance.ClearAllModals();
    }
}
