/*
 * Clears the LongShotRefocus animator flag as soon as the state is entered.
 */
using UnityEngine;

public class CameraLongShotRefocus : StateMachineBehaviour {

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
		animator.SetBool("LongShotRefocus", false);
    }

}
