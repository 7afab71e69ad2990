/*
 * An animator state behaviour that copies the player's isJump into the PlayerIsJump parameter on
 * each update of its state.
 */
using UnityEngine;

public class VerifPlayerJumpScript : StateMachineBehaviour
{   
    public GameObject player;
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo animatorStateInfo, int layerIndex)
    {   
        animator.SetBool("PlayerIsJump", player.GetComponent<PlayerMovement>().isJump);
    }
}
