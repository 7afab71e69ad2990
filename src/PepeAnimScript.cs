using UnityEngine;

public class PepeAnimScript : MonoBehaviour
{   
    public Animator animator;
    public GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The jump animation plays whenever the player is not touching the ground.
        animator.SetBool("PlayerIsJump", !player.GetComponent<PlayerMovement>().isLand);
    }
}
