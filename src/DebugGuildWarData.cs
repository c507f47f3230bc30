using System.Collections.Generic;

using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;

/// <summary>
/// Picks guild war data for screens started on their own (their DebugSceneModel).
/// </summary>
public static class DebugGuildWarData
{
	/// <summary>
	/// The first guild war activity, in GuildWarUtils' debug order, that the player's profile has a
	/// war for; empty when the player has none.
	/// </summary>
	public static string GetFirstActiveGuildWarActivity()
	{
		Dictionary<string, GuildWarInfo> wars = ProfileManager.Player.GuildWars;
		if (wars == null)
		{
			return string.Empty;
		}
		foreach (string activityId in GuildWarUtils.DebugGetSortedActivityIds())
		{
			if (wars.ContainsKey(activityId))
			{
				return activityId;
			}
		}
		return string.Empty;
	}
}
