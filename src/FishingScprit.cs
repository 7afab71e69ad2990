/*
 * Fishes when this object's trigger touches a Water-tagged collider. It locks the player's
 * movement and interaction, and one second later gives one fish. It then restores the canne
 * objects and controls, and has the planet's CreateWaterScript replace the lake just used.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class FishingScprit : MonoBehaviour
{
    public GameObject player;
    public GameObject planet;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Water")
        {
            player.GetComponent<PlayerMovement>().canMove = false;
            print("fish!");
            player.GetComponent<PlayerInteraction>().PepeSay("Fish!");
            player.GetComponent<PlayerInteraction>().canInteract = false;
            // The touched water object is passed on so that EndFish can hand it to SetNewLake,
            // which disables that object's parent.
            StartCoroutine("EndFish", other.gameObject);
        }
    }

    IEnumerator EndFish(GameObject fishLake)
    {   
        yield return new WaitForSeconds(1);
        player.GetComponent<PlayerMovement>().canMove = true;
        player.GetComponent<PlayerInteraction>().canneOff.SetActive(true);
        player.GetComponent<PlayerInteraction>().canneOn.SetActive(false);
        player.GetComponent<PlayerInteraction>().fishNrb += 1;
        player.GetComponent<PlayerInteraction>().canInteract = true;
        planet.GetComponent<CreateWaterScript>().SetNewLake(fishLake);
    }
    
}
