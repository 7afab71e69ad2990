using UnityEngine;

public class HelpScript : MonoBehaviour
{
    public GameObject instructionImage;
    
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
        // The instruction image shows only while the player is inside this trigger.
        if(other.tag == "Player")
        {
            instructionImage.SetActive(true);
        }
            
    }

    void OnTriggerExit(Collider other)
    {   if(other.tag == "Player")
        {
            instructionImage.SetActive(false);
        }
             
    }

}
