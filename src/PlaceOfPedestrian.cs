/*
 * Keeps carIn true while a collider tagged Player is inside this trigger.
 */
using UnityEngine;

public class PlaceOfPedestrian : MonoBehaviour
{
    [HideInInspector]
    public bool carIn = false;

    void OnTriggerEnter(Collider c)
    {
        // Only the object's first Collider counts, so a car with several colliders toggles the
        // flag once.
        if (c == c.gameObject.GetComponents<Collider>()[0])
        {
            if (c.GetComponent<Collider>().tag == "Player")
            {
                carIn = true;
            }
        }
    }

    void OnTriggerExit(Collider c)
    {
        if (c == c.gameObject.GetComponents<Collider>()[0])
        {
            if (c.GetComponent<Collider>().tag == "Player")
            {
                carIn = false;
            }
        }
    }
}
