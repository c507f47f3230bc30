namespace DORTATIA.Config {
    /// <summary>
    /// The kind of offer a popup message points at.
    /// </summary>
    public enum AvailableOfferType {
        CardOffer = 0,
        GachaOffer = 1,
    }
}
