using UnityEngine;

/// <summary>
/// A part of a template-driven view that loads its own asset: GatherAssets queues it on the view's
/// loader, Setup shows it once loaded.
/// </summary>
public abstract class AssetLoadedElement : MonoBehaviour
{
	public abstract void GatherAssets(AssetLoader loader);

	public abstract void Setup(AssetLoader loader, MonoBehaviour source);
}
