/*
 * Writes a guild leaderboard row's label. The label's template tokens are turned into numbered
 * placeholders once, and each Setup fills in rank, score, tag and name, with a localized unknown
 * text where guild data is missing.
 */
using UnityEngine;
using System;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Protocol.Leaderboard;

[RequireComponent(typeof(TMPro.TextMeshProUGUI))]
public class GuildLeaderboardPositionText : GuildLeaderboardPositionElement, IStaticLocalizer
{

    bool initialized;

    TMPro.TextMeshProUGUI text;
    String format;
    static LocalizedString GUILD_LEADERBOARD_UNKNOWN = LocalizedString.Create("GUILD_LEADERBOARD_UNKNOWN", "<Unknown>");

    void Init()
    {
        // Runs once, on the first Setup, so a pooled row keeps the format it built.
        if (initialized)
            return;

        initialized = true;

        text = GetComponent<TMPro.TextMeshProUGUI>();

        Int32 ndx = -1;
        // Tokens map in order: position to {0, score to {1, guildTag to {2 and guildDisplay to {3.
        // The arguments passed to Format must keep this order.
        format = text.localizedText

            .Replace("{position", "{" + (++ndx))
            .Replace("{score", "{" + (++ndx))
            .Replace("{guildTag", "{" + (++ndx))
            .Replace("{guildDisplay", "{" + (++ndx));
    }

    public override void Setup(GuildLeaderboardPositionInfo positionInfo, Int32 position, GuildLeaderboardRibbon ribbon, AssetLoader loader, MonoBehaviour source, Boolean alreadyOnScreen)
    {
        Init();

        if (positionInfo == null)
        {
            text.text = string.Empty;
            return;
        }

        string guildTag = GUILD_LEADERBOARD_UNKNOWN;
        string display = GUILD_LEADERBOARD_UNKNOWN;
        // A missing guild, or a name of exactly one space, falls back to the unknown text.
        if (positionInfo.GuildInfo != null && positionInfo.GuildInfo.Display != " ")
        {
            display = positionInfo.GuildInfo.Display;
        }
        if (positionInfo.GuildInfo != null && positionInfo.GuildInfo.DisplayTag != " ")
        {
            guildTag = positionInfo.GuildInfo.DisplayTag;
        }

        // position is 0-based, so row 0 is shown as rank 1.
        text.text = string.Format(format, position + 1, positionInfo.Score, guildTag, display);

    }
}
