using UnityEngine;

/// <summary>
/// A part of a TemplateAssetView&lt;T&gt; prefab that fills itself from the view's model.
/// </summary>
public abstract class TemplateAssetElement<T> : PoolableObject
{
	public Scene analyticsFromScene;
	public string analyticsFromInfo;

	public virtual void AssetsForModel(T model, AssetLoader loader, TemplateSource view)
	{
	}

	public abstract void Setup(T model, AssetLoader loader, TemplateSource view);
}
