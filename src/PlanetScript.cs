/*
 * Pulls a player toward this planet's centre on each call and turns the player so its up axis
 * points away from that centre.
 */
using UnityEngine;

public class PlanetScript : MonoBehaviour
{
    public float gravity;

    public void Attract(Transform playerTransform)
    {   

        Vector3 gravityUp = (playerTransform.position - transform.position).normalized;
        Vector3 playerUp = playerTransform.up;
        
        if(playerTransform.gameObject.GetComponent<PlayerMovement>().isJump == true)
        {
            // While jumping, the planet's pull is replaced by a small push along world up plus the
            // outward direction.
            playerTransform.GetComponent<Rigidbody>().AddForce(Vector3.up + gravityUp);
        }
        else
        {   
             playerTransform.GetComponent<Rigidbody>().AddForce(gravityUp * gravity);
        }

        Quaternion targetRotation = Quaternion.FromToRotation(playerUp, gravityUp) * playerTransform.rotation;
        playerTransform.rotation = Quaternion.Slerp(playerTransform.rotation, targetRotation, 50 * Time.deltaTime);
    }
}
