/*
 * Holds what a card celebration modal needs: the animation prefab, screen positions and sizes for
 * both card groups, and the card key strings for each side. The Add methods build keys with
 * TemplateAssetGenericCard.KeyForLoot and append them to the list they are given. List order
 * decides which view root each card lands on.
 */
using UnityEngine;
using System.Collections.Generic;

public class CardCelebrationModalModel : SceneModel
{
	public GameObject animationPrefab;
	
	public Vector3 inputCardScreenPosition;
	public Rect inputCardSize;
	public Vector3 outputCardScreenPosition;
	public Rect outputCardSize;

	public List<string> inputCardStrings = new List<string>();
	public List<string> outputCardStrings = new List<string>();
	/// <summary>
	/// When true, the controller waits for the view on appear and starts the animation once the
	/// modal has appeared.
	/// </summary>
	public bool autoAnimateOnAppear;

	#region SceneModel overrides

	public override BackgroundLayout BackgroundLayout
	{
		get { return default(BackgroundLayout); }
	}
	
	public override ChromeLayout ChromeLayout
	{
		get { return ChromeLayout.None; }
	}
	
	public override NavigationBarLayout NavigationBarLayout
	{
		get { return NavigationBarLayout.None; }
	}

	public override Scene scene
	{
		get { return Scene.CardCelebration; }
	}

	#endregion

	#region Public

	/// <summary>
	/// Matches the exact runtime type, so subclasses and other types add nothing. The level
	/// argument is Level plus one, so a level 4 hero gives a level 5 key. Relics pass 0 where
	/// heroes pass AwakeningLevel.
	/// </summary>
	public void	AddOwnedObjectToList(object obj, List<string> list, bool largeCard = false)
	{
		if(obj.GetType() == typeof(DORTATIA.Profile.Hero))
		{
			DORTATIA.Profile.Hero outputHero = obj as DORTATIA.Profile.Hero;
			string cardString = TemplateAssetGenericCard.KeyForLoot(DORTATIA.Config.LootItemType.Hero, outputHero.ConfigHeroId, outputHero.Level + 1, outputHero.AwakeningLevel, largeCard);
			list.Add(cardString);
		}
		else if(obj.GetType() == typeof(DORTATIA.Profile.Relic))
		{
			DORTATIA.Profile.Relic outputRelic = obj as DORTATIA.Profile.Relic;
			string cardString = TemplateAssetGenericCard.KeyForLoot(DORTATIA.Config.LootItemType.Relic, outputRelic.ConfigRelicId, outputRelic.Level + 1, 0, largeCard);
			list.Add(cardString);
		}
	}

	/// <summary>
	/// Uses the same exact-type dispatch; amount fills the slot owned objects use for level, so 3
	/// catalysts give a key carrying 3.
	/// </summary>
	public void	AddConfigObjectToList(object obj, int amount, List<string> list, bool largeCard = false)
	{
		if(obj.GetType() == typeof(DORTATIA.Config.Catalyst))
		{
			DORTATIA.Config.Catalyst catalyst = obj as DORTATIA.Config.Catalyst;
			string cardString = TemplateAssetGenericCard.KeyForLoot(DORTATIA.Config.LootItemType.Catalyst, catalyst.CatalystId, amount, 0, largeCard);
			list.Add(cardString);
		}
		else if(obj.GetType() == typeof(DORTATIA.Config.Crate))
		{
			DORTATIA.Config.Crate crate = obj as DORTATIA.Config.Crate;
			string cardString = TemplateAssetGenericCard.KeyForLoot(DORTATIA.Config.LootItemType.Crate, crate.CrateID, amount, 0, largeCard);
			list.Add(cardString);
		}
		else if(obj.GetType() == typeof(DORTATIA.Config.Currency))
		{
			DORTATIA.Config.Currency currency = obj as DORTATIA.Config.Currency;
			string cardString = TemplateAssetGenericCard.KeyForLoot(DORTATIA.Config.LootItemType.Currency, currency.CurrencyId, amount, 0, largeCard);
			list.Add(cardString);
		}
		else if(obj.GetType() == typeof(DORTATIA.Config.Scroll))
		{
			DORTATIA.Config.Scroll scroll = obj as DORTATIA.Config.Scroll;
			string cardString = TemplateAssetGenericCard.KeyForLoot(DORTATIA.Config.LootItemType.Scroll, scroll.ScrollId, amount, 0, largeCard);
			list.Add(cardString);
		}
	}

	#endregion Public
}
