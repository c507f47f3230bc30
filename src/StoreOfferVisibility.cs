/*
 * Shows or hides a store offer element's GameObject according to showCondition, and invert
 * reverses the outcome. Each Setup*Offer override evaluates only the conditions that fit its offer
 * type and hands any other condition to CommonCheckIsActive. That method shows the object only for
 * Always. So a condition meant for another offer type, such as GemPassActive on a card offer,
 * hides the object unless invert is set. Gacha, legacy product and gem offers always use the
 * common rule.
 */
using UnityEngine;
using DORTATIA;
using Config = DORTATIA.Config;
using Profile = DORTATIA.Profile;

public class StoreOfferVisibility : StoreOfferElement
{
    public StoreOfferShowCodition showCondition;
    /// <summary>
    /// When true, every decision is reversed: a met condition hides the object and an unmet one
    /// shows it.
    /// </summary>
    public bool invert;

    public enum StoreOfferShowCodition
    {
        Always,
        GemPassActive,
        SubscriptionActive,
        InboxCampaignActive,
        CardUnlimited,
        CardLimitedAvailable,
        CardLimitedOutRestock,
    }

    public override void SetupCardOffer(AssetLoader loader, Config.CardOffer offer, Config.StoreInventoryItem item, Profile.Player player, MonoBehaviour source, TemplateSource view)
    {
        // specialCard is set only for the three card inventory conditions; any other condition
        // falls through to the common rule below.
        var specialCard = false;
        var specialCardResult = false;
        switch (showCondition)
        {
            case StoreOfferShowCodition.CardUnlimited:
                specialCard = true;
                // A MaxInventory of zero counts as unlimited stock.
                specialCardResult = offer.MaxInventory == 0;
                break;
            case StoreOfferShowCodition.CardLimitedAvailable:
                specialCard = true;
                // Limited stock with some left; for example MaxInventory 5 and AvailableInventory
                // 2 gives true.
                specialCardResult = offer.MaxInventory > 0 && offer.AvailableInventory > 0;
                break;
            case StoreOfferShowCodition.CardLimitedOutRestock:
                specialCard = true;
                // Limited, sold out, and due to restock; for example MaxInventory 5,
                // AvailableInventory 0 and DoesNotRestock false gives true.
                specialCardResult = offer.MaxInventory > 0 && offer.AvailableInventory == 0 && !offer.DoesNotRestock;
                break;
        }
        if (specialCard)
        {
            if (specialCardResult)
            {
                gameObject.SetActive(!invert);
            }
            else
            {
                gameObject.SetActive(invert);
            }
        }
        else
        {
            gameObject.SetActive(CommonCheckIsActive());
        }
    }

    public override void SetupGachaOffer(AssetLoader loader, Config.GachaOffer offer, Config.StoreInventoryItem item, Profile.Player player, MonoBehaviour source, TemplateSource view)
    {
        gameObject.SetActive(CommonCheckIsActive());
    }

    public override void SetupLegacyStoreProductOffer(AssetLoader loader, Config.LegacyStoreProductOffer offer, Config.StoreInventoryItem item, Profile.Player player, MonoBehaviour source, TemplateSource view)
    {
        gameObject.SetActive(CommonCheckIsActive());
    }

    public override void SetupSubscriptionOffer(AssetLoader loader, Config.SubscriptionOffer offer, Config.StoreInventoryItem item, Profile.Player player, MonoBehaviour source, TemplateSource view)
    {
        switch (showCondition)
        {
            default:
                gameObject.SetActive(CommonCheckIsActive());
                break;
            case StoreOfferShowCodition.SubscriptionActive:
                // The subscription condition reads the player's VipInfo status, not any field of
                // the offer.
                if (player.VipInfo.IsStatusActive)
                {
                    gameObject.SetActive(!invert);
                }
                else
                {
                    gameObject.SetActive(invert);
                }
                break;
        }
    }

    public override void SetupInboxCampaignOffer(AssetLoader loader, Config.InboxCampaignOffer offer, Config.StoreInventoryItem item, Profile.Player player, MonoBehaviour source, TemplateSource view)
    {
        switch (showCondition)
        {
            default:
                gameObject.SetActive(CommonCheckIsActive());
                break;
            case StoreOfferShowCodition.InboxCampaignActive:
                // Shown when the player owns this campaign offer, looked up by its OfferId.
                bool isOwned = Config.InboxCampaignOffer.PlayerOwnsOffer(player, offer.OfferId);
                if (isOwned)
                {
                    gameObject.SetActive(!invert);
                }
                else
                {
                    gameObject.SetActive(invert);
                }
                break;
        }
    }
    public override void SetupGemOffer(AssetLoader loader, Config.GemOffer offer, Config.StoreInventoryItem item, Profile.Player player, MonoBehaviour source, TemplateSource view)
    {
        gameObject.SetActive(CommonCheckIsActive());
    }

    public override void SetupGemPassOffer(AssetLoader loader, Config.GemPassOffer offer, Config.StoreInventoryItem item, Profile.Player player, MonoBehaviour source, TemplateSource view)
    {
        switch (showCondition)
        {
            default:
                gameObject.SetActive(CommonCheckIsActive());
                break;
            case StoreOfferShowCodition.GemPassActive:
                // Gem pass activity is checked through the recurring product for the offer's
                // StoreProductId.
                bool isActive = RecurringProductUtil.IsProductActive(offer.StoreProductId);
                if (isActive)
                {
                    gameObject.SetActive(!invert);
                }
                else
                {
                    gameObject.SetActive(invert);
                }
                break;
        }
    }

    /// <summary>
    /// Always yields !invert, so the object is shown unless inverted. Every other condition yields
    /// invert, so it is hidden unless inverted.
    /// </summary>
    private bool CommonCheckIsActive()
    {
        switch (showCondition)
        {
            case StoreOfferShowCodition.Always:
                return !invert;
            default:
                return invert;
        }
    }
}
