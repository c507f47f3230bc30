using UnityEngine;
using UnityEngine.UI;
using System;
using TMPro;
using DORTATIA;
using System.Collections.Generic;

/// <summary>
/// Shows or hides this dungeon quest element depending on whether a step up gacha offer is currently available.
/// </summary>
public class DungeonQuestGachaSupplement : DungeonQuestElement
{

    //show if a step up offer is available
    public Boolean EnableIfGachaAvailable = true;

    public override void Setup(DORTATIA.Config.DungeonQuest dungeon, AssetLoader loader, List<object> textCache)
    {
        if (dungeon == null)
        {
            // A missing dungeon is treated as having no offer available.
            gameObject.SetActive(!EnableIfGachaAvailable);
            return;
        }

        // select first valid step up offer
        DORTATIA.Config.GachaOffer activeGachaOfferOrNull = null;
        // Offers are checked in list order, and the first one with a valid step-up wins.
        foreach (String gachaOfferId in dungeon.GachaOfferIds)
        {
            DORTATIA.Config.GachaOffer gachaOffer = ConfigManager.Data.GachaOffers[gachaOfferId];
            activeGachaOfferOrNull = gachaOffer.FirstValidStepUpOffer;
            if (activeGachaOfferOrNull != null)
                break;
        }

        // if NO valid step up offer, hide children
        if (activeGachaOfferOrNull == null)
        {
            // With EnableIfGachaAvailable false, the logic inverts: the object shows only when no
            // offer is running.
            ShowOrHideChildren(!EnableIfGachaAvailable);
            return;
        }

        // if current STEP UP is not available then hide children
        EventInfo eventInfo = activeGachaOfferOrNull.GetEventInfo();
        // An offer without event info counts as unavailable.
        if (eventInfo == null)
        {
            ShowOrHideChildren(!EnableIfGachaAvailable);
            return;
        }

        // else setup children
        ShowOrHideChildren(EnableIfGachaAvailable);
    }

    void ShowOrHideChildren(Boolean show)
    {
        // Acts on this object itself, which also hides all its children.
        gameObject.SetActive(show);
    }
}
