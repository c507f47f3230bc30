/*
 * Shows a guild leaderboard line in a TextMeshPro label and rebuilds it every frame from config
 * and the player's profile. Awake turns the label's named placeholders into a numbered format
 * string once. Update then fills that format with one of four argument sets. Dashes are used when
 * config or the id is missing. Ribbon and placement data are used when the player's guild has an
 * entry for this leaderboard, and two reduced sets cover the other cases. GetPositionLabel picks
 * one of two localized captions from the leaderboard's event phase.
 */
using System;
using UnityEngine;
using TMPro;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// This is a simple script that will display the text requested by the scripter.
/// 
/// It will automatically update when the proper answers are returned from the guild
/// leaderboard.
/// </summary>
[RequireComponent(typeof(TextMeshProUGUI))]
public class GuildLeaderboardText : MonoBehaviour, IStaticLocalizer
{
    /// <summary>
    /// Key into both ConfigManager.Data.GuildLeaderboards and the guild's profile leaderboards;
    /// when it is empty, Update shows only dashes.
    /// </summary>
    public string leaderboardId;

    /// <summary>
    /// Both placeholders render as a single dash.
    /// </summary>
    const string UNKNOWN_TEXT = "-";
    const string UNRANKED_TEXT = "-";
    string format;
    TextMeshProUGUI text;

    /// <summary>
    /// Static localized captions that GetPositionLabel returns and Update passes along as the
    /// position label.
    /// </summary>
    private static DORTATIA.Config.LocalizedString LEADERBOARD_POSITION =
        DORTATIA.Config.LocalizedString.Create("LEADERBOARD_POSITION", "Position");
    private static DORTATIA.Config.LocalizedString FINAL_POSITION =
            DORTATIA.Config.LocalizedString.Create("FINAL_POSITION", "Final Position");

    //-------------------------------------------------------------
    void Awake()
    {
        // Here we set our {0} notations to real printf statements
        this.text = this.GetComponent<TextMeshProUGUI>();
        // Each Replace pre-increments counter, so the ten names map in order to {0} through {9}.
        // Only the prefix is replaced, so '{player.score}' becomes '{5}' and a suffix such as
        // ':N0' survives. The argument order in Update must match this order.
        int counter = -1;
        this.format = this.text.localizedText.Replace("{leaderboard.display", "{" + (++counter))
                                          .Replace("{league.display", "{" + (++counter))
                                          .Replace("{ribbon.display", "{" + (++counter))
                                          .Replace("{ribbon.positionStart", "{" + (++counter))
                                          .Replace("{ribbon.positionEnd", "{" + (++counter))
                                          .Replace("{player.score", "{" + (++counter))
                                          .Replace("{player.placement", "{" + (++counter))
                                          .Replace("{player.totalPlayers", "{" + (++counter))
                                          .Replace("{player.formattedDivisionPlacement", "{" + (++counter))
                                          .Replace("{positionLabel", "{" + (++counter));
        // Cleared until the first Update fills it, so the template with named placeholders is not
        // shown.
        this.text.text = string.Empty;
    }

