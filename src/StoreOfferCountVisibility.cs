/*
 * Shows or hides its own game object for a store offer by comparing a template number against a
 * count taken from a gem pass product. SetupGemPassOffer runs that comparison for the four gem
 * pass modes. Every other offer kind, and the Always mode, goes through CommonCheckIsVisible,
 * which only tells Always apart from the other modes. The invert flag flips whichever result is
 * reached before SetActive is called.
 */
using System;
using UnityEngine;
using DORTATIA.Config;

public class StoreOfferCountVisibility : StoreOfferElement
{
	[Serializable]
	public enum Operation
	{
		GreaterThan,
		GreaterThanEqual,
		Equal,
		LessThanEqual,
		LessThan
	}

	public enum StoreOfferShowCount
	{
		Always,
		GemPassClaim,
		GemPassNext,
		GemPassTotal,
		GemPassRemaining
	}

	/// <summary>
	/// Resolved through the TemplateSource and parsed as an integer; it is always the left side of
	/// the comparison in IsVisible.
	/// </summary>
	[TemplateSymbol(DORTATIA.Config.TemplateSymbolType.Number)]
	public string targetCount;

	public StoreOfferShowCount showCount;

	public bool invert;

	/// <summary>
	/// Applied as target OP count, so GreaterThan is true when the target exceeds the count, not
	/// when the count exceeds the target.
	/// </summary>
	public Operation operation = Operation.Equal;

	public override void SetupCardOffer(AssetLoader loader, DORTATIA.Config.CardOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		base.gameObject.SetActive(CommonCheckIsVisible());
	}

	public override void SetupGachaOffer(AssetLoader loader, DORTATIA.Config.GachaOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		base.gameObject.SetActive(CommonCheckIsVisible());
	}

	public override void SetupLegacyStoreProductOffer(AssetLoader loader, DORTATIA.Config.LegacyStoreProductOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		base.gameObject.SetActive(CommonCheckIsVisible());
	}

	public override void SetupSubscriptionOffer(AssetLoader loader, DORTATIA.Config.SubscriptionOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		base.gameObject.SetActive(CommonCheckIsVisible());
	}

	public override void SetupInboxCampaignOffer(AssetLoader loader, DORTATIA.Config.InboxCampaignOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		base.gameObject.SetActive(CommonCheckIsVisible());
	}

	public override void SetupGemOffer(AssetLoader loader, DORTATIA.Config.GemOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		base.gameObject.SetActive(CommonCheckIsVisible());
	}

	public override void SetupGemPassOffer(AssetLoader loader, DORTATIA.Config.GemPassOffer offer, DORTATIA.Config.StoreInventoryItem item, DORTATIA.Profile.Player player, MonoBehaviour source, TemplateSource view)
	{
		switch (showCount)
		{
		case StoreOfferShowCount.GemPassClaim:
		case StoreOfferShowCount.GemPassNext:
		case StoreOfferShowCount.GemPassRemaining:
		case StoreOfferShowCount.GemPassTotal:
		{
			// A bad or missing targetCount comes back as 0 rather than stopping setup, so the
			// comparison then runs against zero.
			int targetValue = GetTargetValue(view);
			bool visible = false;
			StoreProduct storeProduct = ConfigManager.Data.StoreProducts[offer.StoreProductId];
			// Total needs only config. The other counts need the purchase in the profile; without
			// it, visible stays false, so the object is hidden unless invert is set.
			if (showCount == StoreOfferShowCount.GemPassTotal)
			{
				visible = IsVisible(operation, targetValue, storeProduct.RecurringCount);
			}
			else if (RecurringProductUtil.IsProductInProfile(storeProduct.StoreProductId, player))
			{
				DORTATIA.Profile.RecurringProduct purchasedRecurringProduct = RecurringProductUtil.GetPurchasedRecurringProduct(offer.StoreProductId, player);
				int estimatedRemainingClaims = RecurringProductUtil.GetEstimatedRemainingClaims(purchasedRecurringProduct);
				int count = estimatedRemainingClaims;
				// Example with RecurringCount 30 and 12 estimated remaining claims:
				// GemPassRemaining compares 12, GemPassClaim compares 30 - 12 = 18, and
				// GemPassNext compares 19.
				if (showCount == StoreOfferShowCount.GemPassClaim)
				{
					count = storeProduct.RecurringCount - estimatedRemainingClaims;
				}
				else if (showCount == StoreOfferShowCount.GemPassNext)
				{
					count = storeProduct.RecurringCount - estimatedRemainingClaims + 1;
				}
				visible = IsVisible(operation, targetValue, count);
			}
			if (visible)
			{
				base.gameObject.SetActive(!invert);
			}
			else
			{
				base.gameObject.SetActive(invert);
			}
			break;
		}
		default:
			base.gameObject.SetActive(CommonCheckIsVisible());
			break;
		}
	}

	/// <summary>
	/// Used for offers without gem pass data: showCount 0, the first enum value Always, gives
	/// visible; any gem pass mode gives hidden; invert flips either result.
	/// </summary>
	private bool CommonCheckIsVisible()
	{
		if (showCount != 0)
		{
			return invert;
		}
		return !invert;
	}

	/// <summary>
	/// Any exception from the replacement lookup or from int.Parse, such as null or non-numeric
	/// text, is logged as a warning, and 0 is returned.
	/// </summary>
	private int GetTargetValue(TemplateSource view)
	{
		int result = 0;
		try
		{
			result = int.Parse(view.GetReplacement(targetCount, false));
		}
		catch (Exception ex)
		{
			Debug.LogWarningFormat("targetCount is invalid {0}", ex.ToString());
		}
		return result;
	}

	private static bool IsVisible(Operation operation, int targetValue, int countValue)
	{
		// Example: LessThan with target 5 and count 7 evaluates 5 < 7 and returns true; an
		// operation value outside the enum matches no clause and returns false.
		if ((operation == Operation.GreaterThan && targetValue > countValue) || (operation == Operation.GreaterThanEqual && targetValue >= countValue) || (operation == Operation.Equal && targetValue == countValue) || (operation == Operation.LessThan && targetValue < countValue) || (operation == Operation.LessThanEqual && targetValue <= countValue))
		{
			return true;
		}
		return false;
	}
}
