using UnityEngine;
using UnityEngine.UI;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// Pooled card of one hero: its card art on the hero image, its texts, and a button added on
/// demand. ResetForPool clears the button and the art before the card is reused.
/// </summary>
public class HeroCard : PoolableObject
{
	public Image heroImage;

	private RectTransform _rectTransform;
	private DarkenButton _darkenButton;
	private Coroutine fetchCoroutine;
	private MonoBehaviour fetchSource;

	public RectTransform rectTransform => _rectTransform ?? (_rectTransform = GetComponent<RectTransform>());

	/// <summary>
	/// The hero of the last Setup, or null on a card not set up since it left the pool.
	/// </summary>
	public DORTATIA.Profile.Hero LastConfiguredHero { get; private set; }

	public DarkenButton Button
	{
		get
		{
			if (_darkenButton == null)
			{
				_darkenButton = gameObject.GetOrAddComponent<DarkenButton>();
			}
			return _darkenButton;
		}
	}

	/// <summary>
	/// Queues the hero's card art on the loader, for the Setup that takes the loader.
	/// </summary>
	public void AssetsForHero(DORTATIA.Profile.Hero hero, AssetLoader loader)
	{
		var heroAsset = hero.ConfigHero.HeroAsset;
		loader.AddSync<Sprite>(heroAsset.BundleId, heroAsset.CardAssetPath, AssetType.HeroAvatar);
	}

	/// <summary>
	/// Takes the card art from the loader, which AssetsForHero filled. A null hero (an empty team's
	/// leader) leaves the card blank.
	/// </summary>
	public void Setup(DORTATIA.Profile.Hero hero, AssetLoader loader, bool showScrim)
	{
		StopFetch();
		SetupTexts(hero, showScrim);
		heroImage.sprite = hero == null ? null : loader.GetSync<Sprite>(hero.ConfigHero.HeroAsset.CardAssetPath);
	}

	/// <summary>
	/// Fetches the card art from its bundle on the source behaviour, so the fetch stops with it.
	/// </summary>
	public void Setup(DORTATIA.Profile.Hero hero, MonoBehaviour source, bool showScrim = false)
	{
		StopFetch();
		SetupTexts(hero, showScrim);
		heroImage.sprite = null;
		fetchSource = source;
		fetchCoroutine = source.StartCoroutine(HeroUtils.FetchHeroSprite(hero.ConfigHero.HeroAsset, sprite => {
			heroImage.sprite = sprite;
			fetchCoroutine = null;
		}));
	}

	public override void ResetForPool()
	{
		StopFetch();
		if (_darkenButton != null)
		{
			_darkenButton.Reset();
		}
		heroImage.sprite = null;
		LastConfiguredHero = null;
	}

	/// <summary>
	/// Gray multiplies the art's color to dim the card; white leaves it unchanged.
	/// </summary>
	private void SetupTexts(DORTATIA.Profile.Hero hero, bool showScrim)
	{
		LastConfiguredHero = hero;
		heroImage.color = showScrim ? Color.gray : Color.white;
		foreach (var text in GetComponentsInChildren<HeroCardText>(true))
		{
			text.Setup(hero);
		}
		foreach (var badge in GetComponentsInChildren<HeroCardNewBadge>(true))
		{
			badge.Setup(hero);
		}
	}

	private void StopFetch()
	{
		if (fetchCoroutine != null && fetchSource != null)
		{
			fetchSource.StopCoroutine(fetchCoroutine);
		}
		fetchCoroutine = null;
	}
}
