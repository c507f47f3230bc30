using UnityEngine;

/// <summary>
/// One part of a view that shows an event-gated entry, set up with the entry's live event phase
/// (UnlockUtils.GetEventInfo; null when the entry is in none of its phases).
/// </summary>
public abstract class EventInfoElement : MonoBehaviour
{
	public abstract void Setup(EventInfo eventInfo);
}
