using System;
using TMPro;
using UnityEngine;
using DORTATIA;

/// <summary>
/// Shows the time left until a target time, counting down each frame in the server's clock.
/// formatString takes the time left as {0}, for example "Ends in {0}".
/// </summary>
[RequireComponent(typeof(TextMeshProUGUI))]
public class CountdownTimerDisplay : MonoBehaviour
{
	public string formatString { get; set; }

	private DateTime targetDateTime;
	private TextMeshProUGUI text;

	public void SetupWithTargetDateTime(DateTime target)
	{
		targetDateTime = target;
		Refresh();
	}

	private void Update()
	{
		Refresh();
	}

	private void Refresh()
	{
		if (text == null)
		{
			text = GetComponent<TextMeshProUGUI>();
		}

		TimeSpan left = targetDateTime - ServerTimeManager.instance.GetUTC();
		if (left < TimeSpan.Zero)
		{
			left = TimeSpan.Zero;
		}

		string time;
		if (left.Days > 0)
		{
			time = string.Format("{0}d {1}h", left.Days, left.Hours);
		}
		else if (left.Hours > 0)
		{
			time = string.Format("{0}h {1}m", left.Hours, left.Minutes);
		}
		else
		{
			time = string.Format("{0}m {1}s", left.Minutes, left.Seconds);
		}

		text.text = string.IsNullOrEmpty(formatString) ? time : string.Format(formatString, time);
	}
}
