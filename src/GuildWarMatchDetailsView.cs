/*
 * Turns one guild war match's details into template values for both sides of the match and for its
 * result. Setup caches the model, PromiseImplicits declares each key with its symbol type, and
 * DeliverImplicits reads each side's counts, scores and guild art from the model. The public
 * displaySide, set from outside, chooses which side's visibility flag is raised. With no model,
 * every key is still delivered: most are empty, emblem and frame keys get default art, and the
 * score delta is zero.
 */
using UnityEngine;
using UnityEngine.UI;

using System;
using System.Collections.Generic;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using GuildLeaderboard = DORTATIA.Config.GuildLeaderboard;

/// <summary>
/// Template view bound to a GuildWarMatchDetails model, producing the same set of keys for the ours
/// side and the theirs side.
/// </summary>
public class GuildWarMatchDetailsView : TemplateAssetView<GuildWarMatchDetails>, IStaticLocalizer
{
    /// <summary>
    /// The field is not serialized, so it is not saved with the component and has to be set in code
    /// before DeliverImplicits runs. Only Ours or Theirs raises a visibility flag.
    /// </summary>
    [NonSerialized]
    public GuildWarMatch.Side displaySide;

    /// <summary>
    /// When this is null, DeliverImplicits delivers only its defaults.
    /// </summary>
    private GuildWarMatchDetails matchDetails;

    public override void Setup(GuildWarMatchDetails model, AssetLoader loader, List<string> withTemplates)
    {
        // The model is stored before base.Setup, so any use of it during that call sees the new
        // match.
        matchDetails = model;

        base.Setup(model, loader, withTemplates);
    }

