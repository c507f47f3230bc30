/*
 * Fills the evolution header for one profile hero. It shows the target hero's affinity colour, the
 * recipe's currency cost against the player's balance, the catalyst slots and both hero cards.
 * LoadWithProfileHero sets the cost texts and evolve button state synchronously, then starts
 * LoadAssetsCR. LoadAssetsCR builds the catalyst slots and sets loaded once every active slot
 * reports loaded. Catalyst slot clicks are forwarded through onCatalystRecipePressed.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using System.Collections;
using DORTATIA;
using DORTATIA.Profile;
using DORTATIA.Config;

public class HeroEvolutionInfoHeader : MonoBehaviour {
    [SerializeField] private Image affinityBackgroundColor;
    [SerializeField] private HeroCard currentHeroCard;
    [SerializeField] private HeroCard newHeroCard;
    [SerializeField] private TextMeshProUGUI playerGoldAmount;
    [SerializeField] private Button _evolveButton;   
    [SerializeField] private TextMeshProUGUI evolveAmount;
    [SerializeField] private HorizontalLayoutGroup catalystsGroup;
    /// <summary>
    /// Invoked with the catalyst id when a catalyst slot's button is clicked.
    /// </summary>
    public CatalystPressedEvent onCatalystRecipePressed;

    public Button evolveButton
    {
        get
        {
            return _evolveButton;
        }
    }

    private bool _loaded = false;
    public bool loaded {
        get {
            return _loaded;
        }
    }

    string _profileHeroId = string.Empty;

    public void LoadWithProfileHero(string profileHeroId)
    {
        // Repeat calls with the same id return early, so currency and button state are not
        // recomputed for that hero.
        if (string.IsNullOrEmpty(profileHeroId) || _profileHeroId.Equals(profileHeroId))
        {
            return;
        }

        _profileHeroId = profileHeroId;
        _loaded = false;
        var profileHero = ProfileManager.Player.Heroes[_profileHeroId];
        // The recipe is keyed by the hero's current config id. Its TargetHeroId names the hero
        // shown on the new card, and that hero's affinity sets the background colour.
        var recipe = ConfigManager.Data.HeroEvolutionRecipes[profileHero.ConfigHeroId];
        var targetheroId = recipe.TargetHeroId;
        var configHero = ConfigManager.Data.Heroes[targetheroId];
        affinityBackgroundColor.color = configHero.AffinityId.GetBaseColor();

        var currency = ProfileManager.Player.Currencies[recipe.CurrencyId];

        playerGoldAmount.text = Util.Format("{0:N0}", currency.Amount);
        evolveAmount.text = Util.Format("{0:N0}", recipe.CurrencyCost);
        bool allCatalystsAvailable = true;
        // CatalystIds and CatalystAmounts are read as parallel lists by index. A catalyst the
        // player lacks counts as 0, and the first shortfall ends the check.
        for (int i = 0; i < recipe.CatalystAmounts.Count; i++)
        {
            var catalystAmount = recipe.CatalystAmounts[i];
            var ingredientCatalystId = recipe.CatalystIds[i];
            int currentcatalystAmount = 0;
            ProfileManager.Player.Catalysts.TryGetValue(ingredientCatalystId, out currentcatalystAmount);
            if (currentcatalystAmount < catalystAmount)
            {
                allCatalystsAvailable = false;
                break;
            }
        }
        // Evolving needs the hero at its config LevelMax, enough currency and every catalyst.
        var canEvolve = (profileHero.Level == profileHero.ConfigHero.LevelMax);
        evolveButton.interactable = (currency.Amount >= recipe.CurrencyCost) && allCatalystsAvailable && canEvolve;

        StartCoroutine(LoadAssetsCR());
    }

    public void UpdateCatalystAmounts()
    {
        // Refreshes counts on the existing slots without rebuilding them; slots with an empty
        // catalystId are skipped.
        for (int i = 0; i < catalystsGroup.gameObject.transform.childCount; i++)
        {
            var child = catalystsGroup.gameObject.transform.GetChild(i);
            var catalystInfo = child.gameObject.GetComponent<CatalystCardInfo>();
            if (!string.IsNullOrEmpty(catalystInfo.catalystId))
            {
                int catalystAmount = 0;
                ProfileManager.Player.Catalysts.TryGetValue(catalystInfo.catalystId, out catalystAmount);
                catalystInfo.UpdateCatalystAmount(catalystAmount);
            }
        }
    }
        

    IEnumerator LoadAssetsCR()
    {
        var profileHero = ProfileManager.Player.Heroes[_profileHeroId];
        var recipe = ConfigManager.Data.HeroEvolutionRecipes[profileHero.ConfigHeroId];
        var targetHero = DORTATIA.Profile.Hero.TempHero(recipe.TargetHeroId,0,0,0);
        var uniqueCatalysts = recipe.CatalystAmounts.Count;
        // Missing slots are made up by cloning the first child, so the group needs at least one
        // child as a template. Surplus slots are deactivated below rather than destroyed. Example:
        // 1 child and 3 catalysts give diffCount -2 and two clones.
        var diffCount = catalystsGroup.gameObject.transform.childCount - uniqueCatalysts;
        if (diffCount < 0)
        {
            while (diffCount < 0)
            {
                var child = catalystsGroup.gameObject.transform.GetChild(0).gameObject;
                var clone = Object.Instantiate(child);
                clone.transform.SetParent(catalystsGroup.gameObject.transform, false);
                diffCount++;
            }
        }
        for (int i = 0; i < catalystsGroup.gameObject.transform.childCount; i++)
        {
            var child = catalystsGroup.gameObject.transform.GetChild(i);
            if (i < recipe.CatalystAmounts.Count)
            {
                child.gameObject.SetActive(true);
                var catalystId = recipe.CatalystIds[i];
                var catalystInfo = child.gameObject.GetComponent<CatalystCardInfo>();
                var recipeCount = recipe.CatalystAmounts[i];
                int catalystCount = 0;
                ProfileManager.Player.Catalysts.TryGetValue(catalystId, out catalystCount);
                catalystInfo.LoadWithCatalyst(catalystId, catalystCount);
                AddCatalystListenerToIngredient(catalystId, catalystInfo);
                var text = child.gameObject.GetComponentInChildren<TextMeshProUGUI>();
                // Shows owned over required, for example '2/5'.
                text.text = Util.Format("{0}/{1}", catalystCount, recipeCount);
            }
            else
            {
                child.gameObject.SetActive(false);
            }
        }

        currentHeroCard.Setup(profileHero, this, false);
        newHeroCard.Setup(targetHero, this, false);

        for (int i = 0; i < catalystsGroup.gameObject.transform.childCount; i++)
        {
            var child = catalystsGroup.gameObject.transform.GetChild(i);
            if (child.gameObject.activeInHierarchy)
            {
                var catalystInfo = child.gameObject.GetComponent<CatalystCardInfo>();
                // Polls once per frame until each active slot's card reports loaded; only then
                // does loaded become true.
                while (!catalystInfo.loaded)
                {
                    yield return 0;
                }
            }
        }

        _loaded = true;
    }

    private void AddCatalystListenerToIngredient(string catalystId, CatalystCardInfo card)
    {
        // Slots are reused across loads, so old listeners are removed before the new catalyst id
        // is bound.
        card.button.onClick.RemoveAllListeners();
        card.button.onClick.AddListener(delegate
        {
            OnCatalystPressed(catalystId);
        });
    }

    private void OnCatalystPressed(string catalystId)
    {
        onCatalystRecipePressed.Invoke(catalystId);
    }

}
