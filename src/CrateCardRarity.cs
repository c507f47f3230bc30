/*
 * Shows a crate's rarity through a CardRarity helper built once in Awake. A null crate is shown as
 * rarity 0, and the scrim color is passed through.
 */
using UnityEngine;
using DORTATIA.Config;

public class CrateCardRarity : CrateCardElement
{
	private CardRarity cardRarity;

	private void Awake()
	{
		cardRarity = new CardRarity();
		cardRarity.Setup(gameObject);
	}

	public override void Setup(Crate crate, MonoBehaviour source, int amount, Color scrimColor)
	{
		int rarityId = 0;

		if (crate != null)
		{
			rarityId = crate.RarityId;
		}

		cardRarity.UpdateWithRarity(rarityId, scrimColor);
	}
}
