/*
 * Grid cell for one friend. On its first Setup it borrows a HeroCard from the shared ChromeManager
 * pool and fills its anchor, and every Setup shows the friend's name with tag, the rank and the
 * hero. The borrowed card stays for the cell's whole lifetime, so a reused cell only rebinds its
 * data, and the card goes back to the pool in OnDestroy.
 */
using DORTATIA;
using DORTATIA.Profile;
using DORTATIA.Config;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GuildInviteSelectionHeroCard : MonoBehaviour, IStaticLocalizer {

	bool initialized = false;

	private ObjectPool cardPool;
	
	public RectTransform heroCardAnchor;
	public HeroCard heroCard {
		get; private set;
	}
	public TextMeshProUGUI playerNameLabel;
	public TextMeshProUGUI playerRankLabel;
	public DarkenButton inviteButton;
	
	private static LocalizedString GUILD_INVITE_RANK = LocalizedString.Create ("GUILD_INVITE_RANK", "Rank ");
	
	private Coroutine restingUpdateCoroutine;

	[System.NonSerialized]
	public SocialBasicInfo socialInfo;

	private void OnDestroy() {
		if (heroCard != null && !heroCard.gameObject.IsDestroyed()) {
			cardPool.PoolUntrackedObject (heroCard.gameObject);
		}
	}

	/// <summary>
	/// Runs only once per cell. The card's button is reset and disabled so it does nothing until a
	/// caller configures it.
	/// </summary>
	private void Initialize()
	{
		if (initialized) {
			return;
		}
		
		initialized = true;
		
		cardPool = Singleton<ChromeManager>.instance.cards.heroCardObjectPool;

		GameObject cardObj = cardPool.SpawnObject (false, false);
		heroCard = cardObj.GetComponent<HeroCard>();

		RectTransform cardRect = cardObj.GetComponent<RectTransform>();
		cardRect.SetParentAndFill(heroCardAnchor);
		// Made the first sibling so that the labels and the invite button, drawn afterwards, sit
		// on top of the card.
		cardRect.SetAsFirstSibling();

		heroCard.Button.Reset();
		heroCard.Button.enabled = false;
	}

	public void Setup(SocialBasicInfo socialInfo) {
		Initialize();
		
		if (this.restingUpdateCoroutine != null) {
			StopCoroutine(this.restingUpdateCoroutine);
			this.restingUpdateCoroutine = null;
		}
		
		this.socialInfo = socialInfo;
		this.playerNameLabel.text = socialInfo.DisplayWithTag;
		// The rank label is optional. When present, it shows the localized prefix followed by the
		// display of the player level curve entry for the friend's level.
		if (this.playerRankLabel != null) {
			this.playerRankLabel.text = GUILD_INVITE_RANK + ConfigManager.Data.PlayerLevelCurveAt(socialInfo.Level).Display;
		}
		
		bool resting = false;
		
		heroCard.Setup(socialInfo.ProfileHero, heroCard, resting);
	}
}
