using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Threading;
using DORTATIA.Config;
using DORTATIA.Profile;
using Thrift.Collections;
using Thrift.Protocol;
using UnityEngine;
using Xunit;
using static TestServer;

[Collection("Engine")]
public class StartTests
{
    /// <summary>
    /// This is shared by every test in the class, so the app starts once.
    /// </summary>
    static GameServer.Server server;

    // The app starts once per run, against the server stand-in; the tests below use its config.
    static void StartUp()
    {
        if (server != null) return;
        server = TestServer.Shared;
        TestServer.StartApp("start-tests");
    }

    [Fact]
    public void StartUpSignsInLoadsConfigAndProfile()
    {
        StartUp();
        Assert.Equal(server.State.GamerId, ProfileManager.Player.BasicInfo.GamerId);
        Assert.Equal(server.ConfigVersion, ConfigManager.version);
        Assert.True(ConfigManager.Data.Heroes.ContainsKey("hero_ember"));
    }

    // A failed download is tried again after 2 s, then 4 s.
    [Fact]
    public void ConfigDownloadRetriesWithDoublingDelay()
    {
        StartUp();
        var hits = new List<double>();
        var clock = Stopwatch.StartNew();
        var listener = new HttpListener();
        // FreePort asks the OS for an unused loopback port.
        string url = "http://127.0.0.1:" + FreePort() + "/";
        listener.Prefixes.Add(url);
        listener.Start();
        new Thread(() => {
            while (listener.IsListening)
            {
                // Every request is answered with 500 and its time is logged; once the listener
                // closes, GetContext throws and the thread ends.
                try { var c = listener.GetContext(); lock (hits) hits.Add(clock.Elapsed.TotalSeconds); c.Response.StatusCode = 500; c.Response.Close(); }
                catch (Exception) { return; }
            }
        }) { IsBackground = true }.Start();

        var runner = new GameObject("test").AddComponent<Runner>();
        runner.StartCoroutine(ConfigManager.instance.Init(url + "config", 2));
        // Three hits mean one first try and two retries; the wait gives up after 15 s.
        Until(() => { lock (hits) return hits.Count >= 3; }, 15);
        listener.Close();
        UnityEngine.Object.Destroy(runner.gameObject);
        EngineHost.RunFrame();

        Assert.Equal(3, hits.Count);
        // The first retry is 2 s later; each range allows for scheduling delay.
        Assert.InRange(hits[1] - hits[0], 1.9, 3.5);
        Assert.InRange(hits[2] - hits[1], 3.9, 5.5);
        // The failed downloads leave the config version that was already loaded unchanged.
        Assert.Equal(server.ConfigVersion, ConfigManager.version);
    }

