using System.Collections;
using UnityEngine;

/// <summary>
/// Coroutine helpers the battle code calls on its behaviours.
/// </summary>
public static class MonoBehaviourExtensions
{
    /// <summary>
    /// Starts the routine, or gives null for a null routine, so the caller can skip the wait
    /// instead of spending a frame on it.
    /// </summary>
    public static Coroutine StartCoroutine_FastNull(this MonoBehaviour behaviour, IEnumerator routine)
    {
        if (routine == null)
        {
            return null;
        }
        return behaviour.StartCoroutine(routine);
    }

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
