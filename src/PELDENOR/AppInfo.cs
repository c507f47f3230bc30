/*
 * Collects device and app details on Android through Unity's Java bridge and formats them into a
 * diagnostic string for logging. The instance reads locale, OS release, model and manufacturer
 * once, at construction. The static helpers query the current activity and its package manager
 * again on every call. GetAppInfoString rewrites named placeholders as positional ones and fills
 * them from those helpers, the config, the auth session and the screen.
 */
using System;
using UnityEngine;
using DORTATIA;

namespace PELDENOR
{
	public class AppInfo : Singleton<AppInfo>
	{
		public string Model { get; private set; }
		public string Make { get; private set; }
		public string Locale { get; private set; }
		public string Title { get; private set; }
		public string PlatformVersion { get; private set; }
		public string Platform { get; private set; }

		/// <summary>
		/// Joins manufacturer and model with a dash. For example, Make "maker" and Model "m1" give
		/// "maker-m1".
		/// </summary>
		public string DeviceType
		{
			get
			{
				return string.Format( "{0}-{1}", Make, Model );
			}
		}

		public AppInfo()
		{
			// Platform is a fixed label, while every other value here is read from Android Java
			// classes.
			Platform = "Android";

			AndroidJavaClass jcLocale = new AndroidJavaClass( "java.util.Locale" );
			AndroidJavaObject joLocale = jcLocale.CallStatic<AndroidJavaObject>( "getDefault" );
			Locale = joLocale.Call<string>( "toString" );

			AndroidJavaClass jcBuild = new AndroidJavaClass("android.os.Build");
			AndroidJavaClass jcVersion = new AndroidJavaClass("android.os.Build$VERSION");

			PlatformVersion = jcVersion.GetStatic<string>("RELEASE");
			Model = jcBuild.GetStatic<string>("MODEL");
			Make = jcBuild.GetStatic<string>("MANUFACTURER");
		}

		public static string BundleId()
		{
			string result = null;
			AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			result = currentActivity.Call<string>("getPackageName");
			return result;
		}

		public static string Version()
		{
      string result = string.Empty;
      AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
      AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
      string packageName = currentActivity.Call<string>("getPackageName");
      AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
      // Flag 0 requests basic package info, which is enough to read versionName.
      AndroidJavaObject packageInfo = packageManager.Call<AndroidJavaObject>("getPackageInfo", packageName, 0);
      result = packageInfo.Get<string>("versionName");
      return result;
	}

		public static string BuildNumber()
		{
      string result = string.Empty;
      AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
      AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
      string packageName = currentActivity.Call<string>("getPackageName");
      AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
      AndroidJavaObject packageInfo = packageManager.Call<AndroidJavaObject>("getPackageInfo", packageName, 0);
      // versionCode is an int on the Java side and is converted to text, so 42 becomes "42".
      result = Convert.ToString(packageInfo.Get<int>("versionCode"));
      return result;
		}
		
		public static string IdentifierForAdvertising(string optOutIdentifier = "opt-out", string notAvailableIdentifier = "not-available", string notInitializedIdentifier = "not-initialized")
    {
			string result = string.Empty;
			AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			// Passes the three fallback labels to the activity's GetAdvertisingId method and
			// returns whatever string it gives back.
			result = currentActivity.Call<string>("GetAdvertisingId", optOutIdentifier, notAvailableIdentifier, notInitializedIdentifier);
			return result;
		}

		public static string GetAppInfoString(string format)
		{
			// Each placeholder prefix is rewritten to the next positional index, so the order of
			// the Replace calls fixes the argument order below: version 0, build 1, config 2,
			// gamerid 3, datsha1 4, specname 5, serverurl 6. Only the opening "{name" is replaced,
			// so a suffix such as "{build:D5}" becomes "{1:D5}" and keeps its format.
			int idx = -1;
			string f0 = format.Replace("{version", "{" + ++idx);
			string f1 = f0.Replace("{build", "{"+ ++idx);
			string f2 = f1.Replace("{config", "{"+ ++idx);
			string f3 = f2.Replace("{gamerid", "{"+ ++idx);
			string f4 = f3.Replace("{datsha1", "{"+ ++idx);
			string f5 = f4.Replace("{specname", "{"+ ++idx);
			string f6 = f5.Replace("{serverurl", "{"+ ++idx);
			// The screensize placeholder takes two slots, 7 and 8, so "{screensize}" becomes
			// "{7}x{8}" and prints width by height, for example "1080x1920".
			string f7 = f6.Replace("{screensize", "{" + ++idx + "}x{"+ ++idx);
			// All nine arguments are evaluated on every call, including the Java lookups, the
			// session check and the token hash, even when the format uses none of them.
			return string.Format(f7, Version(), 
				BuildNumber(),
				ConfigManager.Data != null ? ConfigManager.version.ToString() : "n/a",
				ThriftServer.instance.IsAuthenticated ? ThriftServer.instance.activeSession.gamerId : "n/a",
				AuthManager.instance.deviceAuthToken.GetSHA1(),
				"Production",
				"https://api-prod.example/api/",
				Screen.width,
				Screen.height);
		}

		public static void ForceLogAppInfo(string format)
		{
			// Builds the string with the same placeholder rules and writes it straight to the
			// Unity log.
			string logString = GetAppInfoString(format);
			Debug.Log(logString); 
		}


	}
}
