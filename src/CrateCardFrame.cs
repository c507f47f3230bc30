/*
 * Tints the frame by the scrim color, starting from its original color. The frame is shown only
 * when the crate has a non-empty display name.
 */
using UnityEngine;
using UnityEngine.UI;
using DORTATIA.Config;

[RequireComponent(typeof(Image))]
public class CrateCardFrame : CrateCardElement
{
	private Image image;
	private Color baseColor;

	private void Awake()
	{
		image = GetComponent<Image>();
		baseColor = image.color;
	}

	public override void Setup(Crate crate, MonoBehaviour source, int amount, Color scrimColor)
	{
		image.color = baseColor * scrimColor;

		gameObject.SetActive(!string.IsNullOrEmpty(crate.Display));
	}
}
