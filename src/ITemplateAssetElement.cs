using UnityEngine;

/// <summary>
/// A part of a template view's prefab that fills itself from the view's template symbols when the
/// view is set up.
/// </summary>
public interface ITemplateAssetElement
{
	Scene analyticsFromScene { get; set; }
	string analyticsFromInfo { get; set; }
	void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source);
}
