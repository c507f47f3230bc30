// The short example that plays Unity's part: it starts the server stand-in, points the game's
// setting at it, loads the scene named on the command line (none: boots the app alone), runs
// frames until the start-up ends, then prints the screen as text (see shared/DESIGN.md).
using System;
using System.Collections;
using System.IO;
using System.Threading;
using DORTATIA;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const int MaxFrames = 60000;
    // Frames a named scene gets after start-up to set itself up.
    const int SceneFrames = 90;

    public static int Main(string[] args)
    {
        var server = new GameServer.Server();
        server.Start();
        LocalConfig.ServerUrl = server.BaseUrl;
        EngineHost.PrefsFolder = Path.Combine(Path.GetTempPath(), "host-prefs-" + Environment.ProcessId);
        Directory.CreateDirectory(EngineHost.PrefsFolder);

        // The scene table: one line per scene whose controller is in the build. Each part adds its
        // scenes' lines here.
        EngineHost.Scenes["Chrome"] = typeof(ChromeController);
        EngineHost.Scenes["PauseMenuModal"] = typeof(PauseMenuModalController);
        EngineHost.Scenes["AppInfoModal"] = typeof(AppInfoModalController);
        EngineHost.Scenes["TutorialAnimaticModal"] = typeof(TutorialAnimaticModalController);
        EngineHost.Scenes["UserPromptModal"] = typeof(UserPromptModalController);
        EngineHost.Scenes["AnimatedHeroDetails"] = typeof(AnimatedHeroDetailsSceneController);
        EngineHost.Scenes["InputFieldModal"] = typeof(SingleInputFieldModalController);
        EngineHost.Scenes["HeroMaxModal"] = typeof(HeroMaxModalController);
        EngineHost.Scenes["BattleTraversal"] = typeof(BattleController);
        EngineHost.Scenes["StoreCurrencies"] = typeof(StoreCurrenciesSceneController);
        EngineHost.Scenes["StoreGems"] = typeof(StoreCurrenciesModalController);
        EngineHost.Scenes["StoreStamina"] = typeof(StoreCurrenciesModalController);
        EngineHost.Scenes["DebugScreen"] = typeof(DebugScreen);
        EngineHost.Scenes["CardCelebration"] = typeof(CardCelebrationModalController);
        EngineHost.Scenes["CardFilterModal"] = typeof(CardFilterModalController);
        EngineHost.Scenes["TeamSelectorModal"] = typeof(TeamSelectorModalController);
        EngineHost.Scenes["PvpTower"] = typeof(PvpTowerSceneController);
        EngineHost.Scenes["PvpBattlePrep"] = typeof(PvpBattlePrepController);
        EngineHost.Scenes["PvpBattleTeamIntel"] = typeof(PvpBattleTeamIntelController);
        EngineHost.Scenes["PvpContinueModal"] = typeof(PvpContinueModalController);
        EngineHost.Scenes["PvpBattleVictory"] = typeof(PvpBattleVictoryController);
        EngineHost.Scenes["PvpRevengeLogs"] = typeof(PvpRevengeLogSceneController);
        EngineHost.Scenes["PvpRevengeTargets"] = typeof(PvpRevengeTargetsSceneController);
        EngineHost.Scenes["RaidBossList"] = typeof(RaidBossListController);
        EngineHost.Scenes["RaidBossRewards"] = typeof(RaidBossRewardsController);
        EngineHost.Scenes["RaidBossDetails"] = typeof(RaidBossDetailsController);
        EngineHost.Scenes["RaidBossTeamIntel"] = typeof(RaidBossTeamIntelSceneController);
        EngineHost.Scenes["BattleTeamIntel"] = typeof(BattleTeamIntelSceneController);
        EngineHost.Scenes["TeamManagement"] = typeof(TeamManagementController);
        EngineHost.Scenes["GachaResults"] = typeof(GachaResultsModernSceneController);
        EngineHost.Scenes["GuildCreateEdit"] = typeof(GuildCreateEditSceneController);
        EngineHost.Scenes["GuildSearch"] = typeof(GuildSearchSceneController);
        EngineHost.Scenes["PopupMessageModal"] = typeof(PopupMessageModalController);
        EngineHost.Scenes["GenericPrefabModal"] = typeof(GenericPrefabModalController);
        EngineHost.Scenes["DefenderTeamManagement"] = typeof(DefenderTeamManagementController);
        EngineHost.Scenes["GuildLeaderboardLeagueRewards"] = typeof(GuildLeaderboardLeagueRewardsSceneController);
        EngineHost.Scenes["GuildGiftRecipients"] = typeof(GuildGiftRecipientsController);
        EngineHost.Scenes["GuildInviteFriend"] = typeof(GuildInviteFriendController);
        EngineHost.Scenes["GuildWarEnemyDetails"] = typeof(GuildWarEnemyDetailsController);

        // The start-up runs whether or not a scene is named: a scene's controller waits on it too.
        var startUp = new GameObject("Host").AddComponent<StartUp>();
        UnityEngine.Object.DontDestroyOnLoad(startUp.gameObject);
        startUp.StartCoroutine(startUp.Run());
        if (args.Length > 0)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(args[0]);
        }

        int frames = 0;
        int extraFrames = args.Length > 0 ? SceneFrames : 0;
        while (frames < MaxFrames && !EngineHost.QuitRequested && (!startUp.done || extraFrames-- > 0))
        {
            EngineHost.RunFrame();
            frames++;
            // Lets the server and the downloads move between frames.
            Thread.Sleep(1);
        }

        bool ok = startUp.done && ConfigManager.Data != null && ProfileManager.Player != null;
        Console.WriteLine(ok ? "host: start-up done in " + frames + " frames" : "host: start-up did not finish in " + frames + " frames");
        PrintScreen();
        server.Stop();
        return ok ? 0 : 1;
    }

    class StartUp : MonoBehaviour
    {
        public bool done;

        public IEnumerator Run()
        {
            yield return WomApp.WaitForAppInit();
            done = true;
        }
    }

    // Each active object that shows a text, an input field or an image, indented by its depth.
    static void PrintScreen()
    {
        Console.WriteLine("--- screen ---");
        foreach (var t in UnityEngine.Object.FindObjectsOfType<Transform>())
        {
            if (t.parent == null) Print(t, 0);
        }
    }

    static void Print(Transform t, int depth)
    {
        if (!t.gameObject.activeInHierarchy) return;
        string shown = Shown(t.gameObject);
        if (shown != null) Console.WriteLine(new string(' ', depth * 2) + t.name + ": " + shown);
        for (int i = 0; i < t.childCount; i++) Print(t.GetChild(i), depth + 1);
    }

    static string Shown(GameObject go)
    {
        foreach (var c in go.GetComponents<Component>())
        {
            if (c is Text text) return "\"" + text.text + "\"";
            if (c is TextMeshProUGUI tmp) return "\"" + tmp.text + "\"";
            if (c is InputField input) return "[" + input.text + "]";
            if (c is Image image) return "<image " + (image.sprite != null ? image.sprite.name : "blank") + ">";
        }
        return null;
    }
}
