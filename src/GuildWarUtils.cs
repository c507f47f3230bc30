/*
 * Helpers that decide which guild war seasons and results the UI presents. Two walkers follow a
 * war config's previous or next links to find a neighbouring season for which
 * UnlockUtils.GetEventInfo returns info, preferring one whose season results are still unviewed.
 * GetUnviewedResult picks the next result screen from a war's state and view flags, offering the
 * previous match before the season. IsCurrentOrUpcoming classifies a war by its PreviewMainRecap
 * event timing. GetSortedProfileGuildWarInfos uses it to filter the player's wars and then orders
 * them by event time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;

public class GuildWarUtils
{
    public enum ResultType
    {
        Match, Season
    }

    //-------------------------------------------------------------
    public class ResultInfo
    {
        /// <summary>
        /// Holds the previous match id for Match results and is empty for Season results.
        /// </summary>
        public string activityId;
        public string matchId;
        public ResultType resultType;

        //-------------------------------------------------------------
        public ResultInfo(ResultType type, string givenActivityId, string givenMatchId)
        {
            this.resultType = type;
            this.activityId = givenActivityId;
            this.matchId = givenMatchId;
        }
    }

    //-------------------------------------------------------------
    public static GuildWarInfo PreviousVisibleGuildWarInfoFromInfo(GuildWarInfo guildWarInfo)
    {
        if (guildWarInfo == null)
        {
            return null;
        }

        GuildWarInfo prevGuildWarInfo = null;

        // Walks back through the linked activities, starting from the nearest one. A link without
        // profile war info or without event info is skipped and the walk continues. The first link
        // whose season results are unviewed is returned; otherwise the result is null.
        for (var prevConfig = guildWarInfo.ConfigActivity.PreviousGuildWarActivity;
                 prevConfig != null;
                 prevConfig = prevConfig.PreviousGuildWarActivity)
        {
            var prev = prevConfig.GuildWarInfo;

            if (prev != null)
            {
                var eventInfo = UnlockUtils.GetEventInfo(prevConfig.EventIds, prevConfig.EventPhases, false);
                if ((eventInfo != null) && !prev.SeasonResultsViewed)
                {
                    prevGuildWarInfo = prev;
                    break;
                }
            }
        }

        return prevGuildWarInfo;
    }

    //-------------------------------------------------------------
    public static GuildWarInfo NextVisibleGuildWarInfoFromInfo(GuildWarInfo guildWarInfo)
    {
        if (guildWarInfo == null)
        {
            return null;
        }

        GuildWarInfo unviewedGuildWarInfo = null;
        GuildWarInfo nextGuildWarInfo = null;

        // Walks forward, remembering the last linked war that has event info, but stops at the
        // first one with unviewed season results. Example: if the next two wars both have event
        // info and both were viewed, the farther one is returned; if the nearer one is unviewed,
        // it is returned at once.
        for (var nextConfig = guildWarInfo.ConfigActivity.NextGuildWarActivity;
                 nextConfig != null;
                 nextConfig = nextConfig.NextGuildWarActivity)
        {
            var next = nextConfig.GuildWarInfo;

            if (next != null)
            {
                var eventInfo = UnlockUtils.GetEventInfo(nextConfig.EventIds, nextConfig.EventPhases, false);
                if (eventInfo != null)
                {
                    nextGuildWarInfo = next;

                    if (!next.SeasonResultsViewed)
                    {
                        unviewedGuildWarInfo = next;
                        break;
                    }
                }
            }
        }

        return (unviewedGuildWarInfo != null) ? unviewedGuildWarInfo : nextGuildWarInfo;
    }

    //-------------------------------------------------------------
    public static ResultInfo GetUnviewedResult(string activityId)
    {
        GuildWarInfo warInfo = null;
        // ProfileManager.Player must be set. The result is null when the profile has no war for
        // this id.
        if (ProfileManager.Player.GuildWars.TryGetValue(activityId, out warInfo))
        {
            return GetUnviewedResult(warInfo);
        }

        return null;
    }

    //-------------------------------------------------------------
    public static ResultInfo GetUnviewedResult(GuildWarInfo warInfo)
    {
        ResultInfo resultInfo = null;
        // After the season, an unviewed previous match is offered first, then the season result
        // once that match is viewed. The result is null when both are viewed.
        if (warInfo.State == GuildWarInfoState.SeasonEnded)
        {
            // always show previous match first when available
            if (!warInfo.PreviousMatchResultsViewed &&
                !string.IsNullOrEmpty(warInfo.PreviousMatchId))
            {
                resultInfo = new ResultInfo(ResultType.Match, warInfo.ActivityId,
                                                warInfo.PreviousMatchId);
            }
            else if (!warInfo.SeasonResultsViewed)
            {
                resultInfo = new ResultInfo(ResultType.Season, warInfo.ActivityId, string.Empty);
            }
        }
        else if (warInfo.State == GuildWarInfoState.MatchReady) // during the match
        {
            // During a match, only the previous match result is offered. It is offered only until
            // the current match ends, or until the expected next match time when there is no
            // current match. States other than SeasonEnded and MatchReady yield null.
            if (!warInfo.PreviousMatchResultsViewed &&
                !string.IsNullOrEmpty(warInfo.PreviousMatchId))
            {
                var now = ServerTimeManager.instance.GetUTC();
                var endTime = warInfo.CurrentMatch != null ? warInfo.CurrentMatch.EndTime.ToDateTime() :
                              warInfo.ExpectedNextMatchTime.ToDateTime();

                if (now < endTime)
                {
                    resultInfo = new ResultInfo(ResultType.Match, warInfo.ActivityId,
                                                    warInfo.PreviousMatchId);
                }
            }
        }

        return resultInfo;
    }

    //-------------------------------------------------------------
    public static bool IsCurrentOrUpcoming(
        GuildWarInfo gwInfo,
        bool current,
        bool upcoming,
        DateTime now)
    {
        bool result = false;
        // When info is found for the PreviewMainRecap phases, the war is a current candidate.
        // Otherwise it can only be upcoming.
        var recapInfo = UnlockUtils.GetEventInfo(
                            gwInfo.ConfigActivity.EventIds,
                            EventPhases.PreviewMainRecap,
                            false        // isOptional
                        );

        if (recapInfo != null)
        {
            // this guild war season has ended and all its results have been viewed - it should not be in the current list
            if (current &&
                 (gwInfo.State == GuildWarInfoState.SeasonEnded) &&
                 (GuildWarUtils.GetUnviewedResult(gwInfo) == null))
            {
                result = false;
            }
            else
            {
                result = current;
            }
        }
        else
        {
            // Without event info, the war is upcoming only if FindForwardEvent's time is not
            // before now; otherwise it is past and the result stays false. With current and
            // upcoming both false, this method always returns false.
            var seasonEndDateTime = UnlockUtils.FindForwardEvent(
                    gwInfo.ConfigActivity.EventIds,
                    EventPhases.PreviewMainRecap,
                    true);

            if (now <= seasonEndDateTime)
            {
                result = upcoming;
            }
        }

        return result;
    }

    //-------------------------------------------------------------
    public static List<GuildWarInfo> GetSortedProfileGuildWarInfos(bool current, bool upcoming, DateTime now)
    {
        List<GuildWarInfo> profileWarInfo = ProfileManager.Player.GuildWars.Values.ToList<GuildWarInfo>();
        List<GuildWarInfo> resultList = new List<GuildWarInfo>();
        // Both flags false selects the remainder: wars that are neither current nor upcoming,
        // found by negating the check with both flags set.
        if (current || upcoming)
        {
            resultList = profileWarInfo.Where(cur => IsCurrentOrUpcoming(cur, current, upcoming, now)).ToList<GuildWarInfo>();
        }
        else
        {
            resultList = profileWarInfo.Where(cur => !IsCurrentOrUpcoming(cur, true, true, now)).ToList<GuildWarInfo>();
        }

        // Wars with event info sort ahead of those without, and among themselves by startTime.
        // Wars without event info sort by their forward event time. The event lookups run inside
        // the comparator, so every comparison queries UnlockUtils again.
        resultList.Sort((GuildWarInfo g1, GuildWarInfo g2) =>
            {
                var eventInfo1 = UnlockUtils.GetEventInfo(g1.ConfigActivity.EventIds, DORTATIA.Config.EventPhases.PreviewMainRecap, false);
                var dateTime1 = UnlockUtils.FindForwardEvent(g1.ConfigActivity.EventIds, DORTATIA.Config.EventPhases.PreviewMainRecap, false);

                var eventInfo2 = UnlockUtils.GetEventInfo(g2.ConfigActivity.EventIds, DORTATIA.Config.EventPhases.PreviewMainRecap, false);
                var dateTime2 = UnlockUtils.FindForwardEvent(g2.ConfigActivity.EventIds, DORTATIA.Config.EventPhases.PreviewMainRecap, false);

                // neither events are in a phase (they are both upcoming), so we sort by date
                if (eventInfo1 == null && eventInfo2 == null)
                {
                    return dateTime1.CompareTo(dateTime2);
                }
                else if (eventInfo1 == null)
                {
                    return 1;
                }
                else if (eventInfo2 == null)
                {
                    return -1;
                }

                return eventInfo1.startTime.CompareTo(eventInfo2.startTime);
            });

        return resultList;
    }

    //-------------------------------------------------------------
    public static List<string> DebugGetSortedActivityIds()
    {
        // Orders every configured war activity with the same comparator as the profile list and
        // returns only their ids.
        List<GuildWarActivity> sortableList = ConfigManager.Data.GuildWarActivities.Values.ToList<GuildWarActivity>();

        sortableList.Sort((GuildWarActivity g1, GuildWarActivity g2) =>
        {
            var eventInfo1 = UnlockUtils.GetEventInfo(g1.EventIds, DORTATIA.Config.EventPhases.PreviewMainRecap, false);
            var dateTime1 = UnlockUtils.FindForwardEvent(g1.EventIds, DORTATIA.Config.EventPhases.PreviewMainRecap, false);

            var eventInfo2 = UnlockUtils.GetEventInfo(g2.EventIds, DORTATIA.Config.EventPhases.PreviewMainRecap, false);
            var dateTime2 = UnlockUtils.FindForwardEvent(g2.EventIds, DORTATIA.Config.EventPhases.PreviewMainRecap, false);

            // neither events are in a phase (they are both upcoming), so we sort by date
            if (eventInfo1 == null && eventInfo2 == null)
            {
                return dateTime1.CompareTo(dateTime2);
            }
            else if (eventInfo1 == null)
            {
                return 1;
            }
            else if (eventInfo2 == null)
            {
                return -1;
            }

            return eventInfo1.startTime.CompareTo(eventInfo2.startTime);
        });

        return sortableList.Select(cur => cur.GuildWarActivityId).ToList();
    }
}
