using System.Collections;
using UnityEngine;
using DORTATIA;

/// <summary>
/// An asset of type T being loaded from a bundle. The engine gives a blank placeholder of the type
/// asked for art that is not there.
/// </summary>
public class AssetRequest<T> : AssetRequestBase where T : class
{
	public T Asset { get; private set; }

	public AssetRequest(string bundleId, string assetPath) : base(bundleId, assetPath)
	{
	}

	public override IEnumerator Load()
	{
		ResourceRequest request = Resources.LoadAsync(assetPath, typeof(T));
		while (!request.isDone)
		{
			yield return null;
		}
		Asset = request.asset as T;
		Done = true;
	}
}
