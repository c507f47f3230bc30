using System.Collections.Generic;

/// <summary>
/// A product's price as the app store reported it in its product details.
/// </summary>
public class VendorProductPrice
{
    public string productId;
    public string priceDisplay;

    /// <summary>
    /// From one product of the store's details: "productId" and "price" (the display string).
    /// </summary>
    public VendorProductPrice(Dictionary<string, string> details)
    {
        details.TryGetValue("productId", out productId);
        details.TryGetValue("price", out priceDisplay);
    }
}
