/*
 * Tints the count badge by the scrim color and shows it only when the amount is above 1.
 */
using UnityEngine;
using UnityEngine.UI;
using DORTATIA.Config;

[RequireComponent(typeof(Image))]
public class CrateCardCount : CrateCardElement
{
	private Image image;
	private Color baseColor;

	private void Awake()
	{
		image = GetComponent<Image>();
		// Keeps the starting color so that each Setup multiplies from it, and repeated gray scrims
		// don't stack.
		baseColor = image.color;
	}

	public override void Setup(Crate crate, MonoBehaviour source, int amount, Color scrimColor)
	{
		image.color = baseColor * scrimColor;

		gameObject.SetActive(amount > 1);
	}
}
