using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A catalyst card as a recipe shows it: which catalyst, how many the player holds, and the button
/// that opens it. Its elements load their art straight from the bundles.
/// </summary>
public class CatalystCardInfo : MonoBehaviour
{
	public Button button;

	/// <summary>
	/// Empty until LoadWithCatalyst; an empty id marks a card left unused.
	/// </summary>
	public string catalystId { get; private set; }

	/// <summary>
	/// True once every catalyst image of the card shows its sprite.
	/// </summary>
	public bool loaded { get; private set; }

	public void LoadWithCatalyst(string catalystId, int amount)
	{
		this.catalystId = catalystId;
		loaded = false;
		UpdateCatalystAmount(amount);
		StartCoroutine(WaitForImages());
	}

	/// <summary>
	/// Sets the card's elements up again with the amount the player now holds.
	/// </summary>
	public void UpdateCatalystAmount(int amount)
	{
		var catalyst = ConfigManager.Data.Catalysts[catalystId];
		foreach (var element in GetComponentsInChildren<CatalystCardElement>(true))
		{
			element.Setup(catalyst, null, amount, 0, Color.white);
		}
	}

	private IEnumerator WaitForImages()
	{
		foreach (var image in GetComponentsInChildren<CatalysCardImage>(true))
		{
			var shown = image.GetComponent<Image>();
			while (shown.sprite == null)
			{
				yield return null;
			}
		}
		loaded = true;
	}
}
