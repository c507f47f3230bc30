using UnityEngine;

/// <summary>
/// Shares text outside the game through the device's share sheet.
/// </summary>
public class ShareExternalManager
{
	private static ShareExternalManager _instance;

	public static ShareExternalManager Instance()
	{
		if (_instance == null)
		{
			_instance = new ShareExternalManager();
		}
		return _instance;
	}

	/// <summary>
	/// Shares the player's gamer id, so friends can find the player.
	/// </summary>
	public void ShareGamer()
	{
		ShareText(ProfileManager.Player.BasicInfo.GamerId);
	}

	private void ShareText(string text)
	{
		AndroidJavaObject intent = new AndroidJavaObject("android.content.Intent");
		intent.Call<AndroidJavaObject>("setAction", "android.intent.action.SEND");
		intent.Call<AndroidJavaObject>("setType", "text/plain");
		intent.Call<AndroidJavaObject>("putExtra", "android.intent.extra.TEXT", text);
		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intent, string.Empty);
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", chooser);
	}
}
