/*
 * Finds an offer's cost currency id by checking the card, gacha and inbox campaign offer tables in
 * that order. The first table that holds the id decides the result.
 */
using UnityEngine;

public class OfferUtil
{
    public static string GetCostCurrencyId(string offerId)
    {
        string costCurrencyId = string.Empty;
        // An unknown id, or a matching offer with a null or empty CurrencyId, gives string.Empty.
        if (ConfigManager.Data.CardOffers.ContainsKey(offerId))
        {
            DORTATIA.Config.CardOffer offer = ConfigManager.Data.CardOffers[offerId];
            if (!string.IsNullOrEmpty(offer.CurrencyId))
            {
                costCurrencyId = offer.CurrencyId;
            }
        }
        else if (ConfigManager.Data.GachaOffers.ContainsKey(offerId))
        {
            DORTATIA.Config.GachaOffer offer = ConfigManager.Data.GachaOffers[offerId];
            if (!string.IsNullOrEmpty(offer.CurrencyId))
            {
                costCurrencyId = offer.CurrencyId;
            }
        }
        else if (ConfigManager.Data.InboxCampaignOffers.ContainsKey(offerId))
        {
            DORTATIA.Config.InboxCampaignOffer offer = ConfigManager.Data.InboxCampaignOffers[offerId];
            if (!string.IsNullOrEmpty(offer.CurrencyId))
            {
                costCurrencyId = offer.CurrencyId;
            }
        }
        return costCurrencyId;
    }
}
