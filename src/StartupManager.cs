using System.Collections;

/// <summary>
/// Lets scene objects wait for the app's start-up before they read settings or config.
/// </summary>
public static class StartupManager
{
	public static IEnumerator WaitForStartup()
	{
		return DORTATIA.WomApp.WaitForAppInit();
	}
}
