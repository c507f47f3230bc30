/*
 * Shows or hides its object from one property of a recipe item: whether it is satisfied, whether
 * it is an ingredient or highlighted entry, or whether it is the first or last entry of its list.
 */
using UnityEngine;

public class CraftingRecipeItemVisbility : CraftingRecipeItemElement
{
	public enum Mode
	{
		Satisfied,
		NotSatisfied,
		Ingredient,
		Highlighted,
		FirstItem,
		NotFirstItem,
		LastItem,
		NotLastItem
	}

	public Mode mode;

	public override void Setup(AssetLoader loader, Item item, MonoBehaviour source)
	{
		// A little bit sketchy, but allows us to do this last item visibility stuff
		bool isLastItem = false;

		// An item is last when its index equals Count - 1 of the list it came from; the third of
		// three ingredients has index 2 and count 3.
		if (item.type == CraftingRecipeItemElement.Type.Ingredient && item.craftingReceipe.IngredientTypes.Count - 1 == item.index)
		{
			isLastItem = true;
		}

		if (item.type == CraftingRecipeItemElement.Type.Highlighted && item.craftingReceipe.HighlightedTypes.Count - 1 == item.index)
		{
			isLastItem = true;
		}

		switch (mode)
		{
			case Mode.Satisfied:
			{
				gameObject.SetActive(item.satisfied);

				break;
			}
			case Mode.NotSatisfied:
			{
				gameObject.SetActive(!item.satisfied);

				break;
			}
			case Mode.Ingredient:
			{
				gameObject.SetActive(item.type == CraftingRecipeItemElement.Type.Ingredient);

				break;
			}
			case Mode.Highlighted:
			{
				gameObject.SetActive(item.type == CraftingRecipeItemElement.Type.Highlighted);

				break;
			}
			case Mode.FirstItem:
			{
				// item.index is already 0-based, so 0 means the first entry.
				gameObject.SetActive(item.index == 0);

				break;
			}
			case Mode.NotFirstItem:
			{
				gameObject.SetActive(item.index != 0);

				break;
			}
			case Mode.LastItem:
			{
				gameObject.SetActive(isLastItem);

				break;
			}
			case Mode.NotLastItem:
			{
				gameObject.SetActive(!isLastItem);

				break;
			}
		}
	}
}
