using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DORTATIA.Config;

/// <summary>
/// Pooled card of a gacha offer as the store shows it: the offer's pack image and its name.
/// ResetForPool clears the image before the card is reused.
/// </summary>
public class GachaCard : PoolableObject
{
	public Image packImage;
	public TextMeshProUGUI nameText;

	private Coroutine fetchCoroutine;
	private MonoBehaviour fetchSource;

	/// <summary>
	/// The pack image is fetched from its bundle on the source behaviour, so the fetch stops with
	/// it; an offer without a pack asset shows none.
	/// </summary>
	public void Setup(GachaOffer offer, MonoBehaviour source)
	{
		StopFetch();
		nameText.text = offer.Name;
		packImage.sprite = null;
		if (!string.IsNullOrEmpty(offer.PackAssetId))
		{
			fetchSource = source;
			fetchCoroutine = source.StartCoroutine(FetchPack(offer.PackAsset()));
		}
	}

	public override void ResetForPool()
	{
		StopFetch();
		packImage.sprite = null;
	}

	private IEnumerator FetchPack(Asset asset)
	{
		AssetRequest<Sprite> request = BundleManager.instance.GetAsset<Sprite>(asset.BundleId, asset.AssetPath, asset.AssetType);
		yield return request.Coroutine;
		packImage.sprite = request.Asset;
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
