using UnityEngine;

/// <summary>
/// Tests colliders entering and leaving for the Optimi tag; both branches take no action.
/// </summary>
public class OnTriggerTF : MonoBehaviour 
{
    void OnTriggerEnter(Collider other) //'other' is the collider that collides with it
    {
        if (other.GetComponent<Collider>().tag == "Optimi") 
        {
        }

    }
    void OnTriggerExit(Collider other) //'other' is the collider that collides with it
    {
        if (other.GetComponent<Collider>().tag == "Optimi") 
        {
        }
    }
    void Start()
    {
    }

}
