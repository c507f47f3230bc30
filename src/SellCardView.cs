/*
 * Shows a hero card together with the amount and currency it sells for.
 */
using UnityEngine;
using UnityEngine.UI;
using DORTATIA.Config;

public class SellCardView : PoolableObject, IStaticLocalizer {
	public HeroCard heroCard;
	public RectTransform heroCardAnchor;
	public TMPro.TextMeshProUGUI sellText;
    public Image sellCurrencyIcon;
	private ObjectPool cardPool;

	/// <summary>
	/// The card is placed to fill heroCardAnchor. The price is the hero's sell value at its current
	/// level in N0 format, so 1234 becomes "1,234" in an English culture, and the currency's small
	/// icon is loaded synchronously.
	/// </summary>
	public void Setup(GameObject card, DORTATIA.Profile.Hero hero, AssetLoader loader, bool showScrim) {

		heroCard = card.GetComponent<HeroCard>();
		heroCard.AssetsForHero(hero, loader);
		heroCard.Setup(hero, loader, showScrim);
		card.GetComponent<RectTransform>().SetParentAndFill(heroCardAnchor);
		sellText.text = string.Format("{0:N0}", hero.ConfigHero.SellAtLevel(hero.Level));

        Currency sellCurrency = ConfigManager.Data.Currencies[hero.ConfigHero.SellCurrencyId];
        Asset sellIconlAsset = ConfigManager.Data.Assets[sellCurrency.SmallAssetId];
        sellCurrencyIcon.sprite = loader.GetSync<Sprite>(sellIconlAsset);
    }

	/// <summary>
	/// The HeroCard is found under the anchor again, and its button is reset and disabled. It is
	/// moved under newParent (null detaches it) before it is destroyed.
	/// </summary>
	public void Recycle(Transform newParent = null) {
		HeroCard heroCard = heroCardAnchor.gameObject.GetComponentInChildren<HeroCard>();

		if (heroCard != null) {
			heroCard.Button.Reset();
			heroCard.Button.enabled = false;
			heroCard.GetComponent<RectTransform>().SetParent(newParent, false);
			heroCard.Destroy();
		}
	}
}
