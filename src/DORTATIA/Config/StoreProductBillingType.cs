namespace DORTATIA.Config {
    /// <summary>
    /// Vendor is 0, so an unset billing type means Vendor.
    /// </summary>
    public enum StoreProductBillingType {
        Vendor = 0,
        Currency = 1,
    }
}
