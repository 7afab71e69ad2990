using UnityEngine;

public class SolarCapScript : MonoBehaviour
{   
    public GameObject energie;
    public GameObject particleBreak;
    public GameObject particleRepair;

    public bool isRun;
    public float repairValue;
    
    // Start is called before the first frame update
    void Start()
    {
        isRun = true;
    }

    // Update is called once per frame
    void Update()
    { 
        
        if(isRun == true)
        {
            // Each running captor adds 0.001 per second; 1000 seconds of one captor fill the bar.
            energie.GetComponent<EnergieScript>().currentEnrg += 0.001f * Time.deltaTime;
            particleBreak.SetActive(false);
            particleRepair.SetActive(false);
        }
    }
}
