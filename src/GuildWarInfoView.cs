/*
 * Turns the current guild war season and the local player's guild into template values for a guild
 * war info widget. Setup caches the season model and its current match. PromiseImplicits declares
 * each key with its symbol type, and DeliverImplicits supplies a value for each of those keys.
 * DeliverImplicits starts from no-guild defaults, then overlays the player's own guild, then
 * season data, and last the current match, so later sources overwrite earlier ones. Flags are
 * delivered as "YES" when set and as an empty string otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

using System;
using System.Collections.Generic;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.Leaderboard;
using GuildLeaderboard = DORTATIA.Config.GuildLeaderboard;

/// <summary>
/// Template view bound to a GuildWarInfo model; its two fields are the only state shared between
/// Setup and DeliverImplicits.
/// </summary>
public class GuildWarInfoView : TemplateAssetView<GuildWarInfo>
{
    private GuildWarInfo info;
    /// <summary>
    /// Taken from info.CurrentMatch in Setup; it is null whenever info is null or has no current
    /// match, and then DeliverImplicits skips the match overlay.
    /// </summary>
    private GuildWarMatch match;

    public override void Setup(GuildWarInfo model, AssetLoader loader, List<string> withTemplates)
    {
        // Both fields are set before base.Setup, so any use of them during that call sees the new
        // model rather than the previous one.
        info = model;
        match = info != null ? info.CurrentMatch : null;

        base.Setup(model, loader, withTemplates);
    }

    /// <summary>
    /// Each key promised here is added in DeliverImplicits; the symbol type tells the template how
    /// to treat the value, for example as a flag or as a sprite loaded asynchronously.
    /// </summary>
    public override void PromiseImplicits(Action<TemplateSymbolType, string> addImplicit)
    {
        addImplicit(TemplateSymbolType.String, "guildwar.display");
        addImplicit(TemplateSymbolType.GuildLeaderboard, "guildwar.guildLeaderboardId");
        addImplicit(TemplateSymbolType.Flag, "guildwar.inguild");
        addImplicit(TemplateSymbolType.Flag, "guildwar.match.active");
        addImplicit(TemplateSymbolType.AsyncSprite, "guildwar.trophyCurrencyId");
        // trophyCurrencyId is promised twice, once as a sprite and once as a small currency icon,
        // but DeliverImplicits supplies one value that serves both.
        addImplicit(TemplateSymbolType.AsyncCurrencyIconSmall, "guildwar.trophyCurrencyId");
        addImplicit(TemplateSymbolType.AsyncSprite, "guildwar.ours.guild.emblemImageAssetId");
        addImplicit(TemplateSymbolType.AsyncSprite, "guildwar.ours.guild.frameImageAssetId");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.guild.display");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.guild.tag");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.killCount");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.trophiesEarned");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.leaderboardPosition");
        addImplicit(TemplateSymbolType.AsyncSprite, "guildwar.theirs.guild.emblemImageAssetId");
        addImplicit(TemplateSymbolType.AsyncSprite, "guildwar.theirs.guild.frameImageAssetId");
        addImplicit(TemplateSymbolType.String, "guildwar.theirs.guild.display");
        addImplicit(TemplateSymbolType.String, "guildwar.theirs.guild.tag");
        addImplicit(TemplateSymbolType.String, "guildwar.theirs.killCount");
        addImplicit(TemplateSymbolType.String, "guildwar.theirs.trophiesEarned");
        addImplicit(TemplateSymbolType.Flag, "guildwar.widget.previousseason.visible");
        addImplicit(TemplateSymbolType.Flag, "guildwar.widget.previousmatch.visible");
        addImplicit(TemplateSymbolType.GuildWarMatch, "guildwar.previousmatch.matchId");
        addImplicit(TemplateSymbolType.GuildWarActivity, "guildwar.previousseason.activityId");
        addImplicit(TemplateSymbolType.GuildWarActivity, "guildwar.season.activityId");
        addImplicit(TemplateSymbolType.Flag, "guildwar.season.notstarted");
        addImplicit(TemplateSymbolType.Flag, "guildwar.season.ended");
        addImplicit(TemplateSymbolType.Flag, "guildwar.season.resultsviewed");
        // The dislay keys are delivered with the same values as the matching display keys for each
        // side.
        addImplicit(TemplateSymbolType.String, "guildwar.ours.guild.dislay");
        addImplicit(TemplateSymbolType.String, "guildwar.theirs.guild.dislay");
    }

    /// <summary>
    /// Builds every promised key from locals that each start at a default and are overwritten in
    /// order by the player's guild, the season info and the current match. Dictionary.Add throws on
    /// a key that is already present, so replacements must arrive without any of these keys.
    /// </summary>
    public override void DeliverImplicits(Dictionary<string, string> replacements)
    {
        // kNo is the starting value for counts and trophies, so sides without data show "0".
        string kNo = "0";
        string kEmpty = string.Empty;

        Player pcPlayer = ProfileManager.Player;
        GuildSettings pkGuildSettings = ConfigManager.Data.GuildSettings;

        // create default values, these will be used for the strings that are always
        // delivered, and if we don't have a local match

        // defaults- all guild-relative properties display as if we aren't in a guild
        string sDisplay = string.Empty;
        string sLeaderboardId = string.Empty;
        // inguild depends only on the player, so it is set here and no later season or match data
        // changes it.
        string sInGuild = pcPlayer.InGuild ? "YES" : kEmpty;
        string sMatchActive = string.Empty;
        string sCurrencyId = string.Empty;
        // Both sides start with the no-emblem image and the no-guild frame, so the sprite keys
        // still have assets to load outside a guild or a match.
        string sOursEmblemAssetId = ConfigManager.Data.GuildEmblems[pkGuildSettings.NoEmblemId].ImageAssetId;
        string sOursFrameAssetId = pkGuildSettings.NoGuildDefaultFrameAssetId;
        string sOursDisplay = string.Empty;
        string sOursDisplayTag = string.Empty;
        string sOursKillCount = kNo;
        string sOursLeaderboardPoints = kNo;
        // The position shows "--" unless the player's guild id is found among info.Positions.
        string sOursLeaderboardPosition = "--";

        string sTheirsEmblemAssetId = ConfigManager.Data.GuildEmblems[pkGuildSettings.NoEmblemId].ImageAssetId;
        string sTheirsFrameAssetId = pkGuildSettings.NoGuildDefaultFrameAssetId;
        string sTheirsDisplay = string.Empty;
        string sTheirsDisplayTag = kNo;
        string sTheirsKillCount = kNo;
        string sTheirsLeaderboardPoints = kNo;

        bool bWidgetPreviousSeasonVisible = false;
        bool bWidgetPreviousMatchVisible = false;
        string sPreviousMatchId = string.Empty;
        string sPreviousSeasonActivity = string.Empty;
        string sSeasonActivity = string.Empty;
        bool bSeasonNotStarted = false;
        bool bSeasonEnded = false;
        bool bSeasonResultsViewed = false;

        // if we're in a guild, set up all the guild-relative properties
        if(pcPlayer.InGuild)
        {
            // Guild-relative values come from the player's own guild info here; a current match
            // later replaces them with match.MyGuild values.
            sOursEmblemAssetId = ConfigManager.Data.GuildEmblems[pcPlayer.GuildInfo.GuildEmblemId].ImageAssetId;
            sOursFrameAssetId = pcPlayer.GuildInfo.FrameAssetId;
            sOursDisplay = pcPlayer.GuildInfo.Display;
            sOursDisplayTag = pcPlayer.GuildInfo.DisplayTag;
        }

        // optionally assign guild war properties
        if (info != null)
        {
            // The activity and its leaderboard are looked up in config by id. The leaderboard
            // supplies the trophy currency, and the activity supplies the display name and the
            // leaderboard id.
            GuildWarActivity activity = ConfigManager.Data.GuildWarActivities[info.ActivityId];
            GuildLeaderboard leaderboard = ConfigManager.Data.GuildLeaderboards[activity.GuildLeaderboardId];

            sCurrencyId = leaderboard.PointCurrencyId;
            sDisplay = activity.Display;
            sLeaderboardId = activity.GuildLeaderboardId;

            // This is true once the state is past NotStarted. It is inverted on delivery, so
            // guildwar.season.notstarted reads "YES" only while the state is NotStarted. It also
            // reads "YES" when info is null, because the flag then keeps its false default.
            bSeasonNotStarted = info.State != GuildWarInfoState.NotStarted;
            bSeasonEnded = info.State == GuildWarInfoState.SeasonEnded;

            if (pcPlayer.InGuild)
            {
                // Trophies earned first use the guild's leaderboard score for this season's
                // activity. A current match replaces this with match.MyGuild's score for
                // match.ActivityId.
                sOursLeaderboardPoints = pcPlayer.GuildInfo.GetGuildWarLeaderboardScore(info.ActivityId).ToString("N0", Util.F);

                // find the position
                if (info.Positions != null)
                {
                    // Keys are zero-based positions, so key 0 shows as "1" and key 9 as "10". The
                    // loop does not stop on a hit, so if the guild id matches more than one entry,
                    // the last match wins.
                    foreach (KeyValuePair<int, GuildLeaderboardPositionInfo> kvp in info.Positions)
                    {
                        if (kvp.Value.GuildInfo.GuildId.Equals(pcPlayer.GuildInfo.GuildId))
                        {
                            sOursLeaderboardPosition = (kvp.Key + 1).ToString("N0", Util.F);
                        }
                    }
                }
            }

            // The previous-match widget shows only when info has a non-empty previous match id.
            bWidgetPreviousMatchVisible = !string.IsNullOrEmpty(info.PreviousMatchId);
            sPreviousMatchId = info.PreviousMatchId;
            sSeasonActivity = info.ActivityId;
            bSeasonResultsViewed = info.SeasonResultsViewed;

            // A season that has ended is itself treated as the previous season, which makes that
            // widget visible every time.
            if (info.State == GuildWarInfoState.SeasonEnded)
            {
                // info is the most recent season, use it
                bWidgetPreviousSeasonVisible = true;
                sPreviousSeasonActivity = info.ActivityId;
            }
            else
            {
                // info is a current season, use its previous season if it exists
                GuildWarInfo previousSeason = info.PreviousGuildWarInfo;

                // if we have a viable season, render info about it
                if (previousSeason != null)
                {
                    sPreviousSeasonActivity = previousSeason.ActivityId;

                    // get its event, and check if we're in preview mode
                    EventInfo prevEvent = UnlockUtils.GetEventInfo(activity.EventIds, activity.EventPhases, false);
                    bWidgetPreviousSeasonVisible = prevEvent == null || prevEvent.phase == EventPhase.Preview;
                }
            }
        }

        // optionally assign match properties
        if (match != null)
        {
            // match.active reads "YES" whenever a current match exists, whatever the season state.
            sMatchActive = "YES";

            // if this match is valid, add details
            sOursEmblemAssetId = ConfigManager.Data.GuildEmblems[match.MyGuild.GuildEmblemId].ImageAssetId;
            sOursFrameAssetId = match.MyGuild.FrameAssetId;
            sOursDisplay = match.MyGuild.Display;
            sOursDisplayTag = match.MyGuild.DisplayTag;
            // N0 gives digit grouping and no decimals; for example, 12345 becomes 12,345 where the
            // provider groups with commas.
            sOursKillCount = match.MyGuildKillCount.ToString("N0", Util.F);
            sOursLeaderboardPoints = match.MyGuild.GetGuildWarLeaderboardScore(match.ActivityId).ToString("N0", Util.F);

            // Enemy values replace the no-guild defaults. Without a match, the theirs side keeps
            // the default art, an empty name and "0" counts.
            sTheirsEmblemAssetId = ConfigManager.Data.GuildEmblems[match.EnemyGuild.GuildEmblemId].ImageAssetId;
            sTheirsFrameAssetId = match.EnemyGuild.FrameAssetId;
            sTheirsDisplay = match.EnemyGuild.Display;
            sTheirsDisplayTag = match.EnemyGuild.DisplayTag;
            sTheirsKillCount = match.EnemyGuildKillCount.ToString("N0", Util.F);
            sTheirsLeaderboardPoints = match.EnemyGuild.GetGuildWarLeaderboardScore(match.ActivityId).ToString("N0", Util.F);
        }

        replacements.Add("guildwar.display", sDisplay);
        replacements.Add("guildwar.guildLeaderboardId", sLeaderboardId);
        replacements.Add("guildwar.inguild", sInGuild);
        replacements.Add("guildwar.match.active", sMatchActive);
        replacements.Add("guildwar.trophyCurrencyId", sCurrencyId);
        replacements.Add("guildwar.ours.guild.emblemImageAssetId", sOursEmblemAssetId);
        replacements.Add("guildwar.ours.guild.frameImageAssetId", sOursFrameAssetId);
        replacements.Add("guildwar.ours.guild.display", sOursDisplay);
        replacements.Add("guildwar.ours.guild.tag", sOursDisplayTag);
        replacements.Add("guildwar.ours.killCount", sOursKillCount);
        replacements.Add("guildwar.ours.trophiesEarned", sOursLeaderboardPoints);
        replacements.Add("guildwar.ours.leaderboardPosition", sOursLeaderboardPosition);
        replacements.Add("guildwar.theirs.guild.emblemImageAssetId", sTheirsEmblemAssetId);
        replacements.Add("guildwar.theirs.guild.frameImageAssetId", sTheirsFrameAssetId);
        replacements.Add("guildwar.theirs.guild.display", sTheirsDisplay);
        replacements.Add("guildwar.theirs.guild.tag", sTheirsDisplayTag);
        replacements.Add("guildwar.theirs.killCount", sTheirsKillCount);
        replacements.Add("guildwar.theirs.trophiesEarned", sTheirsLeaderboardPoints);
        // Booleans are turned into "YES" or an empty string only at this point, so the logic above
        // can work with plain bool values.
        replacements.Add("guildwar.widget.previousseason.visible", bWidgetPreviousSeasonVisible ? "YES" : kEmpty);
        replacements.Add("guildwar.widget.previousmatch.visible", bWidgetPreviousMatchVisible ? "YES" : kEmpty);
        replacements.Add("guildwar.previousmatch.matchId", sPreviousMatchId);
        replacements.Add("guildwar.previousseason.activityId", sPreviousSeasonActivity);
        replacements.Add("guildwar.season.activityId", sSeasonActivity);
        replacements.Add("guildwar.season.notstarted", bSeasonNotStarted ? kEmpty : "YES");
        replacements.Add("guildwar.season.ended", bSeasonEnded ? "YES" : kEmpty);
        replacements.Add("guildwar.season.resultsviewed", bSeasonResultsViewed ? "YES" : kEmpty);

        replacements.Add("guildwar.ours.guild.dislay", sOursDisplay);
        replacements.Add("guildwar.theirs.guild.dislay", sTheirsDisplay);
    }
}
