using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;

/// <summary>
/// Collects the assets a scene or view needs, keyed by asset path. AddSync queues an asset that
/// WaitForLoad waits for and GetSync then hands out; AddAsync queues one that nobody waits for.
/// Adding a path twice keeps the first request.
/// </summary>
public class AssetLoader
{
	public readonly string name;

	private readonly Dictionary<string, AssetRequestBase> requests = new Dictionary<string, AssetRequestBase>();
	private readonly List<AssetRequestBase> syncRequests = new List<AssetRequestBase>();

	public AssetLoader() : this("AssetLoader")
	{
	}

	public AssetLoader(string name)
	{
		this.name = name;
	}

	public void AddSync<T>(Asset asset) where T : class
	{
		AddSync<T>(asset.BundleId, asset.AssetPath, asset.AssetType);
	}

	public void AddSync<T>(string bundleId, string assetPath) where T : class
	{
		AddSync<T>(bundleId, assetPath, default(AssetType));
	}

	public void AddSync<T>(string bundleId, string assetPath, AssetType assetType) where T : class
	{
		AssetRequestBase request = Add<T>(bundleId, assetPath, assetType);
		if (!syncRequests.Contains(request))
		{
			syncRequests.Add(request);
		}
	}

	public void AddAsync<T>(string bundleId, string assetPath) where T : class
	{
		Add<T>(bundleId, assetPath, default(AssetType));
	}

	/// <summary>
	/// The request for the asset, added (without a wait in WaitForLoad) when new.
	/// </summary>
	internal AssetRequest<T> Request<T>(string bundleId, string assetPath, AssetType assetType) where T : class
	{
		return Add<T>(bundleId, assetPath, assetType) as AssetRequest<T>;
	}

	private AssetRequestBase Add<T>(string bundleId, string assetPath, AssetType assetType) where T : class
	{
		AssetRequestBase request;
		if (!requests.TryGetValue(assetPath, out request))
		{
			request = BundleManager.instance.GetAsset<T>(bundleId, assetPath, assetType);
			requests[assetPath] = request;
		}
		return request;
	}

	/// <summary>
	/// Waits until every AddSync asset is in.
	/// </summary>
	public IEnumerator WaitForLoad()
	{
		foreach (AssetRequestBase request in syncRequests.ToArray())
		{
			while (!request.Done)
			{
				yield return null;
			}
		}
	}

	public T GetSync<T>(Asset asset) where T : class
	{
		return GetSync<T>(asset.AssetPath);
	}

	/// <summary>
	/// A loaded asset. Asking for a path that was never added, or is still loading, is a mistake in
	/// the caller's SetupAssetDependencies and throws.
	/// </summary>
	public T GetSync<T>(string assetPath) where T : class
	{
		AssetRequestBase request;
		if (!requests.TryGetValue(assetPath, out request))
		{
			throw new KeyNotFoundException(string.Format("{0}: asset {1} was never added", name, assetPath));
		}
		if (!request.Done)
		{
			throw new System.InvalidOperationException(string.Format("{0}: asset {1} is still loading", name, assetPath));
		}
		return (request as AssetRequest<T>).Asset;
	}

	public void ReleaseAll()
	{
		foreach (AssetRequestBase request in requests.Values)
		{
			request.Release();
		}
		requests.Clear();
		syncRequests.Clear();
	}
}
