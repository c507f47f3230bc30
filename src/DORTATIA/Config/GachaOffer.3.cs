namespace DORTATIA.Config
{
  /// <summary>
  /// Whether a gacha offer sells draws from a loot box and whether that box can still be drawn
  /// from, and the offer shown in its place once it is sold out.
  /// </summary>
  public partial class GachaOffer
  {
    public bool IsLootBox()
    {
      return !string.IsNullOrEmpty(this.LootBoxId);
    }

    /// <summary>
    /// Whether the player's loot box can still be drawn from: it is open (Active), neither locked
    /// behind its prerequisite box nor emptied (Completed).
    /// </summary>
    public bool IsLootBoxSupplySufficient()
    {
      DORTATIA.Profile.LootBoxInfo info;
      if (!IsLootBox() || ProfileManager.Player.LootBoxes == null || !ProfileManager.Player.LootBoxes.TryGetValue(this.LootBoxId, out info))
        return false;
      return info.Status == DORTATIA.Profile.LootBoxStatus.Active;
    }

    /// <summary>
    /// The config asset of the offer's pack image.
    /// </summary>
    public Asset PackAsset()
    {
      return ConfigManager.Data.Assets[this.PackAssetId];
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
