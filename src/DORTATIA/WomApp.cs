/*
 * Bootstraps the app as a singleton. Its Start coroutine brings services up in a fixed order:
 * Android advertising-id check, auth, analytics, logging, event system, chrome, a Thrift session,
 * the post-auth update, then the remaining managers. The last step sets the static isInitialized
 * flag. WaitForAppInit lets other coroutines block on that flag. Log and LogWarning write only
 * when the debug-options constant is on.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using PELDENOR;

namespace DORTATIA
{
	public class WomApp : Singleton<WomApp>
	{
		/// <summary>
		/// Static, so it is shared across instances. It is set only at the very end of Start and
		/// never reset.
		/// </summary>
		private static bool isInitialized = false;
        public static bool enableEditorBreak = false;
        /// <summary>
        /// Makes SetResolution act only once per instance; later calls return immediately.
        /// </summary>
        private bool resolutionSet = false;

        // called first
        private void Awake()
        {
        }

        public void SetResolution()
        {
            if (resolutionSet)
            {
                return;
            }

            resolutionSet = true;

            // For screens up to 1080 wide, each side is a sixth of the screen plus a base. For
            // example, 1080x1920 gives 180+360 by 320+640, which is 540x960.
            int width = Screen.width / 6 + 360;
            int height = Screen.height / 6 + 640;

            // Wider screens are scaled to width 540 with the aspect kept. For example, 1440x2560
            // gives a scale of 0.375 and a result of 540x960.
            if (Screen.width > 1080)
            {
                // only limit it if its bigger than 1920x1080
                float scale = 540f / Screen.width;
                width = 540;
                height = Mathf.RoundToInt(Screen.height * scale);
            }
            
            Screen.SetResolution(width, height, true);
            Debug.LogFormat("Reduced screen resolution to {0}x{1}", width, height);
        }

		// call from code after an exception, or from a field when something is selected (to provide details in the debugger)
		public static void Break(GameObject select = null)
		{
		}

		public static void Log(string str)
		{
			if(PELDENOR.Constants.showDebugOptions) {
				Debug.Log(str);
			}
		}

        public static void LogWarning(string str)
        {
            if (PELDENOR.Constants.showDebugOptions)
            {
                Debug.LogWarning(str);
            }
        }

        /// <summary>
        /// Callers yield on this to wait for startup. It polls once per frame until Start sets
        /// isInitialized, so if Start never completes, this never finishes.
        /// </summary>
        public static IEnumerator WaitForAppInit()
        {
            Instantiate();

            while (!isInitialized) { 
                yield return 0;
            }
        }

        private IEnumerator Start() 
        {   
            // Asks the current Android activity whether the advertising id is ready. It rechecks
            // at most three more times, one frame apart, then carries on whether or not the id is
            // ready.
            AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            bool androidIDFAInitialized = currentActivity.Call<bool>("IsAdvertisingIdInitialized");
            int androidIDFARetries = 3;
            while(androidIDFARetries > 0 && !androidIDFAInitialized){
                androidIDFARetries--;
                yield return null;
                androidIDFAInitialized = currentActivity.Call<bool>("IsAdvertisingIdInitialized");
            }

        	// Keeps the screen from dimming while the app runs.
        	Screen.sleepTimeout = SleepTimeout.NeverSleep;

            AuthManager.instance.InitializeDAT();
            
            global::Analytics.Instantiate();
            Input.multiTouchEnabled = false;

			FileLogger.Instantiate();
            LogHandler.Instantiate();
			NWEventSystem.Instantiate();

            LogAppInfo();
            
            DORTATIA.ChromeManager.Instantiate();

            // The Thrift session starts now and runs alongside the wait for ChromeManager. The
            // yield on thriftInit then waits for that session coroutine to finish before player
            // info is logged.
            Coroutine thriftInit = StartCoroutine(DORTATIA.ThriftServer.instance.InitSession());
            while (!DORTATIA.ChromeManager.instance.isInitialized) {
                yield return 0;
            }

            yield return thriftInit;

            LogPlayerInfo();

            // The managers below are created only after the post-auth update has finished.
            yield return StartCoroutine(DORTATIA.AuthManager.instance.PerformPostAuthUpdate());  

            BundleManager.Instantiate();
            StoreManager.Instantiate();
            PollingManager.Instantiate();
            TutorialManager.Instantiate();
            AdManager.Instantiate();
            
            Framerate.Instantiate();
            PauseResumeManager.Instantiate();

            DORTATIA.NotificationManager.Instance();

            isInitialized = true;
        }

        private void LogAppInfo() 
        {
            // GetAppInfoString fills the braced placeholders. Spec, server URL and screen size are
            // included only when debug options are on.
            string format = "AppInfo: (\n";
            format += "Version: {version} ({config}, {build}), ";
            format += "DeviceCode: {datsha1}, ";
            if (PELDENOR.Constants.showDebugOptions) {
                format += "Spec: ({specname}, {serverurl}), ";
                format += "ScreenSize: {screensize} ";
            }
            format += "\n)";

            string message = PELDENOR.AppInfo.GetAppInfoString(format);
			PELDENOR.AppInfo.ForceLogAppInfo(message);
        }

        private void LogPlayerInfo() 
        {
            // Player info is logged only after the Thrift session and, in the same format style,
            // adds the gamer id.
            string format = "PlayerInfo: (\n";
            format += "GamerId: {gamerid}, ";
            format += "Version: {version} ({config}, {build}), ";
            format += "DeviceCode: {datsha1}, ";
            format += "\n)";

            string message = PELDENOR.AppInfo.GetAppInfoString(format);
            PELDENOR.AppInfo.ForceLogAppInfo(message);
		}
    }
} //WM
