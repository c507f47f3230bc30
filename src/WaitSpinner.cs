using System.Collections.Generic;
using UnityEngine;
using TMPro;

/// <summary>
/// The chrome's busy indicator. Each RequestSpinner adds a request and each SpinnerDone takes its
/// request away; the spinner shows while any request has waited out its delay, with the title of
/// the newest such request.
/// </summary>
public class WaitSpinner : MonoBehaviour
{
	/// <summary>
	/// One caller's wish for the spinner, shown once delay seconds of unscaled time have passed.
	/// </summary>
	public class Request
	{
		public readonly float delay;
		public readonly string title;
		public readonly float requestedAt;

		public Request(float delay, string title)
		{
			this.delay = delay;
			this.title = title;
			this.requestedAt = Time.unscaledTime;
		}

		public bool isDue
		{
			get { return Time.unscaledTime - requestedAt >= delay; }
		}
	}

	public GameObject spinnerRoot;
	public TextMeshProUGUI titleText;

	private readonly List<Request> requests = new List<Request>();

	public int requestCount
	{
		get { return requests.Count; }
	}

	public Request AddRequest(float delay, string title)
	{
		Request request = new Request(delay, title);
		requests.Add(request);
		UpdateVisibility();
		return request;
	}

	public void RemoveRequest(Request request)
	{
		requests.Remove(request);
		UpdateVisibility();
	}

	public void Clear()
	{
		requests.Clear();
		UpdateVisibility();
	}

	private void Update()
	{
		UpdateVisibility();
	}

	private void UpdateVisibility()
	{
		Request shown = requests.FindLast(request => request.isDue);
		if (spinnerRoot != null)
		{
			spinnerRoot.SetActive(shown != null);
		}
		if (titleText != null)
		{
			titleText.text = shown != null && shown.title != null ? shown.title : string.Empty;
		}
	}
}
