using UnityEngine;
using DORTATIA;

/// <summary>
/// Interface choices kept on the device across sessions.
/// </summary>
public class UIPreferences : Singleton<UIPreferences>
{
	private const string DEFAULT_TEAM_INDEX_KEY = "DefaultTeamIndex";

	/// <summary>
	/// The team page selectors open on; 0 until one is chosen.
	/// </summary>
	public int DefaultTeamIndex
	{
		get { return PlayerPrefs.GetInt(DEFAULT_TEAM_INDEX_KEY, 0); }
		set
		{
			PlayerPrefs.SetInt(DEFAULT_TEAM_INDEX_KEY, value);
			PlayerPrefs.Save();
		}
	}
}
