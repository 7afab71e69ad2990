/*
 * Steps through an ending sequence of five text objects, one per space press. state counts the
 * presses, each case reveals or swaps texts and advances it, and a sixth press quits the
 * application.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LastMenuScript : MonoBehaviour
{   
    public int state;
    public GameObject text1;
    public GameObject text2;
    public GameObject text3;
    public GameObject text4;
    public GameObject text5;
    // Start is called before the first frame update
    void Start()
    {
        state = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown("space"))
        {   
            // Texts build up in pairs: 1 then 2 appear, both are replaced by 3, then 4 appears,
            // and both are replaced by 5.
            switch(state)
            {
                case 0:
                text1.SetActive(true);
                state++;
                break;

                case 1:
                text2.SetActive(true);
                state++;
                break;

                case 2:
                text1.SetActive(false);
                text2.SetActive(false);
                text3.SetActive(true);
                state++;
                break;

                case 3:
                text4.SetActive(true);
                state++;
                break;

                case 4:
                text3.SetActive(false);
                text4.SetActive(false);
                text5.SetActive(true);
                state++;
                break;
                
                case 5:
                // state is not advanced here and stays at 5, so any later press also calls Quit.
                Application.Quit();
                break;
            }
        }
    }
}
