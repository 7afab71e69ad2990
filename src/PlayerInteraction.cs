using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerInteraction : MonoBehaviour
{   
    public GameObject canneOff;
    public GameObject canneOn;
    public float sleep;
    public bool isSleep;
    public float food;
    public Scrollbar foodbar;
    public int fishNrb;
    public Text fishText;
    public GameObject batonOff;
    public GameObject batonOn;
    public GameObject bulle;
    public Text text;
    public bool canInteract;
    // Start is called before the first frame update
    void Start()
    {
        fishNrb = 0;
        food = 1f;
        sleep = 1f;
        canInteract = true;
    }

    // Update is called once per frame
    void Update()
    {   
        if (canInteract)
        {
            if (Input.GetKeyDown(KeyCode.F))
        {
            canneOff.SetActive(false);
            canneOn.SetActive(true);
        }
        if (Input.GetKeyUp(KeyCode.F))
        {
            canneOff.SetActive(true);
            canneOn.SetActive(false);
        }

        if (Input.GetKeyDown(KeyCode.C))
        {
            batonOn.SetActive(true);
            batonOff.SetActive(false);
        }

        if (Input.GetKeyUp(KeyCode.C))
        {
            batonOn.SetActive(false);
            batonOff.SetActive(true);
        }
        }
        
        // Food and sleep change per second of game time, whatever the frame rate.
        fishText.text = fishNrb.ToString();
        if(food > 0)
        {
            // At 0.0075 per second, a full bar lasts about 133 seconds.
            food -= 0.0075f * Time.deltaTime;
        }
        else
        {
            // Running out of food or sleep quits the game.
            Application.Quit();
        }
        foodbar.size= food;
        if(sleep > 0 )
        {
            if (isSleep == true)
            {
                // Sleep is not capped, so it can go past 1 while sleeping.
                sleep += 0.025f * Time.deltaTime;
            }
            else
            {
            sleep -= 0.005f * Time.deltaTime;
            }
        }
        else
        {
            Application.Quit();
        }
    }

    public void PepeSay(string message)
    {
        bulle.SetActive(true);
        text.text = message;
        // A new message restarts the reset, so an older one cannot hide it early.
        StopCoroutine("ResetBulle");
        StartCoroutine("ResetBulle");
    }

    IEnumerator ResetBulle()
    {
        yield return new WaitForSeconds(1);
        text.text = null;
        bulle.SetActive(false);
    }
}
