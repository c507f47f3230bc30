using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The rarity stars of a card: the images under one object, in sibling order. A card of rarity N
/// shows the first N stars, tinted with the card's scrim color, and hides the rest.
/// </summary>
public class CardRarity
{
	private List<Image> stars = new List<Image>();
	private List<Color> baseColors = new List<Color>();

	public void Setup(GameObject root)
	{
		stars.Clear();
		baseColors.Clear();
		foreach (Transform child in root.transform)
		{
			Image star = child.GetComponent<Image>();
			if (star != null)
			{
				stars.Add(star);
				baseColors.Add(star.color);
			}
		}
	}

	public void UpdateWithRarity(int rarity, Color scrimColor)
	{
		for (int i = 0; i < stars.Count; i++)
		{
			stars[i].color = baseColors[i] * scrimColor;
			stars[i].gameObject.SetActive(i < rarity);
		}
	}
}
