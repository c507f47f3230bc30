/*
 * Writes a player leaderboard row's label. The template tokens are numbered once, and each Setup
 * fills in rank, score and the player's name, with or without the guild tag.
 */
using UnityEngine;
using System;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol.Leaderboard;

[RequireComponent(typeof(TMPro.TextMeshProUGUI))]
public class LeaderboardPositionText : LeaderboardPositionElement, IStaticLocalizer
{

    bool initialized;

    TMPro.TextMeshProUGUI text;
    String format;
    public Boolean showGuild = true;
    static LocalizedString LEADERBOARD_UNKNOWN = LocalizedString.Create("LEADERBOARD_UNKNOWN", "<Unknown>");

    void Init()
    {
        // Runs once, on the first Setup, so a pooled row keeps the format it built.
        if (initialized)
            return;

        initialized = true;

        text = GetComponent<TMPro.TextMeshProUGUI>();

        Int32 ndx = -1;
        // Tokens map in order: position to {0, score to {1 and gamerDisplay to {2. The arguments
        // passed to Format must keep this order.
        format = text.localizedText

            .Replace("{position", "{" + (++ndx))
            .Replace("{score", "{" + (++ndx))
            .Replace("{gamerDisplay", "{" + (++ndx));
    }

    public override void Setup(LeaderboardPositionInfo positionInfo, Int32 position, LeaderboardRibbon ribbon, AssetLoader loader, MonoBehaviour source, Boolean alreadyOnScreen)
    {
        Init();

        if (positionInfo == null)
        {
            text.text = string.Empty;
            return;
        }

        string display = LEADERBOARD_UNKNOWN;
        if (positionInfo.Player != null)
        {
            // showGuild chooses the name with the tag or the plain name. A missing player keeps
            // the unknown text.
            if (showGuild)
                display = positionInfo.Player.DisplayWithTag;
            else
                display = positionInfo.Player.Display;
        }

        // position is 0-based, so row 0 is shown as rank 1.
        text.text = string.Format(format, position + 1, positionInfo.Score, display);

    }
}
