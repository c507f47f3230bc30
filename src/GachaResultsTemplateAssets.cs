/*
 * Two pooled reward rows fill a fixed array of card slots from a list of ids. Setup walks the
 * longer of the slot array and the id list. A slot with a non-empty id gets that id and is shown,
 * a slot with no id is blanked and hidden, and ids past the last slot are dropped. GetReplacement
 * returns each symbol unchanged. The two classes run the same logic and differ only in their card
 * type.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class GachaResultsModernRewardRowMedium : PoolableObject, TemplateSource
{
    public TemplateAssetGenericCard[] cards;

    public string GetReplacement(string symbol, bool isString = false)
    {
        return symbol;
    }

    public void Setup(List<string> ids, AssetLoader loader, TemplateSource view, MonoBehaviour source)
    {
        // Taking the larger count lets the loop see both extra ids and extra slots. For example, 3
        // slots and 5 ids run 5 times, and at i = 3 and 4 there is no card, so nothing happens.
        int setupCount = Math.Max(cards.Length, ids.Count);
        for (int i = 0; i < setupCount; i++)
        {
            TemplateAssetGenericCard card = i < cards.Length ? cards[i] : null;
            string id = i < ids.Count ? ids[i] : null;

            bool shouldReset = false;
            bool shouldSetup = false;
            // A null id also covers indices past the end of the list, so trailing slots are
            // treated as empty.
            if (string.IsNullOrEmpty(id))
            {
                shouldReset = true;
                shouldSetup = false;
            }
            else
            {
                // we need to setup the card according to info.id
                if (card == null)
                {
                    // An id with no slot left to hold it is ignored.
                    shouldReset = false;
                    shouldSetup = false;
                }
                else
                {
                    shouldSetup = true;
                }
            }

            // reset card prefab to blank card
            if (shouldReset && card != null)
            {
                // Blanking happens even if the id was already empty, so an empty slot's Setup runs
                // again on every call.
                card.genericCardId = string.Empty;
                card.Setup(loader, view, source);
            }

            // only setup card if target id changed
            if (shouldSetup && !id.Equals(card.genericCardId))
            {
                // shouldSetup is only true when card is non-null. The id check skips reloading a
                // card whose pooled row is set up again with the same id.
                card.genericCardId = id;
                card.Setup(loader, view, source);
            }

            if (card != null)
            {
                // Only slots that got an id stay active, so blank slots are hidden.
                card.gameObject.SetActive(shouldSetup);
            }
        }
    }
}

public class GachaResultsModernRewardRowSmall : PoolableObject, TemplateSource
{
    public TemplateAssetGenericCardSmall[] cards;

    public string GetReplacement(string symbol, bool isString = false)
    {
        return symbol;
    }

    public void Setup(List<string> ids, AssetLoader loader, TemplateSource view, MonoBehaviour source)
    {
        // Same slot walk as the medium row, using the small card type.
        int setupCount = Math.Max(cards.Length, ids.Count);
        for (int i = 0; i < setupCount; i++)
        {
            TemplateAssetGenericCardSmall card = i < cards.Length ? cards[i] : null;
            string id = i < ids.Count ? ids[i] : null;

            bool shouldReset = false;
            bool shouldSetup = false;
            if (string.IsNullOrEmpty(id))
            {
                shouldReset = true;
                shouldSetup = false;
            }
            else
            {
                // we need to setup the card according to info.id
                if (card == null)
                {
                    shouldReset = false;
                    shouldSetup = false;
                }
                else
                {
                    shouldSetup = true;
                }
            }

            // reset card prefab to blank card
            if (shouldReset && card != null)
            {
                card.genericCardId = string.Empty;
                card.Setup(loader, view, source);
            }

            // only setup card if target id changed
            if (shouldSetup && !id.Equals(card.genericCardId))
            {
                card.genericCardId = id;
                card.Setup(loader, view, source);
            }

            if (card != null)
            {
                card.gameObject.SetActive(shouldSetup);
            }
        }
    }
}
