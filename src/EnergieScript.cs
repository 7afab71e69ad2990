using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EnergieScript : MonoBehaviour
{   
    public float currentEnrg;
    // Start is called before the first frame update
    void Start()
    {
        currentEnrg = 0f;
    }
    

    // Update is called once per frame
    void Update()
    {
        GetComponent<Slider>().value = currentEnrg;
        // The ending loads once the captors have pushed the energy to 1; the slider shows the same
        // value first.
        if(currentEnrg >= 1f)
        {
            SceneManager.LoadScene("EndScene");
        }
    }
    
}
