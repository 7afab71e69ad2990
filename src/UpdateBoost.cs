using UnityEngine;
using UnityEngine.UI;

public class UpdateBoost : MonoBehaviour
{   
    public GameObject player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The boost bar shows the player's boost value directly.
        GetComponent<Scrollbar>().size = player.GetComponent<PlayerMovement>().boost;
    }
}
