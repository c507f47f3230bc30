/*
 * Template view for one store product. It shows a vendor price or a status label and supplies the
 * product's fields as sp.* template values. Setup records the model and, for vendor-billed
 * products, looks up the platform price. The label reads Purchasing when a purchase is incomplete.
 * When no price exists yet it reads Loading, and polling re-runs Setup once the price appears.
 * DeliverImplicits reads the recorded product and the current vendorPrice to fill the
 * replacements.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DORTATIA.Protocol;
using DORTATIA.Config;
using DORTATIA.Profile;
using TMPro;

public class StoreProductInstanceView : TemplateAssetView<StoreProduct>, IStaticLocalizer
{
	//------------------------------------------------------

	[System.NonSerialized]
	private StoreProduct implicitsStoreProduct = null;
	[System.NonSerialized]
	private StoreProduct storeProduct = null;
	private string vendorPrice;

	public Text priceText;

	//------------------------------------------------------
	private Coroutine vendorPriceTask;
	/// <summary>
	/// True only between a pool reset and the next Setup; it picks which stored product
	/// DeliverImplicits reads.
	/// </summary>
	private bool useImplicitsStoreProduct = true;
	//------------------------------------------------------
	
	public override void ResetForPool()
	{
		// Clears every per-product value, so a pooled view has no leftover product, price or
		// analytics info.
		useImplicitsStoreProduct = true;
		implicitsStoreProduct = null;
		storeProduct = null;
		vendorPrice = string.Empty;
		this.analyticsInfo = string.Empty;
	}

	public override void Setup(StoreProduct model, AssetLoader loader, List<string> withTemplates)
	{
		// Both product fields are set to the same model here.
		useImplicitsStoreProduct = false; 
		storeProduct = model;
		implicitsStoreProduct = model;


		if (vendorPriceTask != null)
		{
			StopCoroutine(vendorPriceTask);
			vendorPriceTask = null;
		}

		// Only vendor-billed products touch vendorPrice; for others it keeps its current value,
		// which is empty after a pool reset.
		if (storeProduct.BillingType == StoreProductBillingType.Vendor)
		{
			string vendorProductId = Singleton<StoreManager>.instance.LegacyStoreToPlatformVendorProductId(storeProduct.StoreProductId);
			VendorProductPrice vendorProductPrice = Singleton<StoreManager>.instance.GetVendorProductPrice(vendorProductId);
			if (vendorProductPrice != null)
			{
				string priceDisplay = vendorProductPrice.priceDisplay;
				// A price that is found is replaced by the Purchasing label while that product's
				// purchase is still incomplete.
				if ( Singleton<StoreManager>.instance.IsProductPurchaseIncomplete(storeProduct.StoreProductId) )
				{
					priceDisplay = STORE_PRODUCT_INSTANCE_PURCHASING;
				}
				vendorPrice = priceDisplay;
			}
			else
			{
				// Loading is shown until WaitForVendorPrice finds a price and re-runs Setup.
				vendorPrice = STORE_PRODUCT_INSTANCE_LOADING;
				vendorPriceTask = StartCoroutine(WaitForVendorPrice(storeProduct, loader, withTemplates));
			}
		}

		if (priceText != null)
		{
			priceText.text = vendorPrice;
		}

		// The analytics info is the product's item id.
		this.analyticsInfo = (model != null) ? model.ItemId : string.Empty;


		// By this point vendorPrice and priceText are already settled for this product.
		base.Setup(storeProduct, loader, withTemplates);
	}

	/// <summary>
	/// Each key promised here is added in DeliverImplicits.
	/// </summary>
	public override void PromiseImplicits(System.Action<TemplateSymbolType, string> addImplicit)
	{
		addImplicit(TemplateSymbolType.String, "sp.title");
		addImplicit(TemplateSymbolType.String, "sp.display");
		addImplicit(TemplateSymbolType.String, "sp.details");
		addImplicit(TemplateSymbolType.AsyncCurrencyIconLarge, "sp.itemId");
		addImplicit(TemplateSymbolType.String, "sp.amount");
		addImplicit(TemplateSymbolType.String, "sp.vendorPrice");
		addImplicit(TemplateSymbolType.Flag, "sp.recurring");
		addImplicit(TemplateSymbolType.Flag, "sp.recurringActive");
		addImplicit(TemplateSymbolType.AsyncCurrencyIconSmall, "sp.billingCurrencyId");
		addImplicit(TemplateSymbolType.String, "sp.billingCurrencyPrice");
		addImplicit(TemplateSymbolType.Flag, "sp.isBillingTypeCurrency");
	}
	
	public override void DeliverImplicits(Dictionary<string, string> replacements)
	{
		string yes = STORE_PRODUCT_INSTANCE_YES;
		string title = string.Empty;
		string display = string.Empty;
		string details = string.Empty;
		string itemId = string.Empty;
		string amount = string.Empty;
		string vendorPriceString = string.Empty;
		string recurringActive = string.Empty;
		string isBillingTypeCurrency = string.Empty;
		string billingCurrencyId = string.Empty;
		string billingCurrencyPrice = string.Empty;
		string recurring = string.Empty;

		StoreProduct product = useImplicitsStoreProduct ? implicitsStoreProduct : storeProduct;
		// With no product, nothing is added, so none of the promised keys are delivered.
		if (product != null)
		{
			title = product.Title;
			display = product.Display;
			details = product.Details;
			itemId = product.ItemId;
			// Recurring products report their lifetime amount, and others report their single
			// amount.
			amount = product.Recurring ? product.GetLifetimeAmount().ToString() : product.Amount.ToString();
			vendorPriceString = vendorPrice;
			recurringActive = RecurringProductUtil.IsProductActive(product.StoreProductId) ? yes : string.Empty;
			recurring = product.Recurring ? yes : string.Empty;
			// Flags use the localized YES for true and an empty string for false.
			isBillingTypeCurrency = product.BillingType == StoreProductBillingType.Currency ? yes : string.Empty;
			billingCurrencyId = product.BillingCurrencyId;
			billingCurrencyPrice = product.BillingPrice.ToString();
			replacements.Add("sp.title", title);
			replacements.Add("sp.display", display);
			replacements.Add("sp.details", details);
			replacements.Add("sp.itemId", itemId);
			replacements.Add("sp.amount", amount);
			replacements.Add("sp.vendorPrice", vendorPriceString);
			replacements.Add("sp.recurring", recurring);
			replacements.Add("sp.recurringActive", recurringActive);
			replacements.Add("sp.billingCurrencyId", billingCurrencyId);
			replacements.Add("sp.billingCurrencyPrice", billingCurrencyPrice);
			replacements.Add("sp.isBillingTypeCurrency", isBillingTypeCurrency);
		}
	}
	/// <summary>
	/// Localized label with a fallback text, shown in place of the price while a purchase is
	/// incomplete.
	/// </summary>
	static private LocalizedString STORE_PRODUCT_INSTANCE_PURCHASING = LocalizedString.Create("STORE_PRODUCT_INSTANCE_PURCHASING", "Purchasing...");
	static private LocalizedString STORE_PRODUCT_INSTANCE_LOADING = LocalizedString.Create("STORE_PRODUCT_INSTANCE_LOADING", "Loading...");
	static private LocalizedString STORE_PRODUCT_INSTANCE_YES = LocalizedString.Create("STORE_PRODUCT_INSTANCE_YES", "YES");

	/// <summary>
	/// Polls at cumulative 0.25, 1.25, 3.25, 6.25 and 10.25 seconds; after the fifth miss the
	/// Loading label stays.
	/// </summary>
	private IEnumerator WaitForVendorPrice(StoreProduct storeProduct, AssetLoader loader, List<string> withTemplates)
	{
		float[] seconds = new float[] { 0.25f, 1.0f, 2.0f, 3.0f, 4.0f };
		foreach( float second in seconds)
		{
			yield return new WaitForSeconds(second);

			string vendorProductId = Singleton<StoreManager>.instance.LegacyStoreToPlatformVendorProductId(storeProduct.StoreProductId);
			VendorProductPrice vendorProductPrice = Singleton<StoreManager>.instance.GetVendorProductPrice(vendorProductId);
			if (vendorProductPrice != null)
			{
				vendorPrice = vendorProductPrice.priceDisplay;
				// Re-running Setup takes the found-price branch and refreshes the label and
				// templates.
				Setup(storeProduct, loader, withTemplates);
				yield break;
			}
		}
	}
}
