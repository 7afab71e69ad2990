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
        
        // Food and sleep change by a fixed amount per frame, so they drain faster at higher frame
        // rates.
        fishText.text = fishNrb.ToString();
        if(food > 0)
        {
            // At 0.00015 per frame, a full bar lasts about 6700 frames.
            food -= 0.00015f;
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
                sleep += 0.0005f;
            }
            else
            {
            sleep -= 0.0001f;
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
        // Each call starts its own reset; an older one can hide a newer message early.
        StartCoroutine("ResetBulle");
    }

    IEnumerator ResetBulle()
    {
        yield return new WaitForSeconds(1);
        text.text = null;
        bulle.SetActive(false);
    }
}
