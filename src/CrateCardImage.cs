/*
 * Loads the crate's icon into an AsyncImage, adding the component if it is missing, and tints it
 * by the scrim color; a null crate loads a null asset.
 */
using UnityEngine;
using UnityEngine.UI;
using DORTATIA.Config;

[RequireComponent(typeof(Image))]
public class CrateCardImage : CrateCardElement
{
	public override void Reset()
	{
		this.GetOrAddComponent<AsyncImage>().Reset();
	}

	public override void Setup(Crate crate, MonoBehaviour source, int amount, Color scrimColor)
	{
		Asset asset = null;

		if (crate != null)
		{
			asset = crate.IconAsset;
		}

		var asyncImage = this.GetOrAddComponent<AsyncImage>();

		// The starting color is set before loading begins, so the image gets the scrim tint.
		asyncImage.SetStartingColor(scrimColor);
		asyncImage.Setup(asset, source);
	}
}
