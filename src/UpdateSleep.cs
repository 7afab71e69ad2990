using UnityEngine;
using UnityEngine.UI;

public class UpdateSleep : MonoBehaviour
{
    public GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {   
        // The sleep bar shows the player's sleep value directly.
        GetComponent<Scrollbar>().size = player.GetComponent<PlayerInteraction>().sleep;
    }
}
