using UnityEngine;

/// <summary>
/// A view filled from one model: AssetsForModel queues the model's assets on the loader, Setup
/// shows the model once they are loaded. Subclasses add what their model needs.
/// </summary>
public class DataDrivenAssetView<T> : MonoBehaviour
{
	public T model { get; private set; }

	public virtual void AssetsForModel(T model, AssetLoader loader)
	{
		this.model = model;
	}

	public virtual void Setup(T model, AssetLoader loader)
	{
		this.model = model;
	}
}
