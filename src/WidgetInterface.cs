using UnityEngine;

/// <summary>
/// A self-contained widget inside a template-driven view: it queues its assets with the view's
/// loader, then sets itself up with the view's template symbols and the scene it is shown in.
/// </summary>
public abstract class WidgetInterface : MonoBehaviour
{
	public abstract void AssetsForWidget(AssetLoader loader, TemplateSource view);

	public abstract void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source, Scene analyticsFromScene, string analyticsFromInfo);
}
