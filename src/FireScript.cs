/*
 * Cooks a fish when a FishStick-tagged collider enters this fire's trigger. If the player holds at
 * least one fish, movement and interaction are locked. Four chained coroutines then run one second
 * apart, each showing a longer message. The last one releases the controls, swaps the baton
 * objects, spends one fish and adds food. With no fish, only a remark is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FireScript : MonoBehaviour
{   
    public GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    void OnTriggerEnter(Collider other)
    {   if (other.tag == "FishStick")
        {
            print("Cook!");
            // Having no fish leaves movement and interaction untouched, so the player can walk
            // away.
            if(player.GetComponent<PlayerInteraction>().fishNrb > 0)
            {
                player.GetComponent<PlayerMovement>().canMove = false;
                print("Cook!");
                player.GetComponent<PlayerInteraction>().PepeSay("Cook!");
                player.GetComponent<PlayerInteraction>().canInteract = false;
                // Control comes back only when EndCook finishes, about four seconds later, after
                // three one-second waits in the chain plus EndCook's own.
                StartCoroutine("StartCook");
            }
            else
            {
                player.GetComponent<PlayerInteraction>().PepeSay("Fire.Woaw.");
            }
        }
        
    }

    IEnumerator StartCook()
    {   
        player.GetComponent<PlayerInteraction>().PepeSay("Cook! .");
        yield return new WaitForSeconds(1);
        StartCoroutine("SecondCook");
        
    }

    IEnumerator SecondCook()
    {   
        player.GetComponent<PlayerInteraction>().PepeSay("Cook! . .");
        yield return new WaitForSeconds(1);
        StartCoroutine("ThirdCook");
        
    }

    IEnumerator ThirdCook()
    {   
        player.GetComponent<PlayerInteraction>().PepeSay("Cook! . . .");
        yield return new WaitForSeconds(1);
        StartCoroutine("EndCook");
        
    }

    IEnumerator EndCook()
    {   
        yield return new WaitForSeconds(1);
        player.GetComponent<PlayerInteraction>().PepeSay("Prepared !");
        player.GetComponent<PlayerMovement>().canMove = true;
        player.GetComponent<PlayerInteraction>().batonOff.SetActive(true);
        player.GetComponent<PlayerInteraction>().batonOn.SetActive(false);
        player.GetComponent<PlayerInteraction>().fishNrb -= 1;
        player.GetComponent<PlayerInteraction>().canInteract = true;
        // Food is capped at 1. From 0.9, 0.9 + 0.2 = 1.1 is not below 1, so food becomes exactly
        // 1; from 0.5 it becomes 0.7.
        if(player.GetComponent<PlayerInteraction>().food + 0.2f < 1f)
        {
        player.GetComponent<PlayerInteraction>().food += 0.2f;
        }
        else
        {
            player.GetComponent<PlayerInteraction>().food = 1f;
        }
    }
    
}
