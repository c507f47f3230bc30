using DORTATIA;
using DORTATIA.Config;
using UnityEngine;
using Xunit;

// Offers bought through OffersManager, on the app StoreTests starts.
[Collection("Engine")]
public class StoreOffersTests
{
    // J61: a card offer paid in a currency posts store/purchase: its cost is taken, its product given.
    [Fact]
    public void BuyingACardOfferTakesItsCost()
    {
        StoreTests.StartUp();
        long gems = ProfileManager.Player.Currencies["gems"].Amount;
        long energy = ProfileManager.Player.Currencies["pvp_energy"].Amount;
        var result = OffersManager.instance.BuyOffer(new PurchasableOffer(PurchasableOfferType.Card, "pvp_energy_offer"));
        Assert.True(StoreTests.Until(() => result.Done));
        Assert.Null(result.Error);
        Assert.Equal(gems - 20, ProfileManager.Player.Currencies["gems"].Amount);
        Assert.Equal(energy + 5, ProfileManager.Player.Currencies["pvp_energy"].Amount);
    }

    // J61: an unaffordable offer in a currency other than gems or stamina tells its cost against the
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
}