    //-------------------------------------------------------------
    void Update()
    {
        // Without config data or an id there is nothing to look up, so every field becomes a dash
        // or empty and the method stops.
        if ((ConfigManager.Data == null) || string.IsNullOrEmpty(this.leaderboardId))
        {
            this.text.text = Util.Format(
                          this.format,
                          UNKNOWN_TEXT,       // {0} leaderboard.display
                          UNKNOWN_TEXT,       // {1} league.display
                          UNKNOWN_TEXT,       // {2} ribbon.display
                          string.Empty,       // {3} ribbon.positionStart
                          string.Empty,       // {4} ribbon.positionEnd
                          UNRANKED_TEXT,      // {5} player.score
                          UNRANKED_TEXT,      // {6} player.placement
                          UNRANKED_TEXT,      // {7} player.totalPlayers
                          UNRANKED_TEXT,      // {8} player.formattedDivisionPlacement
                          UNRANKED_TEXT,      // {9} positionLabel
                          string.Empty
                      );

            return;
        }

        var config = ConfigManager.Data.GuildLeaderboards[this.leaderboardId];
        var profilePlayer = ProfileManager.Player;
        DORTATIA.Profile.GuildLeaderboard profLeaderboard = null;

        // Initialize guild ribbon information
        if ((profilePlayer != null) &&
            (profilePlayer.InGuild) &&
            profilePlayer.GuildInfo.GuildLeaderboards.TryGetValue(this.leaderboardId, out profLeaderboard))
        {
            // The guild's entry selects its league by id, and the ribbon is then searched inside
            // that league.
            var config_league = config.Leagues[profLeaderboard.GuildLeaderboardLeagueId];

            // Figure out which ribbon we are in according to placement
            var ribbon = config_league.BottomRibbon;
            // The first ribbon whose inclusive PositionStart..PositionEnd range holds the stored
            // placement wins. If none matches, BottomRibbon is kept, and if that is null the
            // ribbon fields show a dash. Example: placement 7 against ribbons 0-4 and 5-9 selects
            // the second.
            foreach (var cur in config_league.Ribbons.Values)
            {
                if ((cur.PositionStart <= profLeaderboard.YourGuildPlacement) &&
                    (profLeaderboard.YourGuildPlacement <= cur.PositionEnd))
                {
                    ribbon = cur;
                    break;
                }
            }

            var ribbonDisplay = (ribbon != null) ? (string)ribbon.Display : UNKNOWN_TEXT;
            var ribbonStart = (ribbon != null) ? (ribbon.PositionStart).ToString() : UNKNOWN_TEXT;
            var ribbonEnd = (ribbon != null) ? (ribbon.PositionEnd).ToString() : UNKNOWN_TEXT;

            // The displayed placement is the stored value plus one, while ribbon matching above
            // uses the stored value. With stored 4 and TotalGuilds 20 the division text reads
            // '5/20'.
            var placementNum = profLeaderboard.YourGuildPlacement + 1;
            var formattedDivPlacement = Util.Format("{0}/{1}", placementNum, profLeaderboard.TotalGuilds);
            var positionLabel = this.GetPositionLabel();

            this.text.text = Util.Format(
                    this.format,
                    config.Display,                 // {0} leaderboard.display
                    config.Display,                 // {1} league.display
                    ribbonDisplay,                  // {2} ribbon.display
                    ribbonStart,                    // {3} ribbon.positionStart
                    ribbonEnd,                      // {4} ribbon.positionEnd
                    profLeaderboard.YourGuildScore, // {5} player.score
                    placementNum,                   // {6} player.placement
                    profLeaderboard.TotalGuilds,    // {7} player.totalPlayers
                    formattedDivPlacement,          // {8} player.formattedDivisionPlacement
                    positionLabel
                );
        }
        else if (profilePlayer != null)
        {
            // The player is known but their guild has no entry for this leaderboard, or they are
            // not in a guild, so only the leaderboard name is filled in.
            var positionLabel = this.GetPositionLabel();
            this.text.text = Util.Format(
                    this.format,
                    config.Display,
                    UNRANKED_TEXT,
                    UNRANKED_TEXT,
                    string.Empty,
                    string.Empty,
                    UNRANKED_TEXT,
                    UNRANKED_TEXT,
                    UNRANKED_TEXT,
                    UNRANKED_TEXT,
                    UNRANKED_TEXT,
                    positionLabel
                );
        }
        else
        {
            // There is no profile player yet, so the leaderboard name is shown with the remaining
            // fields as dashes or empty.
            this.text.text = Util.Format(
                          this.format,
                          config.Display,
                          UNKNOWN_TEXT,       // {1} league.display
                          UNKNOWN_TEXT,       // {2} ribbon.display
                          string.Empty,       // {3} ribbon.positionStart
                          string.Empty,       // {4} ribbon.positionEnd
                          UNRANKED_TEXT,      // {5} player.score
                          UNRANKED_TEXT,      // {6} player.placement
                          UNRANKED_TEXT,      // {7} player.totalPlayers
                          UNRANKED_TEXT,      // {8} player.formattedDivisionPlacement
                          UNRANKED_TEXT,      // {9} positionLabel
                          this.GetPositionLabel()
                      );
        }
    }

    //-------------------------------------------------------------
    private string GetPositionLabel()
    {
        // Looks up the same config entry Update used; Update calls this only after checking config
        // and id.
        var config = ConfigManager.Data.GuildLeaderboards[this.leaderboardId];
        var eventInfo = UnlockUtils.GetEventInfo(
                config.EventIds,
                config.EventPhases,
                false // isOptional
            );

        // No event info for the configured ids and phases, or the recap phase, gives 'Final
        // Position'; any other phase gives 'Position'. Returning a LocalizedString from a string
        // method relies on its conversion to string.
        if ((eventInfo == null) || (eventInfo.phase == EventPhase.Recap))
        {
            return FINAL_POSITION;
        }

        return LEADERBOARD_POSITION;
    }
}
