/*
 * Keeps a set of mesh renderers hidden and the AI_Car component idle until a collider tagged
 * "Optimi" enters this object's trigger. On entry it shows them and enables AI_Car, and on exit it
 * hides and disables them again; Start hides the renderers first.
 */
using UnityEngine;

public class OnTriggerAi : MonoBehaviour 
{

    public MeshRenderer[] _renderers0;


    void OnTriggerEnter(Collider other) //'other' is the collider that collides with it
    {
        if (other.GetComponent<Collider>().tag == "Optimi") 
        {
            DisableOrEnableMeshs(true);
            // AI_Car must be on this same GameObject, because GetComponent looks only here.
            GetComponent<AI_Car>().enabled = true;
        }

    }
    void OnTriggerExit(Collider other) //'other' is the collider that collides with it
    {
        if (other.GetComponent<Collider>().tag == "Optimi") 
        {
            DisableOrEnableMeshs(false);
            GetComponent<AI_Car>().enabled = false;
        }
    }
    void Start()
    {
        DisableOrEnableMeshs(false);
    }
    public void DisableOrEnableMeshs(bool _status)
    {
        foreach (var meshRenderer in _renderers0) 
        {
            meshRenderer.enabled = _status;
        }
    }

}
