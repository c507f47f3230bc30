using System.Collections.Generic;

using DORTATIA.Profile;
using Events = DORTATIA.Analytics.Events;

/// <summary>
/// The guild screens' events. Each carries the guild's tag, location, join type and member count.
/// </summary>
public partial class Analytics
{
    /// <summary>
    /// A guild as navigation details carry it: "id|name|tag", or empty without a guild.
    /// </summary>
    public static string SerializedGuildInfo(GuildInfo guild)
    {
        return guild == null ? string.Empty : string.Format("{0}|{1}|{2}", guild.GuildId, guild.Display, guild.DisplayTag);
    }

    public void GuildCreate(GuildInfo guild)
    {
        var e = new Events.GuildCreate();
        e.Guildmembers = guild.MemberCount;
        e.Guildtag = guild.DisplayTag;
        e.Guildlocation = guild.LocationId;
        e.Guildjointype = guild.JoinType.ToString();
        e.Guildname = guild.Display;
        e.Guilddesc = guild.Description;
        LogEvent(e.Ec + e.En, "event", e);
    }

    /// <summary>
    /// A guild saved from the edit screen; the details name the fields that changed.
    /// </summary>
    public void GuildEdit(GuildInfo guild, GuildInfo before)
    {
        var e = new Events.GuildEdit();
        e.Guildmembers = guild.MemberCount;
        e.Guildtag = guild.DisplayTag;
        e.Guildlocation = guild.LocationId;
        e.Guildjointype = guild.JoinType.ToString();
        e.Guildname = guild.Display;
        e.Guilddesc = guild.Description;
        var changed = new List<string>();
        if (before.Display != guild.Display) changed.Add("name");
        if (before.DisplayTag != guild.DisplayTag) changed.Add("tag");
        if (before.Description != guild.Description) changed.Add("description");
        if (before.LocationId != guild.LocationId) changed.Add("location");
        if (before.JoinType != guild.JoinType) changed.Add("jointype");
        if (before.GuildEmblemId != guild.GuildEmblemId) changed.Add("emblem");
        e.Details = string.Join("|", changed);
        LogEvent(e.Ec + e.En, "event", e);
    }

    /// <summary>
    /// A search by name: found guilds and misses are separate events; the details hold the term.
    /// </summary>
    public void GuildSearch(string term, GuildInfo found)
    {
        if (found == null)
        {
            var miss = new Events.GuildSearchNotFound();
            miss.Details = term;
            LogEvent(miss.Ec + miss.En, "event", miss);
            return;
        }
        var e = new Events.GuildSearchFound();
        e.Guildmembers = found.MemberCount;
        e.Guildtag = found.DisplayTag;
        e.Guildlocation = found.LocationId;
        e.Guildjointype = found.JoinType.ToString();
        e.Id = found.GuildId;
        e.Details = term;
        LogEvent(e.Ec + e.En, "event", e);
    }

    /// <summary>
    /// A move between guild screens, as NavigationButtonPress, with the player's guild (if any).
    /// </summary>
    public void GuildNavigation(GuildInfo playerGuild, string fromScene, string fromInfo, string toScene, string toInfo)
    {
        var e = new Events.NavigationButtonPress();
        e.Details = string.Format("{0}|{1}", fromScene, fromInfo);
        e.Reason = string.Format("{0}|{1}", toScene, toInfo);
        LogEvent(e.Ec + e.En, "event", e, "guild", SerializedGuildInfo(playerGuild));
    }

    /// <summary>
    /// An invite sent to a player (the id) from a screen (the details).
    /// </summary>
    public void GuildInviteSend(GuildInfo guild, string gamerId, string screen)
    {
        var e = new Events.GuildInviteSend();
        e.Guildmembers = guild.MemberCount;
        e.Guildtag = guild.DisplayTag;
        e.Guildlocation = guild.LocationId;
        e.Guildjointype = guild.JoinType.ToString();
        e.Id = gamerId;
        e.Details = screen;
        LogEvent(e.Ec + e.En, "event", e);
    }

    /// <summary>
    /// Gifts sent to guild members: the gift id and the total over all recipients.
    /// </summary>
    public void GuildGiftSend(GuildInfo guild, string giftId, Dictionary<string, int> recipients)
    {
        var e = new Events.GuildGiftSend();
        e.Guildmembers = guild.MemberCount;
        e.Guildtag = guild.DisplayTag;
        e.Guildlocation = guild.LocationId;
        e.Guildjointype = guild.JoinType.ToString();
        e.Id = guild.GuildId;
        e.Itmid = giftId;
        long total = 0;
        foreach (int count in recipients.Values)
        {
            total += count;
        }
        e.Itmqty = total;
        LogEvent(e.Ec + e.En, "event", e, "recipients", recipients.Count);
    }
}
