using UnityEngine;

/// <summary>
/// Entering this state runs no code; it only hooks the animator state.
/// </summary>
public class Desperation : StateMachineBehaviour {

    // OnStateEnter is called when a transition starts and the state machine starts to evaluate this state
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {

    }

}
