using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using DORTATIA;
using DORTATIA.Profile;
using DORTATIA.Protocol;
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

    // The app starts once; a test class that finds it running (on another class's server) uses it.
    static void StartUp()
    {
        EngineHost.Scenes["Chrome"] = typeof(ChromeController);
        EngineHost.Scenes["AnimatedHeroDetails"] = typeof(AnimatedHeroDetailsSceneController);
        if (ConfigManager.Data == null || ProfileManager.Player == null || ThriftServer.instance.activeSession == null)
        {
            if (server == null)
            {
                server = TestServer.Shared;
            }
            LocalConfig.ServerUrl = server.BaseUrl;
            EngineHost.PrefsFolder = Path.Combine(Path.GetTempPath(), "teams-tests-" + Environment.ProcessId);
            Directory.CreateDirectory(EngineHost.PrefsFolder);
            bool started = false;
            new GameObject("teams-test").AddComponent<Runner>().StartCoroutine(Then(WomApp.WaitForAppInit(), () => started = true));
            Assert.True(Until(() => started));
        }
        // An app started without the chrome scene in the table gets it now.
        if (ChromeManager.instance.chrome == null)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("Chrome", UnityEngine.SceneManagement.LoadSceneMode.Additive);
            Assert.True(Until(() => ChromeManager.instance.chrome != null));
        }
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
        var fetch = ThriftServer.instance.QueueRequest<ProfileFetchResponse>(new ThriftServer.Request {
            url = ProtocolConstants.ProfileFetchRequestUrl, payload = new ProfileFetchRequest() });
        Assert.True(Until(() => fetch.done));
        var serverTeam = fetch.payload.Player.Teams.Find(team => team.TeamIndex == 0);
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
        UnityEngine.SceneManagement.SceneManager.LoadScene("TeamsTestEvolutionHeader", UnityEngine.SceneManagement.LoadSceneMode.Additive);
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
        UnityEngine.Object.Destroy(header.gameObject);
    }
}
