using System.Collections;
using UnityEngine;
using DORTATIA;
using DORTATIA.Config;
using DORTATIA.Profile;
using DORTATIA.Protocol.GuildWar;

/// <summary>
/// PollingManager's guild war match poll: the match set last is fetched again from
/// guildwar/matchdetails every GuildWarMatchDetailsSeconds of the poll settings, and each answer
/// goes into its details holder.
/// </summary>
public class GuildWarMatchPoll : MonoBehaviour
{
	private GuildWarMatchDetails match;
	private float lastPollTime;
	private bool polling;

	/// <summary>
	/// The match to keep fresh; the first poll comes a full interval later, the screen that set it
	/// having just asked for the details.
	/// </summary>
	public void SetPollingMatch(GuildWarMatchDetails details)
	{
		match = details;
		lastPollTime = Time.realtimeSinceStartup;
	}

	private void Update()
	{
		if (match == null || polling || ConfigManager.Data == null)
		{
			return;
		}
		if (Time.realtimeSinceStartup - lastPollTime >= ConfigManager.Data.PollSettings.GuildWarMatchDetailsSeconds)
		{
			StartCoroutine(Poll(match));
		}
	}

	private IEnumerator Poll(GuildWarMatchDetails details)
	{
		polling = true;
		var response = Singleton<ThriftServer>.instance.QueueRequest<GuildWarMatchDetailsResponse>(new ThriftServer.Request {
			url = "guildwar/matchdetails",
			payload = new GuildWarMatchDetailsRequest(details.MatchId),
			muteError = true
		});
		while (!response.done)
		{
			yield return null;
		}
		if (response.payload != null)
		{
			details.SetWithResponse(response.payload);
		}
		lastPollTime = Time.realtimeSinceStartup;
		polling = false;
	}
}
