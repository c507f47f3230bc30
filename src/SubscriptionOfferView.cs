/*
 * Template view for a subscription offer. It shows the offer's vendor price and supplies VIP
 * template values from the player's profile. Setup writes the store's current price text at once.
 * If no price is available yet, it starts a polling coroutine that re-runs Setup when a price
 * appears. The implicit values come entirely from VipManager.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine.UI;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol;
using UnityEngine;

public class SubscriptionOfferView : TemplateAssetView<SubscriptionOffer>
{
	//------------------------------------------------------
	public Text priceText;
	private string vendorPrice;
	private Coroutine vendorPriceTask;
	public DarkenButton buyButton;

	//------------------------------------------------------
	
	public override void ResetForPool()
	{
		vendorPrice = string.Empty;
	}

	public override void Setup(SubscriptionOffer model, AssetLoader loader, List<string> withTemplates)
	{
		// Any earlier poll is stopped so it cannot re-run Setup with a previous model.
		if (vendorPriceTask != null)
		{
			StopCoroutine(vendorPriceTask);
			vendorPriceTask = null;
		}
		string vendorProductId = ConfigManager.Data.IapProducts[model.IapProductId].VendorProductId;
		if ( !Singleton<StoreManager>.instance.PriceDisplayAvailable (vendorProductId) )
		{
			// Polling is started, but Setup still goes on to show the store's current display
			// text.
			vendorPriceTask = StartCoroutine(WaitForVendorPrice(model, loader, withTemplates));
		}

		vendorPrice = Singleton<StoreManager>.instance.PriceDisplayForVendorProductId(vendorProductId);
		if (priceText != null)
		{
			priceText.text = vendorPrice;
		}

		base.Setup(model, loader, withTemplates);
	}

	public override void PromiseImplicits(System.Action<TemplateSymbolType, string> addImplicit)
	{
		// The promised keys come from VipManager, matched by DeliverVipImplicits below.
		VipManager.PromiseVipImplicits( addImplicit );
	}
	
	public override void DeliverImplicits(Dictionary<string, string> replacements)
	{
		// Values come from the player's current VIP info, not from the offer model.
		VipManager.DeliverVipImplicits( ProfileManager.Player.VipInfo, replacements );		
	}

	private IEnumerator WaitForVendorPrice(SubscriptionOffer offer, AssetLoader loader, List<string> withTemplates)
	{
		// The price is checked at cumulative 0.25, 1.25, 3.25, 6.25 and 10.25 seconds, and polling
		// stops at the first hit or after the last check.
		float[] seconds = new float[] { 0.25f, 1.0f, 2.0f, 3.0f, 4.0f };
		foreach( float second in seconds)
		{
			yield return new WaitForSeconds(second);

			string vendorProductId = ConfigManager.Data.IapProducts[offer.IapProductId].VendorProductId;
			VendorProductPrice vendorProductPrice = Singleton<StoreManager>.instance.GetVendorProductPrice(vendorProductId);
			if (vendorProductPrice != null)
			{
				vendorPrice = vendorProductPrice.priceDisplay;
				Setup(offer, loader, withTemplates);
				yield break;
			}
		}
	}
}
