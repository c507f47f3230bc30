using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DORTATIA.Config;

/// <summary>
/// An image whose sprite loads after it is shown: it stays clear until the sprite is in, then shows
/// it in its starting colour. The load runs on the source behaviour, so it stops with it.
/// </summary>
[RequireComponent(typeof(Image))]
public class AsyncImage : MonoBehaviour
{
	private Color startingColor = Color.white;
	private MonoBehaviour loadingSource;
	private Coroutine loading;

	private Image image
	{
		get { return GetComponent<Image>(); }
	}

	/// <summary>
	/// Takes the image's current colour as the one it shows once loaded.
	/// </summary>
	public void SaveStartingColor()
	{
		startingColor = image.color;
	}

	public void SetStartingColor(Color color)
	{
		startingColor = color;
	}

	/// <summary>
	/// Loads the asset straight from its bundle.
	/// </summary>
	public void Setup(Asset asset, MonoBehaviour source)
	{
		Setup(asset.BundleId, asset.AssetPath, asset.AssetType, source);
	}

	public void Setup(string bundleId, string assetPath, AssetType assetType, MonoBehaviour source)
	{
		Show(BundleManager.instance.GetAsset<Sprite>(bundleId, assetPath, assetType), source);
	}

	/// <summary>
	/// Takes the asset from the loader, which may already hold it.
	/// </summary>
	public void Setup(Asset asset, AssetLoader loader, MonoBehaviour source)
	{
		Show(loader.Request<Sprite>(asset.BundleId, asset.AssetPath, asset.AssetType), source);
	}

	/// <summary>
	/// Stops any load and clears the sprite, for reuse.
	/// </summary>
	public void Reset()
	{
		StopLoading();
		image.sprite = null;
		image.color = Color.clear;
	}

	private void Show(AssetRequest<Sprite> request, MonoBehaviour source)
	{
		StopLoading();
		image.color = Color.clear;
		loadingSource = source;
		loading = source.StartCoroutine(ShowWhenLoaded(request));
	}

	private IEnumerator ShowWhenLoaded(AssetRequest<Sprite> request)
	{
		while (!request.Done)
		{
			yield return null;
		}
		image.sprite = request.Asset;
		image.color = startingColor;
		loading = null;
	}

	private void StopLoading()
	{
		if (loading != null && loadingSource != null)
		{
			loadingSource.StopCoroutine(loading);
		}
		loading = null;
	}
}
