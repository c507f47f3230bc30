// The short example that plays Unity's part: it starts the server stand-in, points the game's
// setting at it, loads the scene named on the command line (none: boots the app alone), runs
// frames until the start-up ends, plays the player's steps named after the scene (taps and typing,
// as the touch screen would hand them on), then prints the screen as text (see shared/DESIGN.md).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using DORTATIA;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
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
        EngineHost.Scenes["GuildWarSeasonResult"] = typeof(GuildWarSeasonResultController);
        EngineHost.Scenes["AlertViewModal"] = typeof(AlertViewModalController);
        EngineHost.Scenes["ChangePlayerDisplay"] = typeof(ChangePlayerDisplayController);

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

        // The player's steps, each followed by the frames the screen needs to answer it.
        for (int i = 1; i < args.Length && startUp.done && !EngineHost.QuitRequested; i++)
        {
            Console.WriteLine("host: step " + args[i]);
            frames += Step(args[i]) + RunFrames(SceneFrames);
        }

        bool ok = startUp.done && ConfigManager.Data != null && ProfileManager.Player != null;
        Console.WriteLine(ok ? "host: start-up done in " + frames + " frames" : "host: start-up did not finish in " + frames + " frames");
        PrintScreen();
        server.Stop();
        return ok ? 0 : 1;
    }

    static int RunFrames(int count)
    {
        int run = 0;
        for (; run < count && !EngineHost.QuitRequested; run++)
        {
            EngineHost.RunFrame();
            Thread.Sleep(1);
        }
        return run;
    }

    // "tap:X" touches the newest shown object named X or showing the text X (the click goes to the
    // nearest handler up from it, as a touch does); "drag:X=Y" presses on X and drags onto Y (the
    // press and the drag go to the nearest handlers up from X, as a touch does); "type:X=text"
    // types into the input field X and ends the edit; "wait:N" lets N more frames run;
    // "open:Scene" loads another scene of the table, as the editor opens one (for a screen whose
    // way there is not in src). Gives the frames it ran.
    static int Step(string step)
    {
        int colon = step.IndexOf(':');
        string verb = colon < 0 ? step : step.Substring(0, colon);
        string what = colon < 0 ? "" : step.Substring(colon + 1);
        switch (verb)
        {
            case "tap":
                GameObject target = Find(what);
                if (target == null || Touch(target) == null)
                {
                    Console.WriteLine("host: nothing to tap at " + what);
                }
                return 0;
            case "drag":
                int to = what.IndexOf('=');
                GameObject from = to < 0 ? null : Find(what.Substring(0, to));
                GameObject onto = to < 0 ? null : Find(what.Substring(to + 1));
                var drag = new PointerEventData(EventSystem.current) { pointerEnter = from };
                if (from == null || onto == null || ExecuteEvents.ExecuteHierarchy(from, drag, ExecuteEvents.pointerDownHandler) == null)
                {
                    Console.WriteLine("host: nothing to drag at " + what);
                    return 0;
                }
                drag.pointerEnter = onto;
                ExecuteEvents.ExecuteHierarchy(from, drag, ExecuteEvents.dragHandler);
                return 0;
            case "type":
                int eq = what.IndexOf('=');
                GameObject field = eq < 0 ? null : Find(what.Substring(0, eq));
                if (field != null && field.GetComponents<Component>().OfType<TMP_InputField>().FirstOrDefault() is TMP_InputField tmp)
                {
                    foreach (char c in what.Substring(eq + 1))
                    {
                        char typed = tmp.onValidateInput != null ? tmp.onValidateInput(tmp.text, tmp.text.Length, c) : c;
                        if (typed != '\0') tmp.text += typed;
                    }
                    tmp.onEndEdit.Invoke(tmp.text);
                }
                else if (field != null && field.GetComponents<Component>().OfType<InputField>().FirstOrDefault() is InputField input)
                {
                    input.text = what.Substring(eq + 1);
                }
                else
                {
                    Console.WriteLine("host: no input field at " + what);
                }
                return 0;
            case "wait":
                return RunFrames(int.Parse(what));
            case "open":
                UnityEngine.SceneManagement.SceneManager.LoadScene(what);
                return 0;
            default:
                Console.WriteLine("host: unknown step " + step);
                return 0;
        }
    }

    // "X#n" is the n-th of them in the read-out's order (rows of a list look alike).
    // A touch on X goes to the nearest click handler up from it; where there is none, to the newest
    // handler on the same spot under the nearest parent that holds one (a placeholder's button laid
    // beside its label), the topmost target under the finger.
    static GameObject Touch(GameObject target)
    {
        var touch = new PointerEventData(EventSystem.current);
        GameObject hit = ExecuteEvents.ExecuteHierarchy(target, touch, ExecuteEvents.pointerClickHandler);
        var corners = new Vector3[4];
        ((RectTransform)target.transform).GetWorldCorners(corners);
        Vector3 at = (corners[0] + corners[2]) / 2f;
        for (Transform up = target.transform.parent; hit == null && up != null; up = up.parent)
        {
            GameObject under = HandlerAt(up, at);
            if (under != null) hit = ExecuteEvents.ExecuteHierarchy(under, touch, ExecuteEvents.pointerClickHandler);
        }
        return hit;
    }

    static GameObject HandlerAt(Transform t, Vector3 at)
    {
        var corners = new Vector3[4];
        for (int i = t.childCount - 1; i >= 0; i--)
        {
            Transform child = t.GetChild(i);
            if (!child.gameObject.activeInHierarchy) continue;
            GameObject found = HandlerAt(child, at);
            if (found != null) return found;
            ((RectTransform)child).GetWorldCorners(corners);
            bool under = at.x >= corners[0].x && at.x <= corners[2].x && at.y >= corners[0].y && at.y <= corners[2].y;
            if (under && child.GetComponents<Component>().Any(c => c is IPointerClickHandler)) return child.gameObject;
        }
        return null;
    }

    static GameObject Find(string what)
    {
        int hash = what.LastIndexOf('#');
        if (hash > 0 && int.TryParse(what.Substring(hash + 1), out int n))
        {
            var shown = new List<GameObject>();
            foreach (var t in UnityEngine.Object.FindObjectsOfType<Transform>()) if (t.parent == null) Collect(t, shown);
            return shown.Where(go => Named(go, what.Substring(0, hash))).ElementAtOrDefault(n - 1);
        }
        return UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject).LastOrDefault(go => Named(go, what));
    }

    static bool Named(GameObject go, string what)
    {
        return go.name == what || Shown(go) == "\"" + what + "\"";
    }

    static void Collect(Transform t, List<GameObject> shown)
    {
        if (!t.gameObject.activeInHierarchy) return;
        if (Shown(t.gameObject) != null) shown.Add(t.gameObject);
        for (int i = 0; i < t.childCount; i++) Collect(t.GetChild(i), shown);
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
        if (!OnScreen(go)) return null;
        foreach (var c in go.GetComponents<Component>())
        {
            if (c is Text text) return "\"" + text.text + "\"";
            if (c is TextMeshProUGUI tmp) return "\"" + tmp.text + "\"";
            if (c is InputField input) return "[" + input.text + "]";
            if (c is Image image) return "<image " + (image.sprite != null ? image.sprite.name : "blank") + ">";
        }
        return null;
    }

    // A UI pool parks its spare copies off the screen, two widths to its right (ObjectPool.Park),
    // where no one sees them; an object whose rect lies wholly beside the screen is not shown
    // (lists run on below it, as the host does not scroll).
    static bool OnScreen(GameObject go)
    {
        var corners = new Vector3[4];
        ((RectTransform)go.transform).GetWorldCorners(corners);
        return corners.Max(c => c.x) >= -Screen.width / 2f && corners.Min(c => c.x) <= Screen.width / 2f;
    }
}
