using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using TMPro;
using DORTATIA.Config;

/// <summary>
/// Pooled card of a gift: its icon, the amount and the gift's name, with a button added on
/// demand. ResetForPool clears the button and the icon before the card is reused.
/// </summary>
public class GiftCard : PoolableObject
{
	public Image giftImage;
	public TextMeshProUGUI amountText;
	public TextMeshProUGUI displayText;

	private RectTransform _rectTransform;
	private DarkenButton _darkenButton;
	private Coroutine fetchCoroutine;
	private MonoBehaviour fetchSource;

	public RectTransform rectTransform => _rectTransform ?? (_rectTransform = GetComponent<RectTransform>());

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
	/// Shows the gift and its amount ("x3"; hidden when hideAmount); with showScrim the card is
	/// dimmed. The icon is fetched from its bundle on the source behaviour, so the fetch stops
	/// with it.
	/// </summary>
	public void Setup(Gift gift, MonoBehaviour source, int amount, bool hideAmount = false, bool showScrim = false)
	{
		StopFetch();
		displayText.text = gift.Display;
		amountText.text = "x" + amount;
		amountText.gameObject.SetActive(!hideAmount);
		giftImage.color = showScrim ? Color.gray : Color.white;
		giftImage.sprite = null;
		if (gift.GiftAsset != null)
		{
			fetchSource = source;
			fetchCoroutine = source.StartCoroutine(FetchIcon(gift.GiftAsset));
		}
	}

	public override void ResetForPool()
	{
		StopFetch();
		if (_darkenButton != null)
		{
			_darkenButton.Reset();
		}
		giftImage.sprite = null;
	}

	private IEnumerator FetchIcon(Asset asset)
	{
		AssetRequest<Sprite> request = BundleManager.instance.GetAsset<Sprite>(asset.BundleId, asset.AssetPath, asset.AssetType);
		yield return request.Coroutine;
		giftImage.sprite = request.Asset;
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
