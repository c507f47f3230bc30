/*
 * Tints a UI element gray or white from the scrim mode and the item's satisfied flag. It tries
 * text first, then AsyncImage, then Image, and tints only the first one it finds.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CraftingRecipeItemScrim : CraftingRecipeItemElement
{
	public enum ScrimMode
	{
		Never,
		Always,
		Satisifed,
		NotSatisfied
	}

	/// <summary>
	/// Satisifed grays items whose requirement is met, and NotSatisfied grays items whose
	/// requirement is still missing.
	/// </summary>
	public ScrimMode scrimMode;

	public override void Setup(AssetLoader loader, Item item, MonoBehaviour source)
	{
		bool isScrimmed = false;

		switch (scrimMode)
		{
			case ScrimMode.Never: isScrimmed = false; break;
			case ScrimMode.Always: isScrimmed = true; break;
			case ScrimMode.Satisifed: isScrimmed = item.satisfied; break;
			case ScrimMode.NotSatisfied: isScrimmed = !item.satisfied; break;
		}

		Color scrimColor = isScrimmed ? Color.gray : Color.white;
		TextMeshProUGUI textComponent = GetComponent<TextMeshProUGUI>();

		// Only the first tintable component found is changed, so an object with both a text and an
		// image gets only its text tinted.
		if (textComponent != null)
		{
			textComponent.color = scrimColor;

			return;
		}

		AsyncImage asyncImage = GetComponent<AsyncImage>();

		if (asyncImage != null)
		{
			asyncImage.SetStartingColor(scrimColor);

			return;
		}

		Image imageComponent = GetComponent<Image>();

		if (imageComponent != null)
		{
			imageComponent.color = scrimColor;

			return;
		}

		// Reaching this point means none of the three components exist, and that is raised at once
		// as an error.
		throw new System.Exception("CrafingRecipeItemScrim on element with no tintable elements");
	}
}
