using System;
using DORTATIA.Config;

/// <summary>
/// The live phase of an event-gated entry, from UnlockUtils.GetEventInfo. startTime and endTime
/// bound the current phase (a preview ends when the main phase starts); a NonEvent entry runs
/// from DateTime.MinValue to DateTime.MaxValue.
/// </summary>
public class EventInfo {
	public EventPhase phase;
	public DateTime startTime;
	public DateTime endTime;

	public EventInfo(EventPhase phase, DateTime startTime, DateTime endTime) {
		this.phase = phase;
		this.startTime = startTime;
		this.endTime = endTime;
	}
}
