using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DORTATIA.Config;

/// <summary>
/// Pooled card of one relic: its icon and its name, with a button added on demand. ResetForPool
/// clears the button and the icon before the card is reused.
/// </summary>
public class RelicCard : PoolableObject
{
	public Image relicImage;
	public TextMeshProUGUI nameText;

	private RectTransform _rectTransform;
	private DarkenButton _darkenButton;
	private Coroutine fetchCoroutine;
	private MonoBehaviour fetchSource;

	public RectTransform rectTransform => _rectTransform ?? (_rectTransform = GetComponent<RectTransform>());

	/// <summary>
	/// The relic of the last Setup, or null on a card not set up since it left the pool.
	/// </summary>
	public DORTATIA.Profile.Relic LastConfiguredRelic { get; private set; }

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
	/// Shows the relic; with showScrim the card is dimmed. The icon is fetched from its bundle on
	/// the source behaviour, so the fetch stops with it.
	/// </summary>
	public void Setup(DORTATIA.Profile.Relic relic, MonoBehaviour source, bool showScrim)
	{
		StopFetch();
		LastConfiguredRelic = relic;
		nameText.text = relic.ConfigRelic.Display;
		relicImage.color = showScrim ? Color.gray : Color.white;
		relicImage.sprite = null;
		fetchSource = source;
		fetchCoroutine = source.StartCoroutine(FetchIcon(relic.ConfigRelic.IconAsset));
	}

	public override void ResetForPool()
	{
		StopFetch();
		if (_darkenButton != null)
		{
			_darkenButton.Reset();
		}
		relicImage.sprite = null;
		nameText.gameObject.SetActive(true);
		LastConfiguredRelic = null;
	}

	private IEnumerator FetchIcon(Asset asset)
	{
		AssetRequest<Sprite> request = BundleManager.instance.GetAsset<Sprite>(asset.BundleId, asset.AssetPath, asset.AssetType);
		yield return request.Coroutine;
		relicImage.sprite = request.Asset;
		request.Release(true);
		fetchCoroutine = null;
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
