using UnityEngine;

/// <summary>
/// A view filled from one model: AssetsForModel queues the model's assets on the loader, Setup
/// shows the model once they are loaded. Subclasses fill in what their model needs.
/// </summary>
public class DataDrivenAssetView<T> : MonoBehaviour
{
	public virtual void AssetsForModel(T model, AssetLoader loader)
	{
	}

	public virtual void Setup(T model, AssetLoader loader)
	{
	}
}
