/// <summary>
/// The events of card offers, which need the config's card offers.
/// </summary>
public partial class Analytics
{
    /// <summary>
    /// A card offer bought.
    /// </summary>
    public void PurchaseCardOffer(DORTATIA.Config.CardOffer offer, string screenDetails)
    {
        var e = new DORTATIA.Analytics.Events.SpendPurchase();
        e.Id = offer.CardOfferId;
        e.Itmtyp = offer.ProductType.ToString();
        e.Itmid = offer.ProductId;
        e.Itmqty = offer.ProductAmount;
        e.Reason = offer.IsIAP ? "IAP" : offer.CurrencyId;
        e.Details = screenDetails;
        LogEvent(e.Ec + e.En, "event", e);
    }
}
