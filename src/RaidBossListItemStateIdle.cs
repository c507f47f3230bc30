/*
 * Animator state behaviour that, on each entry into its state, calls OnStateEnterCallback with a
 * null argument when a callback is set.
 */
using System;
using UnityEngine;

public class RaidBossListItemStateIdle : StateMachineBehaviour
{
	public Action<object> OnStateEnterCallback;

	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
	{
		if (OnStateEnterCallback != null)
		{
			OnStateEnterCallback(null);
		}
	}
}
