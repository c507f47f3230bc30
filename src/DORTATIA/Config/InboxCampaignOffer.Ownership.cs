namespace DORTATIA.Config
{
  /// <summary>
  /// Whether the player already owns an inbox campaign sold by an offer.
  /// </summary>
  public partial class InboxCampaignOffer
  {
    /// <summary>
    /// Owned once the player's profile counts claims of the campaign; the id may name the campaign
    /// or the offer that sells it.
    /// </summary>
    public static bool PlayerOwnsOffer(DORTATIA.Profile.Player player, string id)
    {
      if (player.InboxCampaignClaims == null || string.IsNullOrEmpty(id))
        return false;
      if (player.InboxCampaignClaims.ContainsKey(id))
        return true;
      InboxCampaignOffer offer;
      if (ConfigManager.Data.InboxCampaignOffers != null && ConfigManager.Data.InboxCampaignOffers.TryGetValue(id, out offer))
        return offer.InboxCampaignId != null && player.InboxCampaignClaims.ContainsKey(offer.InboxCampaignId);
      return false;
    }
  }
}
