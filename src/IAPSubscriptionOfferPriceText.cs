/*
 * Shows the store price for a subscription offer on a UI Text. Setup resolves the offer id and
 * restarts a coroutine that asks OffersManager to fill the text for that offer.
 */
using System.Collections.Generic;
using System.Collections;
using DORTATIA.Config;
using DORTATIA.Protocol;
using UnityEngine.UI;
using UnityEngine;

[RequireComponent(typeof(Text))]
public class IAPSubscriptionOfferPriceText : MonoBehaviour, ITemplateAssetElement
{
	//------------------------------------------------------
	public Scene analyticsFromScene { get; set; }
	public string analyticsFromInfo { get; set; }

	//------------------------------------------------------

	[TemplateSymbol(TemplateSymbolType.SubscriptionOffer)]
	public string subscriptionOfferId;
	//------------------------------------------------------
	
	private Coroutine vendorPriceTask;
	public void Setup(AssetLoader loader, TemplateSource view, MonoBehaviour source)
	{
		// Stopping the old coroutine keeps an earlier offer's price from landing after the new
		// one.
		if (vendorPriceTask != null)
		{
			StopCoroutine(vendorPriceTask);
			vendorPriceTask = null;
		}
		vendorPriceTask = StartCoroutine(UpdatePriceDisplay( view.GetReplacement( subscriptionOfferId ) ));
	}
	
	IEnumerator UpdatePriceDisplay(string templateReplacedOfferId)
	{
		// Unlike the card and gacha variants, no step-up lookup happens here; the resolved id is
		// used directly.
		PurchasableOffer offer = new PurchasableOffer(DORTATIA.Config.PurchasableOfferType.Subscription, templateReplacedOfferId);
		Text text = GetComponent<Text>();
		IEnumerator priceLookup = OffersManager.RetrieveIAPPriceDisplay(offer, text);
		// Steps the inner lookup manually and yields its values so its waits carry through.
		while (priceLookup.MoveNext())
			yield return priceLookup.Current;
	}
}
