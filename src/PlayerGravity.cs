/*
 * Turns off Unity gravity for this body and, every physics step, lets the assigned planet pull and
 * orient it instead.
 */
using UnityEngine;

public class PlayerGravity : MonoBehaviour
{
    public PlanetScript attractorPlanet;
    private Transform playerTransform;

    void Start()
    {
        GetComponent<Rigidbody>().useGravity = false;
        playerTransform = transform;
    }

    void FixedUpdate()
    {
        if (attractorPlanet)
        {
            attractorPlanet.Attract(playerTransform);
        }
    }
}
