/*
 * Keeps each affinity's display data in static dictionaries keyed by AffinityID and exposes it,
 * with two fixed affinity mappings, as extension methods. Affinity.Setup and
 * Affinity.AddClearAffinity fill the dictionaries through Setup, so a getter works only for ids
 * registered that way. Base color is the only lookup with a fallback.
 */
using System.Collections.Generic;
using UnityEngine;
using DORTATIA.Config;

public static class AffinityIDExtensions
{
    /// <summary>
    /// Each dictionary is shared across the whole process and filled only by Setup. A later Setup
    /// for the same id overwrites the earlier entries.
    /// </summary>
    private static Dictionary<AffinityID, LocalizedString> Displays = new Dictionary<AffinityID, LocalizedString>();
    private static Dictionary<AffinityID, Color> Colors = new Dictionary<AffinityID, Color>();
    private static Dictionary<AffinityID, Color> TextColors = new Dictionary<AffinityID, Color>();
    private static Dictionary<AffinityID, string> HexColors = new Dictionary<AffinityID, string>();
    private static Dictionary<AffinityID, string> TextHexColors = new Dictionary<AffinityID, string>();
    private static Dictionary<AffinityID, Asset> Icons = new Dictionary<AffinityID, Asset>();

    /// <summary>
    /// This is the setup for all the clients, which DO know how to get assets and texts
    /// </summary>
    internal static void Setup(Affinity affinity)
    {
        // Both the parsed Color from Util.StringToColor and the raw hex string are stored, so
        // callers can use either form without parsing again.
        TextColors[affinity.AffinityId] = Util.StringToColor(affinity.TextColorHex);
        Colors[affinity.AffinityId] = Util.StringToColor(affinity.BaseColorHex);
        HexColors[affinity.AffinityId] = affinity.BaseColorHex;
        TextHexColors[affinity.AffinityId] = affinity.TextColorHex;
        Displays[affinity.AffinityId] = affinity.Display;
        Icons[affinity.AffinityId] = affinity.IconAsset;
    }

    /// <summary>
    /// Maps Earth to Fire, Fire to Water and Water to Earth, and swaps Light with Dark. Clear,
    /// Health and Any come back unchanged.
    /// </summary>
    public static AffinityID Weakness(this AffinityID target)
    {
        switch (target)
        {
            case AffinityID.Earth:
                return AffinityID.Fire;
            case AffinityID.Fire:
                return AffinityID.Water;
            case AffinityID.Water:
                return AffinityID.Earth;
            case AffinityID.Light:
                return AffinityID.Dark;
            case AffinityID.Dark:
                return AffinityID.Light;
        }
        return target;
    }

    /// <summary>
    /// Inverts the three-way cycle above (Fire gives Earth, the reverse of Earth giving Fire).
    /// Light and Dark map to themselves, and any other id comes back unchanged.
    /// </summary>
    public static AffinityID Strength(this AffinityID target)
    {
        switch (target)
        {
            case AffinityID.Earth:
                return AffinityID.Water;
            case AffinityID.Fire:
                return AffinityID.Earth;
            case AffinityID.Water:
                return AffinityID.Fire;
            case AffinityID.Light:
                return AffinityID.Light;
            case AffinityID.Dark:
                return AffinityID.Dark;
        }
        return target;
    }

    /// <summary>
    /// Returns gray for an id that was never registered, so this getter works before or without
    /// Setup.
    /// </summary>
    public static Color GetBaseColor(this AffinityID affinity)
    {
        if (Colors.ContainsKey(affinity))
        {
            return Colors[affinity];
        }
        return Color.gray;
    }

    /// <summary>
    /// Uses the dictionary indexer, so this and the getters below throw KeyNotFoundException for an
    /// id that Setup never registered.
    /// </summary>
    public static Color GetTextColor(this AffinityID affinity)
    {
        return TextColors[affinity];
    }

    public static string GetTextColorHex(this AffinityID affinity)
    {
        return TextHexColors[affinity];
    }

    public static string GetBaseColorHex(this AffinityID affinity)
    {
        return HexColors[affinity];
    }

    public static LocalizedString GetDisplay(this AffinityID affinity)
    {
        return Displays[affinity];
    }

    public static Asset GetIconAsset(this AffinityID affinity)
    {
        return Icons[affinity];
    }
}
