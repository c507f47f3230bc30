namespace DORTATIA.Config
{
  /// <summary>
  /// Whether a gacha offer sells draws from a loot box, and the offer shown in its place once it is
  /// sold out.
  /// </summary>
  public partial class GachaOffer
  {
    public bool IsLootBox()
    {
      return !string.IsNullOrEmpty(this.LootBoxId);
    }

    /// <summary>
    /// This offer while it has stock; otherwise the first offer with stock along the first ids of
    /// UnlockGachaOfferIds, or null when the chain ends without one.
    /// </summary>
    public GachaOffer FirstValidStepUpOffer
    {
      get
      {
        GachaOffer offer = this;
        while (offer != null && offer.AvailableInventory <= 0)
        {
          if (offer.UnlockGachaOfferIds == null || offer.UnlockGachaOfferIds.Count == 0)
            return null;
          offer = ConfigManager.Data.GachaOffers[offer.UnlockGachaOfferIds[0]];
        }
        return offer;
      }
    }
  }
}
