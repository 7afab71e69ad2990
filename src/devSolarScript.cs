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
            // GetKey here acts each physics step while the key is held, so no press is missed.
            if (Input.GetKey(KeyCode.F))
        {
            devSolarPanel.SetActive(false);
            solarCaptor.SetActive(true);
            // Disabling this spot means the captor can be placed only once here.
            this.gameObject.SetActive(false);
        }
            if (Input.GetKey(KeyCode.C))
        {
            devSolarPanel.SetActive(false);
        }
        }
        
    }
}
