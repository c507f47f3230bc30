using System.Collections;
using UnityEngine;

/// <summary>
/// The PlayMaker bridge the board effects call on their behaviours.
/// </summary>
public static class MonoBehaviourExtensions
{
    /// <summary>
    /// Sends the event to the effect's FSM and waits for it to be taken: the FSM plays the effect
    /// on its own from there.
    /// </summary>
    public static IEnumerator DispatchBridgedEvent(this MonoBehaviour behaviour, PlayMakerFSM fsm, string eventName)
    {
        fsm.Fsm.Event(eventName);
        yield return null;
    }
}
