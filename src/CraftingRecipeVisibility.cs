/*
 * Shows or hides its object from one flag of a recipe's satisfaction. Each mode has a negated
 * partner, and the list views reuse this enum for their filters.
 */
using UnityEngine;
using DORTATIA.Config;

public class CraftingRecipeVisibility : CraftingRecipeElement
{
	public enum Mode
	{
		Craftable,
		NotCraftable,
		Crafted,
		NotCrafted,
		Available,
		NotAvailable
	}

	public Mode mode;

	public override void Setup(AssetLoader loader, CraftingRecipe craftingRecipe, CraftingRecipe.Satisfaction satisfaction, MonoBehaviour source)
	{
		// Each mode maps to one flag; for example, NotCrafted keeps the object active until the
		// recipe is crafted.
		switch (mode)
		{
			case Mode.Craftable:
			{
				gameObject.SetActive(satisfaction.craftable);

				break;
			}
			case Mode.NotCraftable:
			{
				gameObject.SetActive(!satisfaction.craftable);

				break;
			}
			case Mode.Crafted:
			{
				gameObject.SetActive(satisfaction.crafted);

				break;
			}
			case Mode.NotCrafted:
			{
				gameObject.SetActive(!satisfaction.crafted);

				break;
			}
			case Mode.Available:
			{
				gameObject.SetActive(satisfaction.available);

				break;
			}
			case Mode.NotAvailable:
			{
				gameObject.SetActive(!satisfaction.available);

				break;
			}
		}
	}
}
