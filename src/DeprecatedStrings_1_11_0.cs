/*
 * Seven static localized strings are each created from a key and a default text. A private method
 * gathers them in a list and passes each one to Util.Unused. Nothing else in this class reads the
 * fields or calls that method.
 */
using System.Collections.Generic;
using UnityEngine;
using DORTATIA.Config;

public class DeprecatedStrings_1_11_0 : MonoBehaviour, IStaticLocalizer
{
    private static LocalizedString HERO_CARD_RARITY_CLEAR = LocalizedString.Create("HERO_CARD_RARITY_CLEAR", "clear");
    private static LocalizedString GACHA_RESULTS_YOUR_REWARDS = LocalizedString.Create("GACHA_RESULTS_YOUR_REWARDS", "YOUR REWARDS");
    private static LocalizedString GACHA_RESULTS_CARDS_REMAINING = LocalizedString.Create("GACHA_RESULTS_CARDS_REMAINING", "{0} Cards Remaining");
    private static LocalizedString GACHA_RESULTS_BUY_AGAIN = LocalizedString.Create("GACHA_RESULTS_BUY_AGAIN", "BUY AGAIN");
    private static LocalizedString STORE_STAMINA_PURCHASING = LocalizedString.Create("STORE_STAMINA_PURCHASING", "Purchasing...");
    private static LocalizedString STORE_GEMS_PURCHASING = LocalizedString.Create("STORE_GEMS_PURCHASING", "Purchasing");
    private static LocalizedString POWER_FORMAT_NOPRECISION = LocalizedString.Create("POWER_FORMAT_NOPRECISION", "PWR {0}");

    /// <summary>
    /// The static fields are initialized before this method can run. A string added above must also
    /// be added to this list if it is to go through Util.Unused.
    /// </summary>
    private void Deprecated()
    {
        List<LocalizedString> list = new List<LocalizedString> {
            HERO_CARD_RARITY_CLEAR,
            GACHA_RESULTS_YOUR_REWARDS,
            GACHA_RESULTS_CARDS_REMAINING,
            GACHA_RESULTS_BUY_AGAIN,
            STORE_STAMINA_PURCHASING,
            STORE_GEMS_PURCHASING,
            POWER_FORMAT_NOPRECISION
        };
        // Each field is passed exactly once, in list order.
        foreach (LocalizedString str in list)
        {
            Util.Unused(str);
        }
    }
}
