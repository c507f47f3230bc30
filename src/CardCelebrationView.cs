/*
 * Wraps a celebration animation prefab. It records a State, reports each change to
 * stateChangeCallback, and sends ready and start requests as named events to the FsmEventHook on
 * the same object.
 */
using UnityEngine;

public class CardCelebrationView : MonoBehaviour
{
	public enum State
	{
		None = -1,
		Idle,
		Animating,
		Finished
	}

	public State 					state { get; private set; }

	public GameObject[]				inputCardRoots;
	public GameObject[]				outputCardRoots;

	FsmEventHook 					hook;
	public System.Action<State>		stateChangeCallback;

	void Awake()
	{
		// No callback can be assigned yet, so this first None is only recorded.
		this.OnStateEnter(State.None);
		hook = GetComponent<FsmEventHook>();
	}

	#region Public Methods

	public void OnStateEnter(State s)
	{
		this.state = s;

		if (stateChangeCallback != null)
		{
			stateChangeCallback(state);
		}
	}

	public void ReadyForAnimation()
	{
		hook.FsmEvent("Ready-Animation");
	}

	public void StartAnimation()
	{
		hook.FsmEvent("Start-Animation");
	}

	#endregion
}
