using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using DORTATIA;
using DORTATIA.Profile;
using TMPro;
using UnityEngine;
using Xunit;

// Teams and heroes on the config and profile the app loads from the server stand-in at start.
[Collection("Engine")]
public class TeamsTests
{
    static GameServer.Server server;

    class Runner : MonoBehaviour { }

    static bool Until(Func<bool> done, double seconds = 30)
    {
        var clock = Stopwatch.StartNew();
        return EngineHost.RunUntil(() => { if (!done()) Thread.Sleep(1); return done() || clock.Elapsed.TotalSeconds > seconds; }, int.MaxValue) && done();
    }

    static IEnumerator Then(IEnumerator routine, Action after)
    {
        yield return routine;
        after();
    }

    static void StartUp()
    {
        // The app may be running on another test class's server: this class checks its own.
        if (server == null)
        {
            EngineHost.Reset();
            server = TestServer.Shared;
        }
        if (ConfigManager.Data != null && ProfileManager.Player != null && ThriftServer.instance.activeSession != null) return;
        LocalConfig.ServerUrl = server.BaseUrl;
        EngineHost.Scenes["Chrome"] = typeof(ChromeController);
        EngineHost.Scenes["AnimatedHeroDetails"] = typeof(AnimatedHeroDetailsSceneController);
        EngineHost.PrefsFolder = Path.Combine(Path.GetTempPath(), "teams-tests-" + Environment.ProcessId);
        Directory.CreateDirectory(EngineHost.PrefsFolder);
        bool started = false;
        new GameObject("teams-test").AddComponent<Runner>().StartCoroutine(Then(WomApp.WaitForAppInit(), () => started = true));
        Assert.True(Until(() => started));
    }

    // J53: a rename and an unequip change the profile's team at once and reach the server when the
    // team screen syncs; with nothing edited there is nothing to send.
    [Fact]
    public void TeamEditsReachTheProfileAndTheServer()
    {
        StartUp();
        var teams = Singleton<TeamUtil>.instance;
        teams.SetTeamDisplay(0, "night watch");
        teams.UnequipAll(0);
        Assert.Equal("night watch", ProfileManager.Player.Teams[0].Display);
        Assert.All(ProfileManager.Player.Teams[0].HeroIds, id => Assert.Equal(string.Empty, id));

        var response = teams.SyncServerIfNeeded();
        Assert.True(Until(() => response.done));
        Assert.Null(teams.SyncServerIfNeeded());
        var serverTeam = (Team)((System.Collections.IList)GameServer.Obj.Get(server.State.Player, "Teams"))[0];
        Assert.Equal("night watch", serverTeam.Display);
        Assert.All(serverTeam.RelicIds, id => Assert.Equal(string.Empty, id));
    }

    // J56: the details subtitle lists the hero's types without the hidden one; the evolution
    // header shows each catalyst as held/needed.
    [Fact]
    public void HeroDetailsAndEvolutionHeader()
    {
        StartUp();
        var moss = ProfileManager.Player.Heroes["h3"];
        Singleton<DORTATIA.SceneManager>.instance.PushScene(new AnimatedHeroDetailsSceneModel { hero = moss }, false);
        var bar = Singleton<ChromeManager>.instance.NavigationBarForLayout(NavigationBarLayout.TitleAndSubtitle, "ANIMATED_HERO_DETAILS");
        Assert.True(Until(() => bar.subtitleText.text == "Warrior, Mystic"));

        EngineHost.Scenes["TeamsTestEvolutionHeader"] = typeof(HeroEvolutionInfoHeader);
        UnityEngine.SceneManagement.SceneManager.LoadScene("TeamsTestEvolutionHeader");
        HeroEvolutionInfoHeader header = null;
        Assert.True(Until(() => (header = UnityEngine.Object.FindObjectOfType<HeroEvolutionInfoHeader>()) != null));
        // One catalyst card for the header to clone: the amount text and the catalyst image.
        var card = new GameObject("catalyst", typeof(RectTransform)).AddComponent<CatalystCardInfo>();
        card.transform.SetParent(header.GetComponentInChildren<UnityEngine.UI.HorizontalLayoutGroup>(true).transform, false);
        card.button = card.gameObject.AddComponent<UnityEngine.UI.Button>();
        new GameObject("amount").AddComponent<TextMeshProUGUI>().transform.SetParent(card.transform, false);
        var image = new GameObject("image", typeof(UnityEngine.UI.Image));
        image.AddComponent<CatalysCardImage>();
        image.transform.SetParent(card.transform, false);
        header.LoadWithProfileHero("h1");
        Assert.True(Until(() => header.loaded));
        var amounts = header.GetComponentsInChildren<CatalystCardInfo>()
            .Select(info => info.GetComponentInChildren<TextMeshProUGUI>().text);
        Assert.Equal(new[] { "3/2", "0/1" }, amounts);
    }
}
