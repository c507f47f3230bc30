using UnityEngine.Events;

/// <summary>
/// A team slot was tapped: the id of the card in it (null for an empty slot) and the slot's index.
/// A non-generic subclass lets Unity serialize the event.
/// </summary>
[System.Serializable]
public class TeamCardPressedEvent : UnityEvent<string, int> { }
