using UnityEngine;

public class LightScript : MonoBehaviour
{   
    public GameObject planete;
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns this light around the planet's right axis, giving a day and night cycle.
        transform.RotateAround(planete.transform.position, planete.transform.right, speed * Time.deltaTime);
    }
}