    static int FreePort()
    {
        // Port 0 has the OS pick the port, which is read back and then released.
        var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    // A copy through the wire format (the server stand-in's own writer and reader).
    static T Copy<T>(T value) where T : TBase
    {
        // The copy is read back from bytes, so Assert.Same can tell a bucket value from the
        // config's.
        return (T)GameServer.Wire.Read(GameServer.Wire.Write(value, false), typeof(T));
    }

    // A bucket swaps whole structs and merges dictionaries key by key; a new set reverts it.
    [Fact]
    public void TestBucketsApplyMergeAndRevert()
    {
        StartUp();
        var data = ConfigManager.Data;
        var imp = data.Enemies["enemy_imp"];
        var slime = data.Enemies["enemy_slime"];
        var settings = data.Settings;
        var bucket = new TestBucket { TestBucketId = "b1", Settings = Copy(settings), Enemies = new Dictionary<string, Enemy> { { "enemy_imp", Copy(imp) } } };
        // The config may carry no buckets at all.
        data.TestBuckets = data.TestBuckets ?? new Dictionary<string, TestBucket>();
        data.TestBuckets["b1"] = bucket;

        ConfigManager.instance.UpdateTestBuckets(new THashSet<string> { "b1" });
        // Settings is replaced as a whole object by the bucket's copy.
        Assert.Same(bucket.Settings, data.Settings);
        Assert.Same(bucket.Enemies["enemy_imp"], data.Enemies["enemy_imp"]);
        // A key the bucket does not name keeps the config's object.
        Assert.Same(slime, data.Enemies["enemy_slime"]);

        // An empty set puts back the values from before the bucket.
        ConfigManager.instance.UpdateTestBuckets(new THashSet<string>());
        Assert.Same(settings, data.Settings);
        Assert.Same(imp, data.Enemies["enemy_imp"]);

        // Two buckets over the same struct and key revert to the config's own values.
        data.TestBuckets["b2"] = new TestBucket { TestBucketId = "b2", Settings = Copy(settings), Enemies = new Dictionary<string, Enemy> { { "enemy_imp", Copy(imp) } } };
        ConfigManager.instance.UpdateTestBuckets(new THashSet<string> { "b1", "b2" });
        // Reverting gives the config's originals, not b1's values that b2 replaced.
        ConfigManager.instance.UpdateTestBuckets(new THashSet<string>());
        Assert.Same(settings, data.Settings);
        Assert.Same(imp, data.Enemies["enemy_imp"]);
        // The config is shared, so later tests must not see these buckets.
        data.TestBuckets.Remove("b1");
        data.TestBuckets.Remove("b2");
    }

    // Data.Setup adds Clear; nothing hurts Clear and Clear hurts nothing.
    [Fact]
    public void ClearAffinityDealsAndTakesNothing()
    {
        StartUp();
        Assert.True(ConfigManager.Data.Affinities.ContainsKey(AffinityID.Clear));
        // A multiplier of 0 works both ways: Fire on Clear, and Clear on Fire.
        Assert.Equal(0f, Affinity.AffinityDamageMultiplierAgainst(AffinityID.Fire, AffinityID.Clear));
        Assert.Equal(0f, Affinity.AffinityDamageMultiplierAgainst(AffinityID.Clear, AffinityID.Fire));
    }

    // "noguild" clears the guild, crafting fields drop the cache, only leaderboard rises are reported.
    [Fact]
    public void ProfileUpdatesMergeAndReportRises()
    {
        StartUp();
        using (var log = new LogRecord())
        {
            var profiles = ProfileManager.instance;
            profiles.ApplyUpdate(new Player { GuildBasicInfo = new GuildBasicInfo { GuildId = "g1" } });
            Assert.Equal("g1", ProfileManager.Player.GuildBasicInfo.GuildId);
            // The id "noguild" removes the guild instead of storing it.
            profiles.ApplyUpdate(new Player { GuildBasicInfo = new GuildBasicInfo { GuildId = "noguild" } });
            Assert.Null(ProfileManager.Player.GuildBasicInfo);

            var satisfaction = new CraftingRecipe.Satisfaction();
            profiles.craftingCache.SetSatisfactionForRecipe("r", satisfaction);
            // An update with only Preferences keeps the crafting cache.
            profiles.ApplyUpdate(new Player { Preferences = ProfileManager.Player.Preferences });
            Assert.Same(satisfaction, profiles.craftingCache.GetSatisfactionForRecipe("r"));
            // Currencies or Heroes in an update drop the cached satisfaction.
            profiles.ApplyUpdate(new Player { Currencies = ProfileManager.Player.Currencies, Heroes = ProfileManager.Player.Heroes });
            Assert.Null(profiles.craftingCache.GetSatisfactionForRecipe("r"));

            // Of 12, 5, 12, only the step from 12 to 5 is a rise; the fall back to 12 is not
            // reported.
            foreach (int placement in new[] { 12, 5, 12 })
            {
                var board = new DORTATIA.Profile.Leaderboard { LeaderboardId = "lb", YourPlacement = placement };
                profiles.ApplyUpdate(new Player { Leaderboards = new Dictionary<string, DORTATIA.Profile.Leaderboard> { { "lb", board } } });
            }
            Assert.Single(log.FindAll(m => m.StartsWith("Analytics: ChangeLeaderboardUp")));
            Assert.Contains("Analytics: ChangeLeaderboardUp(leaderboard=lb, from=12, to=5)", log);
        }
    }

    // A tutorial state that goes and a guild whose member count changes are sent as their events.
    [Fact]
    public void ProfileUpdatesSendTutorialAndGuildEvents()
    {
        StartUp();
        using (var log = new LogRecord())
        {
            var profiles = ProfileManager.instance;
            var states = ProfileManager.Player.TutorialStates;
            // The current guild is kept so it can be put back; with no guild, "noguild" clears the
            // one set below.
            var guild = ProfileManager.Player.GuildInfo ?? new GuildInfo { GuildId = "noguild" };
            profiles.ApplyUpdate(new Player { TutorialStates = new List<string> { "t1" }, GuildInfo = new GuildInfo { GuildId = "g9", MemberCount = 3 } });
            // The tutorial states go back to what they were, which removes "t1".
            profiles.ApplyUpdate(new Player { TutorialStates = states, GuildInfo = new GuildInfo { GuildId = "g9", MemberCount = 4 } });
            profiles.ApplyUpdate(new Player { GuildInfo = guild });
            Assert.Contains("Analytics: TutorialStep(event=TutorialStep(, Ec: Tutorial, En: Step, Id: t1))", log);
            Assert.Contains(log, m => m.StartsWith("Analytics: GuildMemberCountChange(event=GuildMemberCountChange(") && m.EndsWith("Initialqty: 3, Finalqty: 4))"));
        }
    }
}
