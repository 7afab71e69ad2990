using UnityEngine;

public class devSolarScript : MonoBehaviour
{
    public GameObject devSolarPanel;
    public GameObject solarCaptor;
    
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
            // Shows the placement prompt only while the player stands in this trigger.
            devSolarPanel.SetActive(true);
        }
    }   

    void OnTriggerExit(Collider other)
    {   
        if (other.tag == "Player")
        {
            devSolarPanel.SetActive(false);
        }
    }
    

    void OnTriggerStay(Collider other)
    {   
        if (other.tag == "Player")
        {
            // GetKeyDown inside OnTriggerStay is only seen when a physics step runs in the same
            // frame as the key press, so a press can be missed.
            if (Input.GetKeyDown(KeyCode.F))
        {
            devSolarPanel.SetActive(false);
            solarCaptor.SetActive(true);
            // Disabling this spot means the captor can be placed only once here.
            this.gameObject.SetActive(false);
        }
            if (Input.GetKeyDown(KeyCode.C))
        {
            devSolarPanel.SetActive(false);
        }
        }
        
    }
}
