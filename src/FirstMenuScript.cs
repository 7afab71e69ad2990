using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FirstMenuScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Space on the title screen starts the game scene.
        if(Input.GetKeyDown("space"))
        {
            SceneManager.LoadScene("SampleScene");
        }
    }
}
