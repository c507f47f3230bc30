using System.Collections.Generic;

/// <summary>
/// A template view with a model: Setup builds the symbol table like TemplateAssetView, then hands
/// the model to every TemplateAssetElement&lt;T&gt; child.
/// </summary>
public class TemplateAssetView<T> : TemplateAssetView
{
	public virtual void AssetsForModel(T model, AssetLoader loader, List<string> withTemplates)
	{
		foreach (TemplateAssetElement<T> element in GetComponentsInChildren<TemplateAssetElement<T>>(true))
		{
			element.AssetsForModel(model, loader, this);
		}
	}

	public virtual void Setup(T model, AssetLoader loader, List<string> withTemplates)
	{
		Setup(loader, withTemplates, this, true);
		foreach (TemplateAssetElement<T> element in GetComponentsInChildren<TemplateAssetElement<T>>(true))
		{
			element.Setup(model, loader, this);
		}
	}
}
