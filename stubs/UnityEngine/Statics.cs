// Stand-in for UnityEngine's static services (Time, Debug, PlayerPrefs, Screen, Input, Application, SystemInfo, Caching, Random) (engine not rebuilt).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        internal const float FrameSeconds = 1f / 30f;
        static readonly Stopwatch wall = Stopwatch.StartNew();
        static float scale = 1f;

        public static float timeScale { get { return scale; } set { scale = value; } }
        public static float deltaTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup { get { return (float)wall.Elapsed.TotalSeconds; } }

        internal static void Advance()
        {
            frameCount++;
            // Each frame lasts exactly 1/30 s, so 30 frames at timeScale 1 give time 1.0. Unity
            // measures the real frame time.
            unscaledDeltaTime = FrameSeconds;
            deltaTime = FrameSeconds * scale;
            unscaledTime += unscaledDeltaTime;
            time += deltaTime;
        }

        internal static void Reset()
        {
            scale = 1f; deltaTime = 0f; unscaledDeltaTime = 0f; time = 0f; unscaledTime = 0f; frameCount = 0;
        }
    }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {
        static void Write(LogType type, string message, string stackTrace = "")
        {
            if (type == LogType.Log) Console.Out.WriteLine(message);
            else if (type == LogType.Warning) Console.Out.WriteLine("Warning: " + message);
            else Console.Error.WriteLine(message);
            Application.RaiseLog(message, stackTrace, type);
        }

        public static void Log(object message) { Write(LogType.Log, message?.ToString() ?? "Null"); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message?.ToString() ?? "Null"); }
        public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
        public static void LogError(object message) { Write(LogType.Error, message?.ToString() ?? "Null"); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception.GetType().FullName + ": " + exception.Message, exception.StackTrace ?? ""); Console.Error.WriteLine(exception.StackTrace); }
    }

    // Keys persisted as JSON in EngineHost.PrefsFolder/PlayerPrefs.json, written on every change.
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values;
        static string loadedFrom;

        static string FilePath { get { return Path.Combine(EngineHost.PrefsFolder ?? ".", "PlayerPrefs.json"); } }

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (values == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    values = File.Exists(loadedFrom)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(loadedFrom)) ?? new Dictionary<string, JsonElement>()
                        : new Dictionary<string, JsonElement>();
                }
                return values;
            }
        }

        internal static void Reload() { values = null; }

        static void Set(string key, object value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
            Save();
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out int i) ? i : defaultValue;
        }
        public static float GetFloat(string key, float defaultValue)
        {
            return Values.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle() : defaultValue;
        }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1080;
        public static int height { get; private set; } = 1920;
        /// <summary>
        /// This is fixed at 320 here, while Unity reports the device's dpi, or 0 when it is
        /// unknown.
        /// </summary>
        public static float dpi { get { return 320f; } }
        public static bool fullScreen { get; set; } = true;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        internal static void Reset() { width = 1080; height = 1920; fullScreen = true; }
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            // This takes effect at once here. In Unity the new size applies only after the current
            // frame ends.
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }
    }

    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325 }

    // Nothing is pressed.
    public static class Input
    {
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool GetKeyUp(KeyCode key) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            logMessageReceived?.Invoke(condition, stackTrace, type);
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
        }

        public static bool isPlaying { get { return true; } }
        /// <summary>
        /// This is always LinuxPlayer, whatever the host, while Unity reports the platform it runs
        /// on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        public static void Quit() { EngineHost.QuitRequested = true; }
        /// <summary>
        /// This only logs the URL, while Unity hands it to the system to open.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }
    }

    public static class SystemInfo
    {
        public static string graphicsDeviceName { get { return "None"; } }
        public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }
        public static string deviceModel { get { return "Stand-in"; } }
    }

    public static class Caching
    {
        public static int expirationDelay { get; set; } = 150 * 24 * 3600;
    }

    public static class Random
    {
        // A fixed seed (the engine seeds it from the clock), so a run can be played again as it went.
        static System.Random rng = new System.Random(0);
        public static float value { get { return (float)rng.NextDouble(); } }
        // Float range: min..max inclusive; int range: min inclusive, max exclusive (min when equal).
        public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
    }

    public class UnityException : Exception
    {
        public UnityException() { }
        public UnityException(string message) : base(message) { }
    }
}
