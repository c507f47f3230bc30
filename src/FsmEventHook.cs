using UnityEngine;

/// <summary>
/// Passes named events to the object's PlayMaker state machine, which runs its animations.
/// </summary>
[RequireComponent(typeof(PlayMakerFSM))]
public class FsmEventHook : MonoBehaviour
{
	public void FsmEvent(string eventName)
	{
		PlayMakerFSM fsm = GetComponent<PlayMakerFSM>();
		if (fsm != null)
		{
			fsm.SendEvent(eventName);
		}
	}

	/// <summary>
	/// Destroys the state machine; later events go nowhere.
	/// </summary>
	public void Kill()
	{
		Destroy(GetComponent<PlayMakerFSM>());
	}
}
