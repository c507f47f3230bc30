/*
 * Fills a TextMeshPro label from a localized template whose named placeholders are turned, once,
 * into numbered format slots. Each offer-kind setup calls Init, gathers that kind's values and
 * passes all seventeen slot values to Util.Format in slot order. Slots a kind does not supply get
 * empty strings. A formatting error is logged and leaves the label's earlier text in place.
 */
using System;
using TMPro;
using UnityEngine;
using DORTATIA.Config;
using DORTATIA.Profile;

[RequireComponent(typeof(TextMeshProUGUI))]
public class StoreOfferText : StoreOfferElement
{
	/// <summary>
	/// Set on the first Init, so localizedText is read only once and later changes to it are not
	/// picked up.
	/// </summary>
	private bool initialized;

	private TextMeshProUGUI text;

	private string format = string.Empty;

	private void Init()
	{
		if (!initialized)
		{
			initialized = true;
			text = GetComponent<TextMeshProUGUI>();
			int index = -1;
			// Each placeholder prefix becomes the next index: currency.cost 0,
			// subscription.player.vip.level 1, gem.amount 2, gempass
			// amount/claim/next/total/remaining 3-7, inboxcampaign claim/next/total/remaining
			// 8-11, title 12, display 13, details 14, stock 15, lootbox.draws 16. Only the prefix
			// is replaced, so '{gem.amount}' becomes '{2}' and whatever follows the name is kept.
			// Reordering these calls shifts the indices away from the argument order in the
			// Deliver methods.
			format = text.localizedText.Replace("{currency.cost", "{" + ++index).Replace("{subscription.player.vip.level", "{" + ++index).Replace("{gem.amount", "{" + ++index)
				.Replace("{gempass.amount", "{" + ++index)
				.Replace("{gempass.claim", "{" + ++index)
				.Replace("{gempass.next", "{" + ++index)
				.Replace("{gempass.total", "{" + ++index)
				.Replace("{gempass.remaining", "{" + ++index)
				.Replace("{inboxcampaign.claim", "{" + ++index)
				.Replace("{inboxcampaign.next", "{" + ++index)
				.Replace("{inboxcampaign.total", "{" + ++index)
				.Replace("{inboxcampaign.remaining", "{" + ++index)
				.Replace("{title", "{" + ++index)
				.Replace("{display", "{" + ++index)
				.Replace("{details", "{" + ++index)
				.Replace("{stock", "{" + ++index)
				.Replace("{lootbox.draws", "{" + ++index);
		}
	}

