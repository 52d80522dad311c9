/*
 * Trigger enter and exit handlers switch on the other collider's tag, with one case for colliders
 * tagged "Player".
 */
using UnityEngine;

public class CoinBehaviour : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    void OnTriggerEnter(Collider collider)
    {
        // Tags other than "Player" match no case.
        switch (collider.gameObject.tag)
        {
            case "Player":       
                break;
        }
    }

    void OnTriggerExit(Collider collider)
    {
        switch (collider.gameObject.tag)
        {
            case "Player":
                                               
                break;
        }
    }
}
