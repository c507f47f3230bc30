/*
 * Template view for an inbox campaign offer that shows its vendor price and a template flag for
 * whether the player owns the campaign. Setup writes whatever price text the store has right away.
 * If the price is not yet available, it also starts a polling coroutine that re-runs Setup once a
 * price appears. DeliverImplicits supplies the ownership flag from the model kept by Setup.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine.UI;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol;
using UnityEngine;

public class InboxCampaignOfferView : TemplateAssetView<InboxCampaignOffer>
{
	//------------------------------------------------------
	public Text priceText;
	private string vendorPrice;
	private Coroutine vendorPriceTask;
	public DarkenButton buyButton;

	//------------------------------------------------------
	private InboxCampaignOffer info;

	//------------------------------------------------------
	
	public override void ResetForPool()
	{
		vendorPrice = string.Empty;
	}

	public override void Setup(InboxCampaignOffer model, AssetLoader loader, List<string> withTemplates)
	{
		// Kept so DeliverImplicits can check ownership; before any Setup it is null and the flag
		// stays empty.
		info = model;

		if (vendorPriceTask != null)
		{
			StopCoroutine(vendorPriceTask);
			vendorPriceTask = null;
		}
		string vendorProductId = ConfigManager.Data.IapProducts[model.IapProductId].VendorProductId;
		if ( !Singleton<StoreManager>.instance.PriceDisplayAvailable (vendorProductId) )
		{
			// Polling starts, but Setup still continues below with whatever display text the store
			// currently returns.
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
		// The key promised here must match the one added in DeliverImplicits.
		addImplicit(TemplateSymbolType.Flag, "ic.owned.visible");
	}
	
	public override void DeliverImplicits(Dictionary<string, string> replacements)
	{
		bool ownsCampaign = false;
		if (info != null)
		{
			Player player = ProfileManager.Player;
			ownsCampaign = InboxCampaignOffer.PlayerOwnsOffer(player, info.InboxCampaignId);
		}

		// The flag is "YES" when owned and an empty string otherwise.
		replacements.Add("ic.owned.visible", ownsCampaign ? "YES" : string.Empty);
	}

	private IEnumerator WaitForVendorPrice(InboxCampaignOffer offer, AssetLoader loader, List<string> withTemplates)
	{
		// Waits between checks, so the price is polled at 0.25, 1.25, 3.25, 6.25 and 10.25
		// seconds; after the last miss it gives up silently.
		float[] seconds = new float[] { 0.25f, 1.0f, 2.0f, 3.0f, 4.0f };
		foreach( float second in seconds)
		{
			yield return new WaitForSeconds(second);

			string vendorProductId = ConfigManager.Data.IapProducts[offer.IapProductId].VendorProductId;
			VendorProductPrice vendorProductPrice = Singleton<StoreManager>.instance.GetVendorProductPrice(vendorProductId);
			if (vendorProductPrice != null)
			{
				vendorPrice = vendorProductPrice.priceDisplay;
				// Running Setup again redraws the price text and templates now that the store has
				// a price.
				Setup(offer, loader, withTemplates);
				yield break;
			}
		}
	}
}
