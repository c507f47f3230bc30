/*
 * Answers questions about recurring store products by matching the catalog in
 * ConfigManager.Data.StoreProducts with the player's RecurringProducts dictionary, keyed by the
 * same product id, against server UTC time. The checks build on each other: active needs EndTime
 * still ahead and claims left, claimable adds that NextClaimTime has passed, and the counting and
 * claim estimates reuse these.
 */
using System.Linq;
using System.Collections.Generic;
using DORTATIA.Config;
using DORTATIA.Profile;
using UnityEngine;

public class RecurringProductUtil
{
    public enum Phases
    {
        All,
        Active,
        Lapsed,
    }

    public static bool IsProductAvailable(string storeProductId)
    {
        // Ids missing from the catalog and ids marked Disabled both count as unavailable.
        if (ConfigManager.Data.StoreProducts.ContainsKey(storeProductId) == false)
            return false;
        if (ConfigManager.Data.StoreProducts[storeProductId].Disabled == true)
            return false;
        return true;
    }

    public static bool IsProductActive(string storeProductId)
    {
        var retval = false;
        // The catalog is indexed directly, so the id must be in it. A null RecurringProducts
        // dictionary, a non-recurring product or one never bought gives false; otherwise server
        // time must be strictly before EndTime with at least one claim left.
        var storeProduct = ConfigManager.Data.StoreProducts[storeProductId];
        if (ProfileManager.Player.RecurringProducts != null && storeProduct.Recurring == true)
        {
            if (ProfileManager.Player.RecurringProducts.ContainsKey(storeProductId) == true)
            {
                var recurringProduct = ProfileManager.Player.RecurringProducts[storeProductId];
                retval = Singleton<ServerTimeManager>.instance.GetUTC() < ProfileManager.Player.RecurringProducts[storeProductId].EndTime.ToDateTime() && recurringProduct.RemainingClaims > 0;
            }
        }
        return retval;
    }

    public static bool IsProductClaimable(string storeProductId)
    {
        var retval = false;
        var storeProduct = ConfigManager.Data.StoreProducts[storeProductId];
        if (ProfileManager.Player.RecurringProducts != null && storeProduct.Recurring == true)
        {
            if (ProfileManager.Player.RecurringProducts.ContainsKey(storeProductId) == true)
            {
                var recurringProduct = ProfileManager.Player.RecurringProducts[storeProductId];
                // Adds to the IsProductActive test that NextClaimTime is strictly earlier than
                // server time.
                retval = Singleton<ServerTimeManager>.instance.GetUTC() < ProfileManager.Player.RecurringProducts[storeProductId].EndTime.ToDateTime() && recurringProduct.RemainingClaims > 0 && recurringProduct.NextClaimTime.ToDateTime() < Singleton<ServerTimeManager>.instance.GetUTC();
            }
        }
        return retval;
    }

    public static bool IsProductInProfile(string storeProductId, DORTATIA.Profile.Player playerOverride = null)
    {
        var player = (playerOverride == null) ? ProfileManager.Player : playerOverride;
        var isPurchased = player.RecurringProducts != null && player.RecurringProducts.ContainsKey(storeProductId);
        return isPurchased;
    }

    public static RecurringProduct GetPurchasedRecurringProduct(string storeProductId, DORTATIA.Profile.Player playerOverride = null)
    {
        var player = (playerOverride == null) ? ProfileManager.Player : playerOverride;
        if (IsProductInProfile(storeProductId, player) == false)
            return null;
        return player.RecurringProducts[storeProductId];
    }

    public static List<StoreProduct> GetRecurringStoreProducts()
    {
        var retval = ConfigManager.Data.StoreProducts.Values.Where(p => p.BillingType == StoreProductBillingType.Vendor && p.Recurring == true).ToList();
        return retval;
    }

    public static List<RecurringProduct> GetPurchasedRecurringProducts()
    {
        // Null rather than an empty list when the player has no dictionary, which
        // CountClaimableRecurringProducts treats as zero.
        if (ProfileManager.Player.RecurringProducts == null)
            return null;

        var recurringStoreProducts = GetRecurringStoreProducts();
        // Walking the catalog rather than the player's dictionary gives DisplayOrder and drops
        // owned products that are not vendor-billed recurring catalog entries.
        recurringStoreProducts.Sort((x, y) => x.DisplayOrder.CompareTo(y.DisplayOrder));
        var retval = new List<RecurringProduct>();

        foreach (var recurringStoreProduct in recurringStoreProducts)
        {
            if (ProfileManager.Player.RecurringProducts.ContainsKey(recurringStoreProduct.StoreProductId))
                retval.Add(ProfileManager.Player.RecurringProducts[recurringStoreProduct.StoreProductId]);
        }
        return retval;
    }

    public static int CountClaimableRecurringProducts()
    {
        var multipleClaimableCount = 0;
        var recurringProducts = GetPurchasedRecurringProducts();
        if (recurringProducts == null)
            return multipleClaimableCount;
        for (int i = 0; i < recurringProducts.Count; i++)
        {
            RecurringProduct recurringProduct = recurringProducts[i];
            multipleClaimableCount += (IsProductClaimable(recurringProduct.StoreProductId) == true) ? 1 : 0;
        }
        return multipleClaimableCount;
    }

    public static int GetEstimatedRemainingClaims(RecurringProduct recurringProduct)
    {
        var remainingClaims = recurringProduct.RemainingClaims;
        var currentTime = Singleton<ServerTimeManager>.instance.GetUTC();
        var nextClaimTime = recurringProduct.NextClaimTime.ToDateTime();

        // Past EndTime nothing is left; while the next claim is still ahead, the stored count is
        // trusted.
        if (recurringProduct.EndTime.ToDateTime() <= currentTime)
        {
            remainingClaims = 0;
        }
        else if (nextClaimTime <= currentTime)
        {//we probably just need to display something slightly wrong, but not outrage the user.
	        var storeProduct = ConfigManager.Data.StoreProducts[recurringProduct.StoreProductId];
	        // Once a claim is due the count is rebuilt from time left: whole RecurringSeconds
	        // periods plus the due claim, capped at RecurringCount. Example: 250000 seconds left
	        // and RecurringSeconds 86400 give 2 + 1 = 3, under a RecurringCount of 7.
	        var diffSeconds = (int)(recurringProduct.EndTime.ToDateTime() - currentTime).TotalSeconds;
	        var expectedClaims = (int)diffSeconds / storeProduct.RecurringSeconds;
            remainingClaims = Mathf.Min(expectedClaims + 1, storeProduct.RecurringCount);
        }
        return remainingClaims;
    }

    public static int GetEstimatedNextRecurringIndex(RecurringProduct recurringProduct)
    {
	    var remainingClaims = GetEstimatedRemainingClaims(recurringProduct);
        var storeProduct = ConfigManager.Data.StoreProducts[recurringProduct.StoreProductId];
        // 1-based number of the next claim: RecurringCount 7 with 3 left gives 7 - 3 + 1 = 5; with
        // none left it is RecurringCount + 1.
        return storeProduct.RecurringCount - remainingClaims + 1;
    }
}
