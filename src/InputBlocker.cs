using UnityEngine;

/// <summary>
/// A request to hold input at one layer, returned by NWEventSystem and given back to
/// ClearInputBlocker. hasElapsedDelay follows unscaled time, so a changed time scale does not
/// shorten or stretch an auto-release delay.
/// </summary>
public class InputBlocker
{
	public readonly InputBlockerType inputBlockerType;
	public readonly float delay;
	private readonly float createdAt;

	public InputBlocker(InputBlockerType inputBlockerType, float delay)
	{
		this.inputBlockerType = inputBlockerType;
		this.delay = delay;
		this.createdAt = Time.unscaledTime;
	}

	public bool hasElapsedDelay
	{
		get { return Time.unscaledTime - createdAt >= delay; }
	}
}
