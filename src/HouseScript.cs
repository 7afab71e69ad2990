/*
 * Handles sleeping in the house. Entering the trigger shows the sleep prompt and blocks the
 * player's tool inputs. Holding F inside switches to the sleep camera, hides the player and sets
 * isSleep, so PlayerInteraction refills sleep. Leaving undoes all of this.
 */
using UnityEngine;

public class HouseScript : MonoBehaviour
{   
    public GameObject textDormir;
    public GameObject sleepCam;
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
        if (other.tag == "Player")
        {
            textDormir.SetActive(true);
            // Blocking interaction keeps F and C from also toggling the player's canne and baton
            // objects while inside.
            other.GetComponent<PlayerInteraction>().canInteract = false;
        }
    }   
   
    void OnTriggerExit(Collider other)
    {   
        if (other.tag == "Player")
        {
            textDormir.SetActive(false);
            sleepCam.SetActive(false);
            other.GetComponent<PlayerInteraction>().isSleep = false;
            other.GetComponent<PlayerInteraction>().canInteract = true;
            other.GetComponent<Renderer>().enabled = true;
        }
    }
    

    void OnTriggerStay(Collider other)
    {   
        if (other.tag == "Player")
        {
            if (Input.GetKey(KeyCode.F))
        {
            sleepCam.SetActive(true);
            other.GetComponent<PlayerInteraction>().isSleep = true;
            // The player is hidden while sleeping; leaving shows it again.
            other.GetComponent<Renderer>().enabled = false;
            textDormir.SetActive(false);
        }
            // C only dismisses the prompt, and the player stays awake.
            if (Input.GetKey(KeyCode.C))
        {
            textDormir.SetActive(false);
        }
        }
        
    }
}
