/*
 * Clears the Orbit animator flag as soon as the state is entered.
 */
using UnityEngine;

public class CameraOrbit : StateMachineBehaviour {

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
		animator.SetBool("Orbit", false);
    }

}
