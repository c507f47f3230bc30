using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using Xunit;
using DORTATIA;
using PELDENOR;

/// <summary>
/// The framework's modals, pushed through ModalManager into a started app and driven frame by frame
/// against the server stand-in.
/// </summary>
[Collection("Engine")]
public class FrameworkScreensTests
{
    /// <summary>
    /// A fresh engine with the framework's scenes, the app started (or its session renewed) against
    /// the server stand-in and the chrome loaded.
    /// </summary>
    private static void Boot()
    {
        EngineHost.Reset();
        EngineHost.Scenes["Chrome"] = typeof(ChromeController);
        EngineHost.Scenes["PauseMenuModal"] = typeof(PauseMenuModalController);
        EngineHost.Scenes["AppInfoModal"] = typeof(AppInfoModalController);
        EngineHost.Scenes["TutorialAnimaticModal"] = typeof(TutorialAnimaticModalController);
        EngineHost.Scenes["UserPromptModal"] = typeof(UserPromptModalController);
        EngineHost.Scenes["DebugScreen"] = typeof(DebugScreen);
        EngineHost.Scenes["CardFilterModal"] = typeof(CardFilterModalController);
        EngineHost.Scenes["CardCelebration"] = typeof(CardCelebrationModalController);
        EngineHost.Scenes["TeamSelectorModal"] = typeof(TeamSelectorModalController);
        EngineHost.Scenes["AlertViewModal"] = typeof(AlertViewModalController);
        EngineHost.Scenes["PvpContinueModal"] = typeof(PvpContinueModalController);
        TestServer.StartApp("framework-tests");
        if (!ThriftServer.instance.IsAuthenticated)
        {
            TestServer.NewSession();
        }
        Assert.True(TestServer.Until(() => ChromeManager.instance.isInitialized && NWAudioManager.instance.ready));
    }

    /// <summary>
    /// Pushes the model and runs frames until its controller is up and its appear has played.
    /// </summary>
    private static T ShowModal<T>(SceneModel model) where T : class
    {
        ModalManager.instance.PushModal(model);
        Assert.True(EngineHost.RunUntil(() => ModalManager.instance.modalController is T, 300));
        TestServer.Frames(30);
        return ModalManager.instance.modalController as T;
    }

    private static bool Shows(MonoBehaviour root, string text)
    {
        return root.GetComponentsInChildren<TextMeshProUGUI>(false).Any(t => t.text == text);
    }

