using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using DORTATIA;
using UnityEngine;
using Xunit;

/// <summary>
/// The one server stand-in of a test run. The app signs in to it once, so every test class talks
/// to the same server and session. Also the start-up and frame helpers the test classes share.
/// </summary>
static class TestServer
{
    static GameServer.Server server;

    public static GameServer.Server Shared
    {
        get
        {
            if (server == null)
            {
                server = new GameServer.Server();
                server.Start();
            }
            return server;
        }
    }

    /// <summary>
    /// A bare behaviour to run coroutines on.
    /// </summary>
    public class Runner : MonoBehaviour { }

    /// <summary>
    /// A template source that gives every symbol back as it is (the ids set on a template element).
    /// </summary>
    public class Ids : TemplateSource
    {
        public string GetReplacement(string symbol, bool isString = false) { return symbol; }
    }

    /// <summary>
    /// The messages the game logs from its making until it is disposed.
    /// </summary>
    public sealed class LogRecord : List<string>, IDisposable
    {
        public LogRecord() { Application.logMessageReceived += Record; }

        void Record(string message, string stackTrace, LogType type) { Add(message); }

        public void Dispose() { Application.logMessageReceived -= Record; }
    }

    /// <summary>
    /// Runs frames until done, giving the server stand-in's thread time to answer (or the seconds pass).
    /// </summary>
    public static bool Until(Func<bool> done, double seconds = 30)
    {
        var clock = Stopwatch.StartNew();
        return EngineHost.RunUntil(() => { if (!done()) Thread.Sleep(1); return done() || clock.Elapsed.TotalSeconds > seconds; }, int.MaxValue) && done();
    }

    /// <summary>
    /// Runs the coroutine on a fresh object, frame by frame, until it ends (or the seconds pass).
    /// </summary>
    public static bool Run(IEnumerator routine, double seconds = 30)
    {
        bool done = false;
        new GameObject("test").AddComponent<Runner>().StartCoroutine(Then(routine, () => done = true));
        return Until(() => done, seconds);
    }

    /// <summary>
    /// Runs the frames, each after a millisecond that lets the server stand-in's answers arrive.
    /// </summary>
    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++) { EngineHost.RunFrame(); Thread.Sleep(1); }
    }

    /// <summary>
    /// Sends the request and runs frames until its answer (or error) is in.
    /// </summary>
    public static ThriftServer.ResponseWithErrors<T> Post<T>(string url, Thrift.Protocol.TBase payload) where T : Thrift.Protocol.TBase, new()
    {
        var response = ThriftServer.instance.QueueRequestWithErrors<T>(new ThriftServer.Request { url = url, payload = payload });
        Assert.True(Until(() => response.done));
        return response;
    }

    /// <summary>
    /// A session of the server the app talks to now (another test may have left a stale one).
    /// </summary>
    public static void NewSession()
    {
        if (AuthManager.instance.deviceAuthToken == null) AuthManager.instance.InitializeDAT();
        Assert.True(Run(ThriftServer.instance.InitSession()));
    }

    static IEnumerator Then(IEnumerator routine, Action after)
    {
        yield return routine;
        after();
    }

    /// <summary>
    /// Starts the app against the shared server, with its prefs in a folder of the given name, unless
    /// it is up with a session: it starts once, and again after a test's engine reset dropped its session.
    /// </summary>
    public static void StartApp(string prefsName)
    {
        if (ConfigManager.Data != null && ProfileManager.Player != null && ThriftServer.instance.activeSession != null) return;
        LocalConfig.ServerUrl = Shared.BaseUrl;
        EngineHost.PrefsFolder = Path.Combine(Path.GetTempPath(), prefsName + "-" + Environment.ProcessId);
        Directory.CreateDirectory(EngineHost.PrefsFolder);
        // An engine reset stands for a new launch, whose start-up the wait must see through (the
        // flag is static, so it would still say the last launch's start-up was done).
        typeof(WomApp).GetField("isInitialized", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
        Assert.True(Run(WomApp.WaitForAppInit()));
    }

    /// <summary>
    /// The debug screen, loaded as the host loads a scene, and its button labelled text, once the
    /// screen takes input.
    /// </summary>
    public static DarkenButton DebugButton(string text)
    {
        EngineHost.Scenes["DebugScreen"] = typeof(DebugScreen);
        UnityEngine.SceneManagement.SceneManager.LoadScene("DebugScreen", UnityEngine.SceneManagement.LoadSceneMode.Additive);
        TMPro.TextMeshProUGUI label = null;
        Assert.True(Until(() => (label = UnityEngine.Object.FindObjectsOfType<TMPro.TextMeshProUGUI>().FirstOrDefault(t => t.text == text)) != null
            && DORTATIA.SceneManager.instance.interactionEnabled));
        return label.GetComponentInParent<DarkenButton>();
    }

    /// <summary>
    /// An app started without the chrome scene in the table gets it now.
    /// </summary>
    public static void LoadChrome()
    {
        EngineHost.Scenes["Chrome"] = typeof(ChromeController);
        if (ChromeManager.instance.chrome == null)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene("Chrome", UnityEngine.SceneManagement.LoadSceneMode.Additive);
            Assert.True(Until(() => ChromeManager.instance.chrome != null));
        }
    }
}
