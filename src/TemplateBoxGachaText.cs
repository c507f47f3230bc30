/*
 * Fills a TextMeshPro label with a gacha offer's currency cost and loot box draw count. Awake
 * turns the localized text into a two-slot format string. Setup formats it with the offer's
 * values, or with empty strings when the offer is not a loot box. Format errors are logged and
 * leave the text unchanged.
 */
using System;
using UnityEngine;
using TMPro;
using DORTATIA.Protocol;
using DORTATIA.Config;

[RequireComponent(typeof(TextMeshProUGUI))]
public class TemplateBoxGachaText : MonoBehaviour, ITemplateAssetElement
{
	//------------------------------------------------------
	public Scene analyticsFromScene { get; set; }
	public string analyticsFromInfo { get; set; }
	//------------------------------------------------------

	[TemplateSymbol(TemplateSymbolType.GachaOffer)]
	public string gachaOfferId;

	//------------------------------------------------------

	private TextMeshProUGUI text;
	private string format;

	/// <summary>
	/// Built once in Awake, so Setup always formats from the original localized text.
	/// </summary>
	private void Awake ()
	{
		text = this.GetComponent<TextMeshProUGUI>();
		int formatArg = -1;
		// Placeholders are numbered in order, so "{lootbox.cost}" becomes "{0}" and
		// "{lootbox.draws}" becomes "{1}", matching the argument order in Setup.
		format = text.localizedText.Replace("{lootbox.cost", "{" + ++formatArg)
									.Replace("{lootbox.draws", "{" + ++formatArg);
	}

	public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source)
	{
		string iconCost = string.Empty;
		string lootBoxDraws = string.Empty;

		string curGachaOfferId = view.GetReplacement( gachaOfferId );
		GachaOffer gachaOffer = ConfigManager.Data.GachaOffers[curGachaOfferId];

		// Offers that are not loot boxes fill both slots with empty strings.
		if (gachaOffer.IsLootBox()) 
		{
			iconCost = Util.Format("{0}", gachaOffer.CurrencyCost);
			lootBoxDraws = Util.Format("{0}", gachaOffer.LootBoxDraws);
		} 

		try
		{
			text.text = Util.Format(format, iconCost, lootBoxDraws);
		}
		catch (Exception e)
		{
			Debug.LogErrorFormat( "Error with format '{0}'", format );
			Debug.LogException( e );
		}
	}
}
