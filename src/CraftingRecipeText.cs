/*
 * Fills a label from its localized template with the recipe's name, description, ingredient count
 * and satisfied-ingredient count. The placeholders {name}, {desc}, {total} and {satisfied} are
 * rewritten to {0} to {3} once, on first use.
 */
using System;
using TMPro;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;

[RequireComponent(typeof(TextMeshProUGUI))]
public class CraftingRecipeText : CraftingRecipeElement
{
	private string format = "";
	private bool initialized;
	private TextMeshProUGUI text;

	/// <summary>
	/// Runs only once per component; the flag is checked first, so later Setup calls reuse the
	/// cached format.
	/// </summary>
	private void Init()
	{
		if (initialized)
		{
			return;
		}

		initialized = true;

		text = GetComponent<TextMeshProUGUI>();
		int substitutionIndex = -1;

		format = text.localizedText
			.Replace("{name", "{" + ++substitutionIndex)
			.Replace("{desc", "{" + ++substitutionIndex)
			.Replace("{total", "{" + ++substitutionIndex)
			.Replace("{satisfied", "{" + ++substitutionIndex);
	}

	public override void Setup(AssetLoader loader, CraftingRecipe craftingRecipe, CraftingRecipe.Satisfaction satisfaction, MonoBehaviour source)
	{
		Init();

		try
		{
			// Counts the true entries, so [true, false, true] gives a total of 3 and a satisfied
			// count of 2.
			int satisfiedCount = 0;
			for (int i = 0; i < satisfaction.ingredients.Length; ++i)
			{
				satisfiedCount += satisfaction.ingredients[i] ? 1 : 0;
			}
			text.text = Util.Format(format, craftingRecipe.Display, craftingRecipe.Description, satisfaction.ingredients.Length, satisfiedCount);
		}
		catch (Exception e)
		{
			// Format errors are logged along with the template, and the label keeps its previous
			// text.
			Debug.LogErrorFormat("Error with format '{0}'", format);
			Debug.LogException(e);
		}
	}
}