    /// <summary>
    /// Keys fall into per-side groups, result keys and the large trophy icon, and DeliverImplicits
    /// adds a value for each of them.
    /// </summary>
    public override void PromiseImplicits(Action<TemplateSymbolType, string> addImplicit)
    {
        addImplicit(TemplateSymbolType.String, "guildwar.match.formattedCount");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.guild.display");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.guild.tag");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.remainingAttacks");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.attacksMax");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.killCount");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.defeatedCount");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.defeatedMax");
        addImplicit(TemplateSymbolType.AsyncSprite, "guildwar.ours.guild.locationAssetId");
        addImplicit(TemplateSymbolType.AsyncSprite, "guildwar.ours.guild.emblemImageAssetId");
        addImplicit(TemplateSymbolType.AsyncSprite, "guildwar.ours.guild.frameImageAssetId");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.guild.season.trophiesEarned");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.unfilledPlayerSlots");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.freeKills");

        addImplicit(TemplateSymbolType.String, "guildwar.theirs.guild.display");
        addImplicit(TemplateSymbolType.String, "guildwar.theirs.guild.tag");
        addImplicit(TemplateSymbolType.String, "guildwar.theirs.remainingAttacks");
        addImplicit(TemplateSymbolType.String, "guildwar.theirs.attacksMax");
        addImplicit(TemplateSymbolType.String, "guildwar.theirs.killCount");
        addImplicit(TemplateSymbolType.String, "guildwar.theirs.defeatedCount");
        addImplicit(TemplateSymbolType.String, "guildwar.theirs.defeatedMax");
        addImplicit(TemplateSymbolType.AsyncSprite, "guildwar.theirs.guild.locationAssetId");
        addImplicit(TemplateSymbolType.AsyncSprite, "guildwar.theirs.guild.emblemImageAssetId");
        addImplicit(TemplateSymbolType.AsyncSprite, "guildwar.theirs.guild.frameImageAssetId");
        addImplicit(TemplateSymbolType.String, "guildwar.theirs.guild.season.trophiesEarned");
        addImplicit(TemplateSymbolType.String, "guildwar.theirs.unfilledPlayerSlots");
        addImplicit(TemplateSymbolType.String, "guildwar.theirs.freeKills");

        // match result stuff
        addImplicit(TemplateSymbolType.Flag, "guildwar.ours.visible");
        addImplicit(TemplateSymbolType.Flag, "guildwar.theirs.visible");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.result.score");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.result.scoreDelta");
        addImplicit(TemplateSymbolType.String, "guildwar.ours.result.scoreDeltaAbs");
        addImplicit(TemplateSymbolType.Flag, "guildwar.ours.result.scoreDelta.positive.visible");
        addImplicit(TemplateSymbolType.Flag, "guildwar.ours.result.scoreDelta.negative.visible");
        addImplicit(TemplateSymbolType.Flag, "guildwar.ours.result.scoreDelta.nochange.visible");
        addImplicit(TemplateSymbolType.Flag, "guildwar.ours.result.winner.visible");
        addImplicit(TemplateSymbolType.Flag, "guildwar.theirs.result.winner.visible");

        addImplicit(TemplateSymbolType.AsyncCurrencyIconLarge, "guildwar.trophyLargeCurrencyId");
    }

    /// <summary>
    /// Each key starts at a default and is replaced from matchDetails when a model is present.
    /// replacements.Add throws on a key that is already present, so the dictionary must arrive
    /// without these keys.
    /// </summary>
    public override void DeliverImplicits(Dictionary<string, string> replacements)
    {
        GuildSettings pkGuildSettings = ConfigManager.Data.GuildSettings;

        string sMatchCount = "--";

        string sOursDisplay = string.Empty;
        string sOursDisplayTag = string.Empty;
        string sOursKillCount = string.Empty;
        string sOursAttacksRemaining = string.Empty;
        string sOursAttacksMax = string.Empty;
        string sOursDefeatedCount = string.Empty;
        string sOursDefeatedMax = string.Empty;
        string sOursGuildLocationAssetId = string.Empty;
        // Emblem and frame keys default to the no-emblem image and DefaultFrameAssetId, so sprite
        // keys always have an asset to load, even without a model.
        string sOursEmblemAssetId = ConfigManager.Data.GuildEmblems[pkGuildSettings.NoEmblemId].ImageAssetId;
        string sOursFrameAssetId = pkGuildSettings.DefaultFrameAssetId;
        string sOursGuildSeasonScore = string.Empty;
        string sOursUnfilledPlayerSlots = string.Empty;
        string sOursFreeKills = string.Empty;

        string sTheirsDisplay = string.Empty;
        string sTheirsDisplayTag = string.Empty;
        string sTheirsKillCount = string.Empty;
        string sTheirsAttacksRemaining = string.Empty;
        string sTheirsAttacksMax = string.Empty;
        string sTheirsDefeatedCount = string.Empty;
        string sTheirsDefeatedMax = string.Empty;
        string sTheirsGuildLocationAssetId = string.Empty;
        string sTheirsEmblemAssetId = ConfigManager.Data.GuildEmblems[pkGuildSettings.NoEmblemId].ImageAssetId;
        string sTheirsFrameAssetId = pkGuildSettings.DefaultFrameAssetId;
        string sTheirsGuildSeasonScore = string.Empty;
        string sTheirsUnfilledPlayerSlots = string.Empty;
        string sTheirsFreeKills = string.Empty;

        string sOursVisibility = string.Empty;
        string sTheirsVisibility = string.Empty;

        // results
        string sOursResultScore = string.Empty;
        // The delta stays numeric until delivery, because its sign drives three flags as well as
        // two formatted strings.
        long lOursResultScoreDelta = 0;
        string sOursResultWinnerVisibility = string.Empty;
        string sTheirsResultWinnerVisibility = string.Empty;

        // trophy stuff
        string sTrophyCurrencyId = string.Empty;

        if (matchDetails != null)
        {
            // Each side's name, tag and art come from its GuildInfo; location and emblem ids are
            // used as keys into ConfigManager.Data to find the image assets.
            GuildInfo ourGuild = matchDetails.GetGuildInfo(GuildWarMatch.Side.Ours);

            sOursDisplay = ourGuild.Display;
            sOursDisplayTag = ourGuild.DisplayTag;
            sOursGuildLocationAssetId = ConfigManager.Data.Locations[ourGuild.LocationId].ImageAssetId;
            sOursEmblemAssetId = ConfigManager.Data.GuildEmblems[ourGuild.GuildEmblemId].ImageAssetId;
            sOursFrameAssetId = ourGuild.FrameAssetId;
            // Each per-side count comes from a matchDetails query with the side passed in and goes
            // through Util.Format with the {0:N0} pattern.
            sOursAttacksRemaining = Util.Format("{0:N0}", matchDetails.GetRemainingAttacks(GuildWarMatch.Side.Ours));
            sOursAttacksMax = Util.Format("{0:N0}", matchDetails.GetAttacksMax(GuildWarMatch.Side.Ours));
            sOursDefeatedCount = Util.Format("{0:N0}", matchDetails.GetDefeatedCount(GuildWarMatch.Side.Ours));
            sOursDefeatedMax = Util.Format("{0:N0}", matchDetails.GetDefeatedMax(GuildWarMatch.Side.Ours));
            sOursUnfilledPlayerSlots = Util.Format("{0:N0}", matchDetails.GetNumUnfilledPlayerSlots(GuildWarMatch.Side.Ours));

            GuildInfo theirGuild = matchDetails.GetGuildInfo(GuildWarMatch.Side.Theirs);

            sTheirsDisplay = theirGuild.Display;
            sTheirsDisplayTag = theirGuild.DisplayTag;
            sTheirsGuildLocationAssetId = ConfigManager.Data.Locations[theirGuild.LocationId].ImageAssetId;
            sTheirsEmblemAssetId = ConfigManager.Data.GuildEmblems[theirGuild.GuildEmblemId].ImageAssetId;
            sTheirsFrameAssetId = theirGuild.FrameAssetId;
            sTheirsAttacksRemaining = Util.Format("{0:N0}", matchDetails.GetRemainingAttacks(GuildWarMatch.Side.Theirs));
            sTheirsAttacksMax = Util.Format("{0:N0}", matchDetails.GetAttacksMax(GuildWarMatch.Side.Theirs));
            sTheirsDefeatedCount = Util.Format("{0:N0}", matchDetails.GetDefeatedCount(GuildWarMatch.Side.Theirs));
            sTheirsDefeatedMax = Util.Format("{0:N0}", matchDetails.GetDefeatedMax(GuildWarMatch.Side.Theirs));
            sTheirsUnfilledPlayerSlots = Util.Format("{0:N0}", matchDetails.GetNumUnfilledPlayerSlots(GuildWarMatch.Side.Theirs));

            sOursKillCount = Util.Format("{0:N0}", matchDetails.GetGuildKillCount(GuildWarMatch.Side.Ours));
            sTheirsKillCount = Util.Format("{0:N0}", matchDetails.GetGuildKillCount(GuildWarMatch.Side.Theirs));

            // Free kills are crossed: the theirs key gets the count queried with Side.Ours, and
            // the ours key gets the count queried with Side.Theirs.
            sTheirsFreeKills = Util.Format("{0:N0}", matchDetails.GetNumFreeKillsFromTheirSide(GuildWarMatch.Side.Ours));
            sOursFreeKills = Util.Format("{0:N0}", matchDetails.GetNumFreeKillsFromTheirSide(GuildWarMatch.Side.Theirs));

            sOursGuildSeasonScore = Util.Format("{0:N0}", matchDetails.GetGuildSeasonScore(GuildWarMatch.Side.Ours));
            sTheirsGuildSeasonScore = Util.Format("{0:N0}", matchDetails.GetGuildSeasonScore(GuildWarMatch.Side.Theirs));

            // set result stuff
            sOursResultScore = Util.Format("{0:N0}", matchDetails.GetResultScore(GuildWarMatch.Side.Ours));
            lOursResultScoreDelta = matchDetails.GetResultScoreDelta(GuildWarMatch.Side.Ours);

            // The two winner flags come from separate IsWinner calls, so each is set on its own.
            sOursResultWinnerVisibility = matchDetails.IsWinner(GuildWarMatch.Side.Ours) ? "YES" : string.Empty;
            sTheirsResultWinnerVisibility = matchDetails.IsWinner(GuildWarMatch.Side.Theirs) ? "YES" : string.Empty;

            // displaySide picks one visibility flag. Any value other than Ours or Theirs leaves
            // both flags empty.
            switch(displaySide)
            {
                case GuildWarMatch.Side.Ours:
                    sOursVisibility = "YES";
                    break;

                case GuildWarMatch.Side.Theirs:
                    sTheirsVisibility = "YES";
                    break;
            }

            // The large trophy icon uses the point currency of the leaderboard linked to the
            // match's activity.
            GuildLeaderboard kBoard = ConfigManager.Data.GuildLeaderboards[matchDetails.GuildWarActivity.GuildLeaderboardId];

            sTrophyCurrencyId = kBoard.PointCurrencyId;
        }
    
        replacements.Add("guildwar.match.formattedCount", sMatchCount);
        replacements.Add("guildwar.ours.guild.display", sOursDisplay);
        replacements.Add("guildwar.ours.guild.tag", sOursDisplayTag);
        replacements.Add("guildwar.ours.remainingAttacks", sOursAttacksRemaining);
        replacements.Add("guildwar.ours.attacksMax", sOursAttacksMax);
        replacements.Add("guildwar.ours.defeatedCount", sOursDefeatedCount);
        replacements.Add("guildwar.ours.defeatedMax", sOursDefeatedMax);
        replacements.Add("guildwar.ours.guild.locationAssetId", sOursGuildLocationAssetId);
        replacements.Add("guildwar.ours.guild.emblemImageAssetId", sOursEmblemAssetId);
        replacements.Add("guildwar.ours.guild.frameImageAssetId", sOursFrameAssetId);
        replacements.Add("guildwar.ours.guild.season.trophiesEarned", sOursGuildSeasonScore);
        replacements.Add("guildwar.ours.unfilledPlayerSlots", sOursUnfilledPlayerSlots);
        replacements.Add("guildwar.ours.freeKills", sOursFreeKills);

        replacements.Add("guildwar.theirs.guild.display", sTheirsDisplay);
        replacements.Add("guildwar.theirs.guild.tag", sTheirsDisplayTag);
        replacements.Add("guildwar.theirs.remainingAttacks", sTheirsAttacksRemaining);
        replacements.Add("guildwar.theirs.attacksMax", sTheirsAttacksMax);
        replacements.Add("guildwar.theirs.defeatedCount", sTheirsDefeatedCount);
        replacements.Add("guildwar.theirs.defeatedMax", sTheirsDefeatedMax);
        replacements.Add("guildwar.theirs.guild.locationAssetId", sTheirsGuildLocationAssetId);
        replacements.Add("guildwar.theirs.guild.emblemImageAssetId", sTheirsEmblemAssetId);
        replacements.Add("guildwar.theirs.guild.frameImageAssetId", sTheirsFrameAssetId);
        replacements.Add("guildwar.theirs.guild.season.trophiesEarned", sTheirsGuildSeasonScore);
        replacements.Add("guildwar.theirs.unfilledPlayerSlots", sTheirsUnfilledPlayerSlots);
        replacements.Add("guildwar.theirs.freeKills", sTheirsFreeKills);

        replacements.Add("guildwar.ours.killCount", sOursKillCount);
        replacements.Add("guildwar.theirs.killCount", sTheirsKillCount);

        // match result stuff
        replacements.Add("guildwar.ours.visible", sOursVisibility);
        replacements.Add("guildwar.theirs.visible", sTheirsVisibility);

        replacements.Add("guildwar.ours.result.score", sOursResultScore);
        // A delta of -250 delivers scoreDelta "-250", scoreDeltaAbs "250" and only the negative
        // flag.
        replacements.Add("guildwar.ours.result.scoreDelta", Util.Format("{0:N0}", lOursResultScoreDelta));
        replacements.Add("guildwar.ours.result.scoreDeltaAbs", Util.Format("{0:N0}", Mathf.Abs(lOursResultScoreDelta)));

        // Exactly one of these three flags is "YES" for any delta value. A delta of 0, including
        // the case with no model, raises only nochange.
        replacements.Add("guildwar.ours.result.scoreDelta.positive.visible", (lOursResultScoreDelta > 0) ? "YES" : string.Empty);
        replacements.Add("guildwar.ours.result.scoreDelta.negative.visible", (lOursResultScoreDelta < 0) ? "YES" : string.Empty);
        replacements.Add("guildwar.ours.result.scoreDelta.nochange.visible", (lOursResultScoreDelta == 0) ? "YES" : string.Empty);

        replacements.Add("guildwar.ours.result.winner.visible", sOursResultWinnerVisibility);
        replacements.Add("guildwar.theirs.result.winner.visible", sTheirsResultWinnerVisibility);

        replacements.Add("guildwar.trophyLargeCurrencyId", sTrophyCurrencyId);
    }
}
