/*
 * Clears the CloseUp animator flag as soon as the state is entered.
 */
using UnityEngine;

public class CameraCloseUp : StateMachineBehaviour {

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
		animator.SetBool("CloseUp", false);
    }

}
