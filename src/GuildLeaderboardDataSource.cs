/*
 * Holds the state for showing one guild leaderboard division: which league and division to show,
 * the server responses fetched so far, and which ribbon and slot to highlight. A caller creates an
 * instance through one of the two static factories. It then calls FetchInitialResponse to queue
 * the first request and runs ParseInitialResponse as a coroutine, which waits for that request and
 * fills in the league, division, guild total and focus. Later pages are queued with FetchByPage,
 * and every response goes into the shared responses cache that PositionInfoForPosition searches.
 * For provisional leagues the initial response counts as parsed at creation, so nothing is
 * fetched.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol;
using DORTATIA.Protocol.Leaderboard;

public class GuildLeaderboardDataSource {
    public string leaderboardId { get; private set; }
    public DORTATIA.Config.GuildLeaderboard leaderboard { get; private set; }
    public GuildLeaderboardLeague league { get; private set; }
    public string guildId { get; private set; }
    public string leagueId { get; private set; }
    public bool isProvisionalLeague { get; private set; }
    public int divisionId { get; private set; }
    public int divisionTotalGuilds { get; private set; }
    /// <summary>
    /// Created with a capacity of 5 in the constructor; both the initial response and every page
    /// response are added here.
    /// </summary>
    public LRUCache<ThriftServer.Response<GuildLeaderboardFetchResponse>> responses { get; private set; }
    public bool parsedInitialResponse { get; private set; }
    public string focusedRibbonId { get; private set; }
    /// <summary>
    /// Stays -1, with an empty focusedRibbonId, unless the parsed response reports a requested
    /// guild position of zero or more.
    /// </summary>
    public int focusedIndexInRibbon { get; private set; }

    private ThriftServer.Request initialRequest;
    private ThriftServer.Response<GuildLeaderboardFetchResponse> initialResponse;

    protected GuildLeaderboardDataSource(string newLeaderboardId, string newLeagueId, int newDivisionId, string newGuildId) {
        leaderboardId = newLeaderboardId;
        leaderboard = ConfigManager.Data.GuildLeaderboards[leaderboardId];
        leagueId = newLeagueId;
        // An empty league id leaves league null until a later step supplies one.
        league = !string.IsNullOrEmpty(leagueId) ? leaderboard.Leagues[leagueId] : null;
        divisionId = newDivisionId;
        guildId = newGuildId;
        parsedInitialResponse = false;
        responses = new LRUCache<ThriftServer.Response<GuildLeaderboardFetchResponse>>(5);
        focusedRibbonId = string.Empty;
        focusedIndexInRibbon = -1;
    }

    public static GuildLeaderboardDataSource SourceByGuild(string newLeaderboardId, string newGuildId) {
        // Starts with no league and division 0; the league is looked up locally only when the
        // requested guild is the player's own guild.
        GuildLeaderboardDataSource dataSource = new GuildLeaderboardDataSource(newLeaderboardId, string.Empty, 0, newGuildId);
        Player player = ProfileManager.Player;
        if (player.InGuild && player.GuildBasicInfo.GuildId.Equals(newGuildId)) {
            DORTATIA.Profile.GuildLeaderboard guildLeaderboard = null;
            string provisionalLeagueId = string.Empty;
            // A confirmed leaderboard entry wins over a provisional placement, which is checked
            // only when no entry exists. An entry with an empty league id leaves leagueId empty
            // and the league not provisional.
            if (player.GuildInfo.GuildLeaderboards.TryGetValue(dataSource.leaderboardId, out guildLeaderboard)) {
                if (!string.IsNullOrEmpty(guildLeaderboard.GuildLeaderboardLeagueId)) {
                    dataSource.leagueId = guildLeaderboard.GuildLeaderboardLeagueId;
                }
            } else if (player.GuildInfo.ProvisionalGuildLeaderboardPlacements.TryGetValue(dataSource.leaderboardId, out provisionalLeagueId)) {
                dataSource.leagueId = provisionalLeagueId;
                dataSource.isProvisionalLeague = true;
            }
        }
        if (!string.IsNullOrEmpty(dataSource.leagueId)) {
            dataSource.league = dataSource.leaderboard.Leagues[dataSource.leagueId];
        }
        // A provisional placement builds no request and is marked parsed right away, so
        // initialRequest stays null.
        if (dataSource.isProvisionalLeague) {
            dataSource.parsedInitialResponse = true;
        } else {
            GuildLeaderboardFetchGuildRequest request = new GuildLeaderboardFetchGuildRequest(dataSource.leaderboardId);
            request.GuildId = dataSource.guildId;
            dataSource.initialRequest = new ThriftServer.Request() {
                url = "leaderboard/guild/fetchbyguild",
                payload = request
            };
        }
        return dataSource;
    }

    public static GuildLeaderboardDataSource SourceByLeaderboard(string newLeaderboardId, string newLeagueId, int newDivisionId) {
        GuildLeaderboardDataSource dataSource = new GuildLeaderboardDataSource(newLeaderboardId, newLeagueId, newDivisionId, string.Empty);
        GuildLeaderboardFetchPageRequest request = new GuildLeaderboardFetchPageRequest(dataSource.leaderboardId);
        request.PageId = null;
        request.GuildLeaderboardLeagueId = dataSource.leagueId;
        request.DivisionId = dataSource.divisionId;
        dataSource.initialRequest = new ThriftServer.Request() {
            url = "leaderboard/guild/fetchbypage",
            payload = request
        };
        return dataSource;
    }

    public void FetchInitialResponse() {
        // Once queued, initialResponse is non-null, so repeated calls do not queue a second
        // request.
        if (parsedInitialResponse || initialResponse != null) {
            return;
        }
        initialResponse = Singleton<ThriftServer>.instance.QueueRequest<GuildLeaderboardFetchResponse>(initialRequest);
        responses.Add(initialResponse);
    }

    /// <summary>
    /// For sources that are not provisional, FetchInitialResponse must run first, because this loop
    /// polls initialResponse once per frame until it is done.
    /// </summary>
    public IEnumerator ParseInitialResponse() {
        if (parsedInitialResponse) {
            yield break;
        }
        while (!initialResponse.done) {
            yield return null;
        }
        GuildLeaderboardFetchResponse response = initialResponse.payload;
        response.Parse();
        leagueId = response.GuildLeaderboardLeagueId;
        divisionId = response.DivisionId;
        // Always replaced with the server's league, so a source created with no league gets one
        // here.
        league = leaderboard.Leagues[leagueId];
        divisionTotalGuilds = response.TotalGuilds;
        if (response.RequestedGuildPosition >= 0) {
            GuildLeaderboardRibbon ribbon = league.RibbonForPosition(response.RequestedGuildPosition);
            focusedRibbonId = ribbon.LeaderboardRibbonId;
            // Worked example: a ribbon starting at position 11 and a requested position of 13 give
            // 13 - 10 = 3. The ribbon's first position maps to 1.
            focusedIndexInRibbon = response.RequestedGuildPosition - (ribbon.PositionStart - 1);
        }
        parsedInitialResponse = true;
    }

    /// <summary>
    /// Uses the current leagueId and divisionId, which come from the server once
    /// ParseInitialResponse has run.
    /// </summary>
    public void FetchByPage(string page = null) {
        if (isProvisionalLeague) {
            return;
        }
        GuildLeaderboardFetchPageRequest request = new GuildLeaderboardFetchPageRequest(leaderboardId);
        request.PageId = page;
        request.GuildLeaderboardLeagueId = leagueId;
        request.DivisionId = divisionId;
        ThriftServer.Request thriftRequest = new ThriftServer.Request() {
            url = "leaderboard/guild/fetchbypage",
            payload = request
        };
        ThriftServer.Response<GuildLeaderboardFetchResponse> thriftResponse = Singleton<ThriftServer>.instance.QueueRequest<GuildLeaderboardFetchResponse>(thriftRequest);
        responses.Add(thriftResponse);
    }

    public int RibbonPlayerCount(GuildLeaderboardRibbon ribbon) {
        int playerCount = 0;
        // The bottom ribbon has no upper bound: with 45 guilds and a start of 41 it counts 5.
        if (ribbon == league.BottomRibbon) {
            playerCount = Mathf.Max(0, divisionTotalGuilds - ribbon.PositionStart + 1);
        } else {
            int numPlayersInFullRibbon = ribbon.PositionEnd - ribbon.PositionStart + 1;
            // Other ribbons are capped at their width. For a ribbon covering 11 to 20, a total of
            // 15 gives 5, a total of 30 gives 10, and a total of 5 gives 0.
            playerCount = Mathf.Clamp(divisionTotalGuilds - ribbon.PositionStart + 1, 0, numPlayersInFullRibbon);
        }
        return playerCount;
    }

    public GuildLeaderboardPositionInfo PositionInfoForPosition(int position, bool setAsUsed = false) {
        GuildLeaderboardPositionInfo positionInfo = null;
        ThriftServer.Response<GuildLeaderboardFetchResponse> responseForLookup = null;
        // Responses that are not done are skipped, and the first cached response holding the
        // position wins. If none holds it, null is returned.
        foreach (ThriftServer.Response<GuildLeaderboardFetchResponse> response in responses) {
            if (response.done && response.payload.Positions.TryGetValue(position, out positionInfo)) {
                responseForLookup = response;
                break;
            }
        }
        // When setAsUsed is set, the response that answered the lookup is added to the cache
        // again, the same way a new fetch is added.
        if (responseForLookup != null && setAsUsed) {
            responses.Add(responseForLookup);
        }
        return positionInfo;
    }
}