    [Fact]
    public void PauseMenuFreezesTimeUntilResumedAndIgnoresTheScrim()
    {
        Boot();
        var pause = ShowModal<PauseMenuModalController>(new PauseMenuModalModel());
        Assert.Equal(0f, Time.timeScale);

        pause.OnScrimPressedCallback();
        TestServer.Frames(10);
        Assert.Same(pause, ModalManager.instance.modalController);

        pause.resumeButton.SimulateClick(false);
        Assert.True(EngineHost.RunUntil(() => ModalManager.instance.modalStackCount == 0 && ModalManager.instance.modalController == null, 300));
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void AppInfoShowsVersionAndPlayerId()
    {
        Boot();
        var info = ShowModal<AppInfoModalController>(new AppInfoModalModel());
        Assert.StartsWith("Version: ", info.bodyText.text);
        Assert.Contains("Your ID: " + ProfileManager.Player.BasicInfo.GamerId, info.bodyText.text);
        Assert.Equal(Constants.showDebugOptions, info.bodyText.text.Contains("Spec: "));
    }

    [Fact]
    public void TutorialAnimaticCountsFromOneAndWrapsItsIndex()
    {
        Boot();
        var animatic = ShowModal<TutorialAnimaticModalController>(new TutorialAnimaticModalModel { animaticGroupID = "intro", animaticIndex = 0 });
        Assert.True(Shows(animatic, "1/3"));
        animatic.OnNext(null);
        animatic.OnNext(null);
        Assert.True(Shows(animatic, "3/3"));
        animatic.OnDismiss(null);
        Assert.True(EngineHost.RunUntil(() => ModalManager.instance.modalController == null, 300));

        var wrapped = ShowModal<TutorialAnimaticModalController>(new TutorialAnimaticModalModel { animaticGroupID = "intro", animaticIndex = 4 });
        Assert.True(Shows(wrapped, "2/3"));
    }

    [Fact]
    public void UserPromptReportsTheSameHintOnAcceptAndDecline()
    {
        Boot();
        TestServer.Shared.State.ShownHints.Clear();
        var prompt = ShowModal<UserPromptModalController>(new UserPromptModalModel { promptConfig = ConfigManager.Data.UserPrompts["prompt_notifications"] });
        typeof(UserPromptModalController).GetMethod("OnAccept", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(prompt, new object[] { null });
        Assert.True(EngineHost.RunUntil(() => TestServer.Shared.State.ShownHints.Count == 1 && ModalManager.instance.modalController == null, 600));

        // A tap on the scrim behind the prompt declines it.
        ShowModal<UserPromptModalController>(new UserPromptModalModel { promptConfig = ConfigManager.Data.UserPrompts["prompt_notifications"] });
        ModalManager.instance.transform.Find("scrim").GetComponent<DarkenButton>().SimulateClick(false);
        Assert.True(EngineHost.RunUntil(() => TestServer.Shared.State.ShownHints.Count == 2, 600));
        Assert.All(TestServer.Shared.State.ShownHints, hint => Assert.Equal(ConfigManager.Data.TutorialOverrides.NotificationHintId, hint));
    }

    [Fact]
    public void EffectsVolumeIsCappedBelowMusic()
    {
        Boot();
        NWAudioManager.instance.effectsVolume = 1f;
        NWAudioManager.instance.musicVolume = 1f;
        Assert.Equal(0.8f, NWAudioManager.instance.effectsVolume);
        Assert.Equal(1f, NWAudioManager.instance.musicVolume);
    }

    // A music list whose first track is the one playing goes on to the next track.
    [Fact]
    public void MusicListStartingWithTheCurrentTrackPlaysTheNext()
    {
        Boot();
        var audio = NWAudioManager.instance;
        var fade = NWAudioManager.DefaultFadeAudioSetting();
        audio.PlayAudio(fade, "music_win");
        Assert.True(EngineHost.RunUntil(() => !audio.transitioningMusic && audio.currentMusicAssetId == "music_win", 300));
        audio.PlayAudioList(new List<NWAudioManager.PlayAudioSetting> { fade, fade }, new List<string> { "music_win", "music_menu" });
        Assert.True(EngineHost.RunUntil(() => !audio.transitioningMusic, 300));
        Assert.Equal("music_menu", audio.currentMusicAssetId);
    }

    private static DarkenButton ButtonWithText(MonoBehaviour root, string text)
    {
        return root.GetComponentsInChildren<DarkenButton>(false).Single(b => b.GetComponentInChildren<TextMeshProUGUI>().text == text);
    }

    // An alert's buttons call back with their index (the callback decides on closing);
    // a continue the server refuses shows its alert over the continue modal, which waits on it
    // and, once OK closes the alert, polls and closes.
    [Fact]
    public void AlertAnswersWithTheButtonIndexAndTheModalBelowGoesOn()
    {
        Boot();
        var answers = new List<int>();
        var alert = ShowModal<AlertViewModalController>(AlertViewModalModel.TwoChoice("Sure?", "Really.", "NO", "YES", param => answers.Add((int)param)));
        ButtonWithText(alert, "NO").SimulateClick(false);
        ButtonWithText(alert, "YES").SimulateClick(false);
        Assert.Equal(new[] { 0, 1 }, answers);
        ModalManager.instance.PopModal();

        var continueModal = ShowModal<PvpContinueModalController>(PvpContinueModalModel.CreateDebugModel());
        continueModal.attackButton.SimulateClick(false);
        Assert.True(EngineHost.RunUntil(() => ModalManager.instance.modalController is AlertViewModalController, 300));
        TestServer.Frames(30);
        Assert.True(continueModal != null && !continueModal.model.willDisappear);
        var polledBefore = ProfileManager.Player.pvpRevengeTargetsLastUpdated;
        ButtonWithText((AlertViewModalController)ModalManager.instance.modalController, "OK").SimulateClick(false);
        Assert.True(EngineHost.RunUntil(() => ModalManager.instance.modalStackCount == 0 && ModalManager.instance.modalController == null, 600));
        Assert.True(continueModal.model.willDisappear && !continueModal.model.didContinue);
        Assert.True(ProfileManager.Player.pvpRevengeTargetsLastUpdated > polledBefore);
    }

    // A request button sends its debug url and releases the spinner (Reset Account's too); a
    // push button opens its scene.
    [Fact]
    public void DebugScreenSendsItsRequestAndPushesItsScenes()
    {
        Boot();
        var scenes = Singleton<DORTATIA.SceneManager>.instance;
        scenes.PushScene(new DebugSceneModel(), false);
        Assert.True(EngineHost.RunUntil(() => scenes.sceneController is DebugScreen && scenes.interactionEnabled, 300));
        var debug = (DebugScreen)scenes.sceneController;
        var spinner = ChromeManager.instance.chrome.waitSpinner;
        // The player owns every configured hero, so the answer's hero update replaces the
        // collection without adding to it.
        var heroes = ProfileManager.Player.Heroes;

        ButtonWithText(debug, "Give Heroes").SimulateClick(false);
        Assert.Equal(1, spinner.requestCount);
        Assert.True(EngineHost.RunUntil(() => spinner.requestCount == 0, 600));
        Assert.NotSame(heroes, ProfileManager.Player.Heroes);
        // Reset Account's request carries the DAT and game id (as the auth request), so it is sent
        // and answered.
        Assert.True(TestServer.Run(AuthManager.instance.DebugResetAccount(), 10));

        ButtonWithText(debug, "Time Travel").SimulateClick(false);
        Assert.True(EngineHost.RunUntil(() => scenes.PeekScene().model is DebugTimeTravelModel, 300));
    }

    // A touch on the shown row of the filter's table that shows the text.
    private static void TapRow(CardFilterModalController filter, string text)
    {
        var shown = filter.tableRect.content.GetComponentsInChildren<TextMeshProUGUI>(false).Single(t => t.text == text);
        shown.GetComponentInParent<CardFilterWidgetView>().button.SimulateClick(false);
    }

    // The count text (singular for one, the format for two and for none); a row tapped in a
    // list picks it (an affinity filters, All clears it); a change to sort alone closes without
    // the callback, Set always calls it.
    [Fact]
    public void CardFilterCountsAndClosesWithoutCallbackOnSortOnly()
    {
        Boot();
        int calls = 0;
        // Ember (fire) and Tide (water).
        var two = ProfileManager.Player.HeroesList.Where(hero => hero.HeroId == "h1" || hero.HeroId == "h2").ToList();
        var filter = ShowModal<CardFilterModalController>(new CardFilterModalModel { filterSpec = CardFilterSpec.SpecForHeroes(two), filterCallback = spec => calls++ });
        Assert.Equal("2 heroes found", filter.resultsText.text);
        foreach (var (pick, count) in new[] { ("Fire", "1 hero found"), ("All", "2 heroes found") })
        {
            filter.filterPanel.GetChild(0).GetComponent<CardFilterWidgetView>().button.SimulateClick(false);
            TapRow(filter, pick);
            Assert.Equal(count, filter.resultsText.text);
        }
        filter.sortItem.button.SimulateClick(false);
        TapRow(filter, "Level");
        Assert.Equal("Level", filter.sortItem.text.text);
        filter.closeButton.SimulateClick(false);
        Assert.True(EngineHost.RunUntil(() => ModalManager.instance.modalController == null, 300));
        Assert.Equal(0, calls);

        filter = ShowModal<CardFilterModalController>(new CardFilterModalModel { filterSpec = CardFilterSpec.SpecForHeroes(new List<DORTATIA.Profile.Hero>()), filterCallback = spec => calls++ });
        Assert.Equal("0 heroes found", filter.resultsText.text);
        filter.setFiltersButton.SimulateClick(false);
        Assert.Equal(1, calls);
    }

    // The selector pages through a full team, one of two heroes led by h2 and an empty one:
    // each page shows its team, the empty one can't be selected, and select hands the callback
    // the page in view at the press, then the modal pops.
    [Fact]
    public void TeamSelectorReturnsTheVisiblePage()
    {
        Boot();
        // The added teams are the server's too, so that a profile update arriving meanwhile keeps them.
        var serverTeams = ((DORTATIA.Profile.Player)TestServer.Shared.State.Player).Teams;
        foreach (var teams in new[] { ProfileManager.Player.Teams, serverTeams })
        {
            teams.Add(new DORTATIA.Profile.Team { TeamIndex = 1, HeroIds = new List<string> { "h2", "h3", "" }, RelicIds = new List<string>() });
            teams.Add(new DORTATIA.Profile.Team { TeamIndex = 2, HeroIds = new List<string> { "", "", "" }, RelicIds = new List<string>() });
        }
        try
        {
            int selected = -1;
            var selector = ShowModal<TeamSelectorModalController>(new TeamSelectorModalModel { selectCallback = page => selected = page });
            foreach (int page in new[] { 2, 1 })
            {
                selector.teamScrollRect.GoToPage(page, false);
                Assert.Equal("TEAM " + (page + 1), selector.teamNameRoot.GetComponentInChildren<TextMeshProUGUI>().text);
                Assert.Equal(page == 2, selector.selectButton.GetComponent<DarkenButton>().Disabled);
            }
            selector.selectButton.GetComponent<DarkenButton>().SimulateClick(false);
            Assert.Equal(1, selected);
            Assert.True(EngineHost.RunUntil(() => ModalManager.instance.modalController == null, 300));
        }
        finally
        {
            ProfileManager.Player.Teams.RemoveAll(team => team.TeamIndex > 0);
            serverTeams.RemoveAll(team => team.TeamIndex > 0);
        }
    }

    // A scene started on its own (as the host starts one) takes its debug model: the debug
    // screen a fresh DebugSceneModel, the card filter one over the player's heroes, the card
    // celebration one of a configured evolution.
    [Fact]
    public void ScenesStartedAloneTakeTheirDebugModels()
    {
        Boot();
        UnityEngine.SceneManagement.SceneManager.LoadScene("DebugScreen", UnityEngine.SceneManagement.LoadSceneMode.Additive);
        var scenes = Singleton<DORTATIA.SceneManager>.instance;
        Assert.True(EngineHost.RunUntil(() => scenes.PeekScene() != null && scenes.PeekScene().model is DebugSceneModel, 300));

        UnityEngine.SceneManagement.SceneManager.LoadScene("CardFilterModal", UnityEngine.SceneManagement.LoadSceneMode.Additive);
        Assert.True(EngineHost.RunUntil(() => ModalManager.instance.modalController is CardFilterModalController, 300));
        TestServer.Frames(30);
        var filter = (CardFilterModalController)ModalManager.instance.modalController;
        Assert.Equal("Sort Heroes", filter.headerText.text);
        Assert.Equal(ProfileManager.Player.HeroesList.Count + " heroes found", filter.resultsText.text);

        // The celebration's evolution: the source hero, the recipe's two catalysts and its gold in,
        // the target hero out.
        filter.closeButton.SimulateClick(false);
        Assert.True(EngineHost.RunUntil(() => ModalManager.instance.modalController == null, 300));
        UnityEngine.SceneManagement.SceneManager.LoadScene("CardCelebration", UnityEngine.SceneManagement.LoadSceneMode.Additive);
        Assert.True(EngineHost.RunUntil(() => ModalManager.instance.modalController is CardCelebrationModalController, 300));
        var celebration = ((CardCelebrationModalController)ModalManager.instance.modalController).model;
        Assert.Equal(4, celebration.inputCardStrings.Count);
        Assert.StartsWith("Hero|hero_moss|1|", celebration.outputCardStrings.Single());
    }

    // The view's state machine (played here by the test, as the prefab's FSM would) starts
    // the animation once Idle; a skip runs it at time scale 10, Finished closes the modal and the
    // scale is back to 1. An owned level 4 hero shows as 5.
    [Fact]
    public void CardCelebrationSkipsFastAndClosesOnFinished()
    {
        Boot();
        var prefab = new GameObject("celebration", typeof(RectTransform), typeof(PlayMakerFSM), typeof(FsmEventHook));
        var prefabView = prefab.AddComponent<CardCelebrationView>();
        prefabView.inputCardRoots = new GameObject[0];
        prefabView.outputCardRoots = new GameObject[0];
        var model = new CardCelebrationModalModel { animationPrefab = prefab, autoAnimateOnAppear = true };
        var hero = DORTATIA.Profile.Hero.TempHero(ProfileManager.Player.HeroesList[0].ConfigHeroId, 4);
        model.AddOwnedObjectToList(hero, model.outputCardStrings);
        Assert.Contains("|5|", model.outputCardStrings[0]);

        ModalManager.instance.PushModal(model);
        CardCelebrationView view = null;
        Assert.True(EngineHost.RunUntil(() => (view = UnityEngine.Object.FindObjectsOfType<CardCelebrationView>().FirstOrDefault(v => v != prefabView)) != null, 300));
        TestServer.Frames(5);
        Assert.Equal("Ready-Animation", view.GetComponent<PlayMakerFSM>().Fsm.LastEventName);
        view.OnStateEnter(CardCelebrationView.State.Idle);
        TestServer.Frames(2);
        Assert.Equal("Start-Animation", view.GetComponent<PlayMakerFSM>().Fsm.LastEventName);
        view.OnStateEnter(CardCelebrationView.State.Animating);

        ((CardCelebrationModalController)ModalManager.instance.modalController).OnSkipTapped();
        Assert.Equal(10f, Time.timeScale);
        view.OnStateEnter(CardCelebrationView.State.Finished);
        Assert.True(EngineHost.RunUntil(() => ModalManager.instance.modalController == null, 300));
        Assert.Equal(1f, Time.timeScale);
    }

    // The debug screen's Raid Toast names the player's raid boss by its text.
    [Fact]
    public void RaidToastNamesTheBoss()
    {
        Boot();
        TestServer.DebugButton("Raid Toast").SimulateClick(false);
        var boss = ProfileManager.Player.RaidBosses[0];
        string body = "Lv " + (boss.Level + 1) + ": " + boss.ConfigRaidBoss.Display.Value + " is here";
        Assert.True(TestServer.Until(() => Object.FindObjectOfType<ChromeController>().toastBodyText.text == body));
    }

    // The debug screen's Max Level All Heroes puts every owned hero at the top of its level
    // curve as the game reads it (LevelMax), none lower than it was.
    [Fact]
    public void MaxLevelPutsEveryHeroAtItsCurvesTop()
    {
        Boot();
        var maxLevel = TestServer.DebugButton("Max Level All Heroes");
        var levels = ProfileManager.Player.Heroes.Values.ToDictionary(hero => hero.HeroId, hero => hero.Level);
        maxLevel.SimulateClick(false);
        Assert.True(TestServer.Until(() => ProfileManager.Player.Heroes.Values.All(hero => hero.Level == hero.ConfigHero.LevelMax)));
        Assert.All(ProfileManager.Player.Heroes.Values, hero => Assert.True(hero.Level >= levels[hero.HeroId]));
    }
}