	public override void SetupCardOffer(AssetLoader loader, DORTATIA.Config.CardOffer offer, DORTATIA.Config.StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
	{
		Init();
		DeliverCardTexts(offer);
	}

	private void DeliverCardTexts(DORTATIA.Config.CardOffer offer)
	{
		LocalizedString name = offer.Name;
		LocalizedString description = offer.Description;
		// IAP card offers show no currency cost in slot 0.
		string currencyCost = ((!offer.IsIAP) ? Util.Format("{0}", offer.CurrencyCost) : string.Empty);
		string stock = string.Empty;
		// MaxInventory 0 means unlimited stock. Otherwise 0 available shows sold out, and 3
		// available fills the remaining-count format with 3.
		if (offer.MaxInventory == 0)
		{
			stock = LocalizedStoreStrings.STORE_INVENTORY_UNLIMITED;
		}
		else
		{
			int availableInventory = offer.AvailableInventory;
			stock = ((availableInventory != 0) ? Util.Format(LocalizedStoreStrings.STORE_INVENTORY_REMAIN_FORMAT, availableInventory) : (string)LocalizedStoreStrings.STORE_INVENTORY_SOLD_OUT);
		}
		try
		{
			// The card name and description fill the display (13) and details (14) slots; title
			// (12) stays empty.
			text.text = Util.Format(format, currencyCost, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, name, description, stock, string.Empty);
		}
		catch (Exception exception)
		{
			// The logged text is the converted format with numbered slots, not the original
			// localized template.
			Debug.LogErrorFormat("Error with format '{0}'", format);
			Debug.LogException(exception);
		}
	}

	public override void SetupGachaOffer(AssetLoader loader, DORTATIA.Config.GachaOffer offer, DORTATIA.Config.StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
	{
		Init();
		// An IAP gacha offer blanks the label entirely instead of formatting it.
		if (!offer.IsIAP)
		{
			string boxDraws = string.Empty;
			if (offer.IsLootBox())
			{
				// The draw count fills slot 16 only for loot boxes; other gacha offers leave it
				// empty.
				boxDraws = Util.Format("{0}", offer.LootBoxDraws);
			}
			DeliverGachaTexts(offer.CurrencyCost, offer.Name, boxDraws);
		}
		else
		{
			DeliverEmptyText();
		}
	}

	private void DeliverGachaTexts(int currencyCost, string display, string boxDraws)
	{
		try
		{
			text.text = Util.Format(format, currencyCost, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, display, string.Empty, string.Empty, boxDraws);
		}
		catch (Exception exception)
		{
			Debug.LogErrorFormat("Error with format '{0}'", format);
			Debug.LogException(exception);
		}
	}

	/// <summary>
	/// Legacy store product offers leave the label unchanged.
	/// </summary>
	public override void SetupLegacyStoreProductOffer(AssetLoader loader, DORTATIA.Config.LegacyStoreProductOffer offer, DORTATIA.Config.StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
	{
	}

	public override void SetupSubscriptionOffer(AssetLoader loader, DORTATIA.Config.SubscriptionOffer offer, DORTATIA.Config.StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
	{
		Init();
		// Slot 1 takes the player's VIP level display; display and details go to slots 13 and 14.
		DeliverSubscriptionTexts(player.GetVipLevelDisplay(), offer.Display, offer.Details);
	}

	private void DeliverSubscriptionTexts(string playerVipLevelDisplay, string display, string details)
	{
		try
		{
			text.text = Util.Format(format, string.Empty, playerVipLevelDisplay, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, display, details, string.Empty, string.Empty);
		}
		catch (Exception exception)
		{
			Debug.LogErrorFormat("Error with format '{0}'", format);
			Debug.LogException(exception);
		}
	}

	public override void SetupInboxCampaignOffer(AssetLoader loader, DORTATIA.Config.InboxCampaignOffer offer, DORTATIA.Config.StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
	{
		Init();
		DeliverInboxCampaignTexts(offer.Display, offer.Details);
	}

	private void DeliverInboxCampaignTexts(string display, string details)
	{
		try
		{
			text.text = Util.Format(format, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, display, details, string.Empty, string.Empty);
		}
		catch (Exception exception)
		{
			Debug.LogErrorFormat("Error with format '{0}'", format);
			Debug.LogException(exception);
		}
	}

	public override void SetupGemOffer(AssetLoader loader, DORTATIA.Config.GemOffer offer, DORTATIA.Config.StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
	{
		Init();
		StoreProduct storeProduct = ConfigManager.Data.StoreProducts[offer.StoreProductId];
		DeliverGemTexts(storeProduct.Amount, storeProduct.Title, storeProduct.Display, storeProduct.Details);
	}

	private void DeliverGemTexts(int amount, string title, string display, string details)
	{
		try
		{
			// The gem amount goes to slot 2, and the product's title, display and details go to
			// slots 12-14.
			text.text = Util.Format(format, string.Empty, string.Empty, amount, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, title, display, details, string.Empty, string.Empty);
		}
		catch (Exception exception)
		{
			Debug.LogErrorFormat("Error with format '{0}'", format);
			Debug.LogException(exception);
		}
	}

	public override void SetupGemPassOffer(AssetLoader loader, DORTATIA.Config.GemPassOffer offer, DORTATIA.Config.StoreInventoryItem item, Player player, MonoBehaviour source, TemplateSource view)
	{
		Init();
		StoreProduct storeProduct = ConfigManager.Data.StoreProducts[offer.StoreProductId];
		// Without the purchase in the profile, only amount and total can be shown; the claim, next
		// and remaining slots render empty.
		if (RecurringProductUtil.IsProductInProfile(storeProduct.StoreProductId, player))
		{
			DORTATIA.Profile.RecurringProduct purchasedRecurringProduct = RecurringProductUtil.GetPurchasedRecurringProduct(offer.StoreProductId, player);
			int estimatedRemainingClaims = RecurringProductUtil.GetEstimatedRemainingClaims(purchasedRecurringProduct);
			// This value is passed as the claim argument and estimatedRemainingClaims as
			// remaining. With RecurringCount 30 and 12 estimated remaining, claim is 18, next 19
			// and remaining 12, the same counts StoreOfferCountVisibility compares.
			int remaining = storeProduct.RecurringCount - estimatedRemainingClaims;
			int next = remaining + 1;
			DeliverGemPassTexts(storeProduct.Amount, storeProduct.RecurringCount, remaining, next, estimatedRemainingClaims, storeProduct.Title, storeProduct.Display, storeProduct.Details);
		}
		else
		{
			DeliverGemPassTexts(storeProduct.Amount, storeProduct.RecurringCount, storeProduct.Title, storeProduct.Display, storeProduct.Details);
		}
	}

	private void DeliverGemPassTexts(int amount, int total, string title, string display, string details)
	{
		try
		{
			text.text = Util.Format(format, string.Empty, string.Empty, string.Empty, amount, string.Empty, string.Empty, total, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, title, display, details, string.Empty, string.Empty);
		}
		catch (Exception exception)
		{
			Debug.LogErrorFormat("Error with format '{0}'", format);
			Debug.LogException(exception);
		}
	}

	/// <summary>
	/// Slots 3-7 carry amount, claim, next, total and remaining in that order, matching the indices
	/// set in Init.
	/// </summary>
	private void DeliverGemPassTexts(int amount, int total, int claim, int next, int remaining, string title, string display, string details)
	{
		try
		{
			text.text = Util.Format(format, string.Empty, string.Empty, string.Empty, amount, claim, next, total, remaining, string.Empty, string.Empty, string.Empty, string.Empty, title, display, details, string.Empty, string.Empty);
		}
		catch (Exception exception)
		{
			Debug.LogErrorFormat("Error with format '{0}'", format);
			Debug.LogException(exception);
		}
	}

	/// <summary>
	/// Used only by the IAP gacha path.
	/// </summary>
	private void DeliverEmptyText()
	{
		text.text = string.Empty;
	}
}
