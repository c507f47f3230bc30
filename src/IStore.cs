using System.Collections.Generic;

/// <summary>
/// The platform's app store as StoreManager drives it. Answers come back through IAPStoreEvents.
/// </summary>
public interface IStore
{
    void Setup();

    void PurchaseItem(string vendorProductId);

    /// <summary>
    /// Returns true when the purchase is not consumed (a subscription).
    /// </summary>
    bool ConsumeItem(Dictionary<string, string> productExtra);

    string GetTransactionId(Dictionary<string, string> productExtra);

    void RefreshProductDetails(List<string> productIds);

    void FetchUnfinishedTransactions();
}
