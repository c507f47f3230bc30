/*
 * Shows the store price for a gacha offer on a UI Text. Setup resolves the offer id and restarts a
 * coroutine. That coroutine follows the offer to its first valid step-up gacha offer and lets
 * OffersManager write its price into the text.
 */
using System.Collections.Generic;
using System.Collections;
using DORTATIA.Config;
using DORTATIA.Protocol;
using UnityEngine.UI;
using UnityEngine;

[RequireComponent(typeof(Text))]
public class IAPGachaOfferPriceText : MonoBehaviour, ITemplateAssetElement
{
	//------------------------------------------------------
	public Scene analyticsFromScene { get; set; }
	public string analyticsFromInfo { get; set; }

	//------------------------------------------------------

	[TemplateSymbol(TemplateSymbolType.GachaOffer)]
	public string gachaOfferId;
	//------------------------------------------------------
	
	private Coroutine vendorPriceTask;
	public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source)
	{
		// Stopping the earlier lookup keeps a stale result from overwriting the text for the newly
		// resolved offer.
		if (vendorPriceTask != null)
		{
			StopCoroutine(vendorPriceTask);
			vendorPriceTask = null;
		}
		vendorPriceTask = StartCoroutine(UpdatePriceDisplay( view.GetReplacement( gachaOfferId ) ));
	}
	
	IEnumerator UpdatePriceDisplay(string templateReplacedOfferId)
	{
		GachaOffer initialOffer = ConfigManager.Data.GachaOffers[templateReplacedOfferId];
		// The price comes from the first valid step-up offer, not necessarily the configured one.
		GachaOffer curOffer = initialOffer.FirstValidStepUpOffer;
		PurchasableOffer offer = new PurchasableOffer(DORTATIA.Config.PurchasableOfferType.Gacha, curOffer.GachaOfferId);
		Text text = GetComponent<Text>();
		IEnumerator priceLookup = OffersManager.RetrieveIAPPriceDisplay(offer, text);
		// Manually steps the inner enumerator and forwards every yielded value, so waits inside
		// the lookup still apply.
		while (priceLookup.MoveNext())
			yield return priceLookup.Current;
	}
}
