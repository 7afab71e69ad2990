/*
 * Shows one random lake at start and, through SetNewLake, swaps a fished lake for another random
 * one.
 */
using UnityEngine;

public class CreateWaterScript : MonoBehaviour
{
    public const int nbrLake = 8;

    [SerializeField]
    GameObject[] items = new GameObject[nbrLake];
     void Start()
    {
        // Integer Random.Range excludes its upper bound, so the index runs from 0 to Length-1.
        items[Random.Range(0,items.Length)].SetActive(true);
    }

     void Update()
    {
        
    }

    public void SetNewLake(GameObject presentLake)  {
        presentLake.transform.parent.gameObject.SetActive(false);
        items[Random.Range(0,items.Length)].SetActive(true);
    }
}
