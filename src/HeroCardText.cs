using System.Linq;
using UnityEngine;
using TMPro;
using DORTATIA.Config;

/// <summary>
/// The line of a hero card that names the hero's types: the shown ones joined by ", ", hidden
/// types left out, or HERO_CARD_NO_TYPES for a hero with none; empty for no hero.
/// </summary>
[RequireComponent(typeof(TextMeshProUGUI))]
public class HeroCardText : MonoBehaviour
{
	public static readonly LocalizedString HERO_CARD_NO_TYPES = LocalizedString.Create("HERO_CARD_NO_TYPES", "NO TYPES");

	public void Setup(DORTATIA.Profile.Hero hero)
	{
		string text = hero == null ? string.Empty : (string)HERO_CARD_NO_TYPES;
		var heroTypes = hero == null ? new HeroType[0] : hero.ConfigHero.HeroTypes;
		if (heroTypes.Length > 0)
		{
			text = string.Join(", ", heroTypes.Where(heroType => !heroType.HideInUi).Select(heroType => (string)heroType.Display));
		}
		GetComponent<TextMeshProUGUI>().text = text;
	}
}
