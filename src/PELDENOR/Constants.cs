/*
 * Settings for the whole build: the environment name and server endpoint, debug toggles, and
 * network simulation parameters. showDebugOptions controls whether WomApp's Log and LogWarning
 * write anything. The static fields can change at run time, while the const values are fixed when
 * the code is compiled.
 */
using UnityEngine;
using PELDENOR;
using DORTATIA;

namespace PELDENOR {
public class Constants {

	public const string specName = "Production";
	public const string serverUrl = "https://api-prod.example/api/";
	public static bool showDebugOptions = false;

	public const string googleAnalyticsTrackingId = "YOUR_GA_TRACKING_ID";

	public const string supportUrl = "https://support.example/hc/en-us/requests/new";

	public static bool networkSimulation = false;
	public const bool fileLoggingEnabled = false;
	public const bool nsLoggingEnabled = false;
	public const ThriftServer.TraceLevel traceNetworkRequests = ThriftServer.TraceLevel.Timestamp;
	/// <summary>
	/// These are fractions between 0 and 1; for example, 0.25 is a one-in-four chance.
	/// </summary>
	public const float networkDelayChance = 0.25f;  
	public const float networkDropChance = 0.20f;
	public const float networkRestartChance = 0.05f;

	public static bool drawBattleFPS = false;
	public static bool startBattleWithOnlyOneHealth = false;
}

}
