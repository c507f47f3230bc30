using System.Collections.Generic;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>The model for the gacha results scene.</summary>
public class GachaResultsSceneModel : SceneModel
{
    /// <summary> The layout of chrome that is available when this scene loads. </summary>
    private ChromeLayout _layout;

    /// <summary>Constructor.</summary>
    public GachaResultsSceneModel(string gachaOfferId, string originScreenDetails, OffersBuyResult buyResult = null)
    {
        this.gachaOfferId = gachaOfferId;
        // Starts empty; indices are added only through RevealId.
        revealed = new HashSet<int>();
        offersBuyResult = buyResult;
        analyticsOriginScreenDetails = originScreenDetails;
        // The offer and loot box info are looked up at construction, so CanAffordAgain and
        // RequestAgain can use them before any purchase result exists.
        gachaOffer = ConfigManager.Data.GachaOffers[this.gachaOfferId];

        if (gachaOffer.IsLootBox())
        {
            // load loot box profile info
            lootBoxInfo = ProfileManager.Player.LootBoxes[gachaOffer.LootBoxId];
        }
    }

    #region implementing SceneModel

    /// <summary> The type of scene this model drives. </summary>
    public override Scene scene { get { return Scene.GachaResults; } }

    /// <summary> The layout of background that should be shown on loading this model. </summary>
    public override BackgroundLayout BackgroundLayout { get { return default(BackgroundLayout); } }

    /// <summary> The layout of navigation bar that should be shown on loading this model. </summary>
    public override NavigationBarLayout NavigationBarLayout { get { return global::NavigationBarLayout.TitleOnly; } }

    /// <summary> Title for screen in navigation bar. </summary>
    public override string NavigationBarContext { get { return "GACHA_RESULTS"; } }

    /// <summary> The layout of chrome that should be shown on loading this model. </summary>
    public override ChromeLayout ChromeLayout { get { return _layout; } }

    #endregion

    /// <summary>String describing where this view was opened from for analytics purposes.</summary>
    public string analyticsOriginScreenDetails { get; private set; }

    /// <summary> The id of the gacha pack to open. </summary>
    public string gachaOfferId { get; private set; }

    /// <summary> Which items in the result list have been revealed. </summary>
    public HashSet<int> revealed { get; private set; }

    /// <summary>Resets the model to use a new buy result, clearing the revealed set.</summary>
    public void ResetWithNewBuyResult(OffersBuyResult buyResult)
    {
        // Swaps in a new set instead of clearing the old one, so anyone still holding the old set
        // keeps its contents.
        revealed = new HashSet<int>();
        offersBuyResult = buyResult;
    }

    /// <summary>Returns whether or not the packs can be spun or opened again.</summary>
    public bool CanSpin()
    {
        // A null result means no purchase is in flight, so spinning is allowed; otherwise the
        // latest request must report Done first.
        return offersBuyResult == null || offersBuyResult.Done;
    }

    /// <summary>
    /// Re-reads the loot box info before buying, since earlier purchases may have changed the
    /// profile. Clears revealed so indices from the previous result don't carry over to the new
    /// one.
    /// </summary>
    public void RequestAgain()
    {
        // player profile might have change so reload it if necessary
        if (gachaOffer.IsLootBox())
        {
            lootBoxInfo = ProfileManager.Player.LootBoxes[gachaOffer.LootBoxId];
        }

        // reset revealed flags
        revealed = new HashSet<int>();

        // attempt to buy the gacha
        offersBuyResult = Singleton<OffersManager>.instance.BuyOffer(
            new PurchasableOffer(PurchasableOfferType.Gacha, gachaOfferId)
        );
    }

    /// <summary> Whether or not the gacha can be purchased again. </summary>
    public bool CanAffordAgain()
    {
        // Only a positive count allows another purchase; zero or below means no repeat.
        return gachaOffer.AffordableInventory > 0;
    }

    /// <summary>The result of the latest purchase request.</summary>
    public OffersBuyResult offersBuyResult;

    /// <summary>The loot box profile information.</summary>
    public DORTATIA.Profile.LootBoxInfo lootBoxInfo;

    /// <summary>The config for the gacha offer.</summary>
    public DORTATIA.Config.GachaOffer gachaOffer;

    /// <summary>The player's heroes by id, kept so the rewards can be looked up after the purchase.</summary>
    public Dictionary<string, DORTATIA.Profile.Hero> cachedHeroes = new Dictionary<string, DORTATIA.Profile.Hero>();

    public void SetLayoutForVisibleButtons()
    {
        SetLayout(ChromeLayout.BottomNav | ChromeLayout.NavigationBar);
    }

    public void SetLayoutForHiddenButtons()
    {
        SetLayout(ChromeLayout.None);
    }

    private void SetLayout(ChromeLayout value)
    {
        // Updates are pushed only on a real change, so repeated show or hide calls don't re-run
        // the scene layout and navigation bar updates.
        if (_layout != value)
        {
            _layout = value;
            DORTATIA.SceneManager.instance.UpdateSceneLayout(this);
            ChromeManager.instance.SetNavigationBarVisible(NavigationBarContext);
        }
    }

    /// <summary> Update this model to consider this id revealed. </summary>
    public void RevealId(int idx)
    {
        // Adding an index that is already present does nothing, so repeated reveals of one card
        // are harmless.
        revealed.Add(idx);
    }

    public override string analyticsDetails { get { return gachaOfferId; } }

}
