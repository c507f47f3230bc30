using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using UnityEngine;
using Xunit;
using ButtonState = GuildUtils.ButtonState;

// Guild rules and guild screens' models on the config and profile the app loads from the server
// stand-in (its guilds from data/guilds.json).
[Collection("Engine")]
public class GuildTests
{
    static GameServer.Server server;

    class Runner : MonoBehaviour { }

    static IEnumerator Then(IEnumerator routine, Action after)
    {
        yield return routine;
        after();
    }

    static bool Run(IEnumerator routine, double seconds = 30)
    {
        bool done = false;
        new GameObject("guild-test").AddComponent<Runner>().StartCoroutine(Then(routine, () => done = true));
        var clock = Stopwatch.StartNew();
        return EngineHost.RunUntil(() => { if (!done) Thread.Sleep(1); return done || clock.Elapsed.TotalSeconds > seconds; }, int.MaxValue) && done;
    }

    static IEnumerator WaitFor(Func<bool> done)
    {
        while (!done()) yield return null;
    }

    // The app starts once, and again after another test's engine reset dropped its session.
    static Data StartUp()
    {
        if (ConfigManager.Data != null && ProfileManager.Player != null && ThriftServer.instance.activeSession != null) return ConfigManager.Data;
        if (server == null)
        {
            server = TestServer.Shared;
        }
        LocalConfig.ServerUrl = server.BaseUrl;
        EngineHost.PrefsFolder = Path.Combine(Path.GetTempPath(), "guild-tests-" + Environment.ProcessId);
        Directory.CreateDirectory(EngineHost.PrefsFolder);
        Assert.True(Run(WomApp.WaitForAppInit()));
        return ConfigManager.Data;
    }

    // J45: only leaders and co-leaders get roster buttons; a co-leader cannot promote the type
    // right after co-leader; with CreateRank 3, rank 2 may be made leader and rank 1 not.
    [Fact]
    public void RosterButtonsFollowTheViewersType()
    {
        var settings = StartUp().GuildSettings;
        var types = new List<GuildMemberType> { GuildMemberType.Leader, GuildMemberType.CoLeader, GuildMemberType.Member1, GuildMemberType.Member2 };
        Assert.Equal(ButtonState.Hide, GuildUtils.PromoteButtonState(GuildMemberType.Member1, GuildMemberType.Member2, types));
        Assert.Equal(ButtonState.Hide, GuildUtils.KickButtonState(GuildMemberType.Member1, GuildMemberType.Member2, types));
        Assert.Equal(ButtonState.ShowDarkened, GuildUtils.PromoteButtonState(GuildMemberType.CoLeader, GuildMemberType.Member1, types));
        Assert.Equal(ButtonState.Show, GuildUtils.PromoteButtonState(GuildMemberType.CoLeader, GuildMemberType.Member2, types));
        Assert.Equal(ButtonState.ShowDarkened, GuildUtils.DemoteButtonState(GuildMemberType.Leader, GuildMemberType.Member2, types));

        int createRank = settings.CreateRank;
        settings.CreateRank = 3;
        try
        {
            Assert.Equal(ButtonState.Show, GuildUtils.MakeLeaderButtonState(GuildMemberType.Leader, GuildMemberType.Member1, types, 2));
            Assert.Equal(ButtonState.ShowDarkened, GuildUtils.MakeLeaderButtonState(GuildMemberType.Leader, GuildMemberType.Member1, types, 1));
        }
        finally
        {
            settings.CreateRank = createRank;
        }
    }

    // J50: an ended season offers its last match's result first, then the season's; a season not
    // started offers none.
    [Fact]
    public void UnviewedMatchResultComesBeforeTheSeasonResult()
    {
        var info = new GuildWarInfo { ActivityId = "gw_season1", State = GuildWarInfoState.SeasonEnded, PreviousMatchId = "match-1" };
        var result = GuildWarUtils.GetUnviewedResult(info);
        Assert.Equal(GuildWarUtils.ResultType.Match, result.resultType);
        Assert.Equal("match-1", result.matchId);

        info.PreviousMatchResultsViewed = true;
        result = GuildWarUtils.GetUnviewedResult(info);
        Assert.Equal(GuildWarUtils.ResultType.Season, result.resultType);
        Assert.Equal(string.Empty, result.matchId);

        info.SeasonResultsViewed = true;
        Assert.Null(GuildWarUtils.GetUnviewedResult(info));
        info.State = GuildWarInfoState.NotStarted;
        info.SeasonResultsViewed = false;
        Assert.Null(GuildWarUtils.GetUnviewedResult(info));
    }

    // J42: suggestions post guild/suggestions; the Unknown location is sent as no location, so
    // guilds of every location come back.
    [Fact]
    public void UnknownLocationSuggestsGuildsOfEveryLocation()
    {
        var settings = StartUp().GuildSettings;
        var model = new GuildSearchSceneModel(false);
        model.FetchRecommendations(settings.UnknownLocationId);
        Assert.True(Run(WaitFor(() => model.response.done)));
        Assert.Equal(settings.UnknownLocationId, model.locationId);
        Assert.Equal(2, model.response.payload.Guilds.Count);
    }

    // J46: a league's first page comes from leaderboard/guild/fetchbypage, best score first at
    // position 0; the top ribbon (ranks 1 to 10) holds both guilds of the division.
    [Fact]
    public void LeaderboardPagesHoldTheDivisionsGuildsInOrder()
    {
        StartUp();
        var source = GuildLeaderboardDataSource.SourceByLeaderboard("glb_war", "glb_gold", 1);
        source.FetchInitialResponse();
        Assert.True(Run(source.ParseInitialResponse()));
        Assert.Equal(2, source.divisionTotalGuilds);
        Assert.Equal("Dragons", source.PositionInfoForPosition(0).GuildInfo.Display);
        Assert.Equal("Wolves", source.PositionInfoForPosition(1).GuildInfo.Display);
        Assert.Null(source.PositionInfoForPosition(2));
        Assert.Equal(2, source.RibbonPlayerCount(source.league.TopRibbon));
    }

    // J49: a player outside any guild has no season position.
    [Fact]
    public void SeasonResultHasNoPositionOutsideAGuild()
    {
        StartUp();
        Assert.False(ProfileManager.Player.InGuild);
        var model = new GuildWarSeasonResultModel("gw_season1");
        Assert.Equal(-1, model.yourGuildPosition);
        Assert.Null(model.yourGuildLeague);
    }

    // J44: the gift screen's members come from guild/members; the leader is the member of the
    // leader type, and the guild's member count follows the list (the caller's guild is copied).
    [Fact]
    public void GiftRecipientsAreTheGuildsMembers()
    {
        StartUp();
        var info = new GuildInfo { GuildId = "guild-dragons", Display = "Dragons", MemberCount = 1 };
        var model = new GuildGiftRecipientsSceneModel(info, new List<SocialBasicInfo>(), "gift_gems", 10);
        Assert.True(Run(WaitFor(() => model.response.done)));
        model.ParseResponsePayload();
        Assert.Equal(3, model.guildMembers.Count);
        Assert.Equal("gamer-0101", model.leader.GamerId);
        Assert.Equal(3, model.guildInfo.MemberCount);
        Assert.Equal(1, info.MemberCount);
    }
}
