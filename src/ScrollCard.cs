using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DORTATIA.Config;

/// <summary>
/// Pooled card of a scroll: its icon, the amount and the scroll's name, with a button added on
/// demand. ResetForPool clears the button and the icon before the card is reused.
/// </summary>
public class ScrollCard : PoolableObject
{
	public Image scrollImage;
	public TextMeshProUGUI amountText;
	public TextMeshProUGUI nameText;

	private RectTransform _rectTransform;
	private DarkenButton _darkenButton;
	private Coroutine fetchCoroutine;
	private MonoBehaviour fetchSource;

	public RectTransform rectTransform => _rectTransform ?? (_rectTransform = GetComponent<RectTransform>());

	/// <summary>
	/// The scroll of the last Setup, or null on a card not set up since it left the pool.
	/// </summary>
	public Scroll LastConfiguredScroll { get; private set; }

	/// <summary>
	/// The amount of the last Setup.
	/// </summary>
	public int LastConfiguredAmount { get; private set; }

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
	/// Shows the scroll and its amount ("x3"); with showScrim the card is dimmed. The icon is
	/// fetched from its bundle on the source behaviour, so the fetch stops with it.
	/// </summary>
	public void Setup(Scroll scroll, MonoBehaviour source, int amount, bool showScrim)
	{
		StopFetch();
		LastConfiguredScroll = scroll;
		LastConfiguredAmount = amount;
		nameText.text = scroll.Display;
		amountText.text = "x" + amount;
		scrollImage.color = showScrim ? Color.gray : Color.white;
		scrollImage.sprite = null;
		fetchSource = source;
		fetchCoroutine = source.StartCoroutine(FetchIcon(scroll.IconAsset));
	}

	public override void ResetForPool()
	{
		StopFetch();
		if (_darkenButton != null)
		{
			_darkenButton.Reset();
		}
		scrollImage.sprite = null;
		nameText.gameObject.SetActive(true);
		amountText.gameObject.SetActive(true);
		LastConfiguredScroll = null;
		LastConfiguredAmount = 0;
	}

	private IEnumerator FetchIcon(Asset asset)
	{
		AssetRequest<Sprite> request = BundleManager.instance.GetAsset<Sprite>(asset.BundleId, asset.AssetPath, asset.AssetType);
		yield return request.Coroutine;
		scrollImage.sprite = request.Asset;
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
