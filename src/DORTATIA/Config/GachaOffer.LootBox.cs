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
    /// The config of the offer's loot box; only for a loot box offer.
    /// </summary>
    public LootBox LootBox
    {
      get { return ConfigManager.Data.LootBoxes[this.LootBoxId]; }
    }

    public bool IsGuildLootBox()
    {
      return IsLootBox() && LootBox.BoxType == LootBoxType.Guild;
    }

    /// <summary>
    /// The popup the box asks for after a purchase, given the player's box before it and now: the
    /// box's completed popup when the box has just been completed, else its skip popup when a skip
    /// has just become available; null when neither (or the box names no such popup).
    /// </summary>
    private string LootBoxPromptId(DORTATIA.Profile.LootBoxInfo before, DORTATIA.Profile.LootBoxInfo now)
    {
      if (!IsLootBox() || now == null)
        return null;
      LootBox lootBox = LootBox;
      if (now.Status == DORTATIA.Profile.LootBoxStatus.Completed && (before == null || before.Status != DORTATIA.Profile.LootBoxStatus.Completed) && !string.IsNullOrEmpty(lootBox.CompletedBoxPopupId))
        return lootBox.CompletedBoxPopupId;
      if (now.SkipAvailable && (before == null || !before.SkipAvailable) && !string.IsNullOrEmpty(lootBox.SkipBoxPopupId))
        return lootBox.SkipBoxPopupId;
      return null;
    }

    public bool CanShowLootBoxPrompt(DORTATIA.Profile.LootBoxInfo before, DORTATIA.Profile.LootBoxInfo now)
    {
      return LootBoxPromptId(before, now) != null;
    }

    /// <summary>
    /// Shows the box's popup (see LootBoxPromptId) as a modal; returns whether one was shown.
    /// </summary>
    public bool ShowLootBoxPrompt(DORTATIA.Profile.LootBoxInfo before, DORTATIA.Profile.LootBoxInfo now)
    {
      string popupId = LootBoxPromptId(before, now);
      if (popupId == null)
        return false;
      Singleton<ModalManager>.instance.PushModal(new PopupMessageModalModel { popupMessageId = popupId });
      return true;
    }

    /// <summary>
    /// Whether the player's loot box can still fill the offer: it is open (Active), neither locked
    /// behind its prerequisite box nor emptied (Completed), and its groups have the offer's
    /// LootBoxDraws left (Total less Used, over all groups).
    /// </summary>
    public bool IsLootBoxSupplySufficient()
    {
      DORTATIA.Profile.LootBoxInfo info;
      if (!IsLootBox() || ProfileManager.Player.LootBoxes == null || !ProfileManager.Player.LootBoxes.TryGetValue(this.LootBoxId, out info))
        return false;
      int left = 0;
      if (info.Groups != null)
        foreach (DORTATIA.Profile.LootBoxProgress progress in info.Groups.Values)
          left += progress.Total - progress.Used;
      if (left < this.LootBoxDraws)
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
