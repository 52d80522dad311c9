/*
 * Detects the player's car stopping inside a petrol trigger and passes this area to
 * NewFeatures.CarInPetrol once per entry.
 */
using UnityEngine;

public class PetrolArea : MonoBehaviour
{
    public bool carIn = false;
    void Start()
    {
        
    }

    void OnTriggerEnter(Collider c)
    {
        // Only the first collider on an object tagged Player counts, so a car with several
        // colliders sets the flag once.
        if (c == c.gameObject.GetComponents<Collider>()[0] && c.GetComponent<Collider>().tag == "Player")
        {
            carIn = true;
        }
    }
    void OnTriggerExit(Collider c)
    {
        if (c == c.gameObject.GetComponents<Collider>()[0] && c.GetComponent<Collider>().tag == "Player")
        {
            carIn = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (carIn)
        {
            // e.g. a speed of -0.5 gives 0.5, which is within the limit of 1; clearing carIn below
            // stops the call from repeating every frame.
            if (Mathf.Abs(GameManager.instance.PlayerCar.GetComponent<Drivetrain>().speed) <= 1f)
            {
                NewFeatures.instance.CarInPetrol(this);
                carIn = false;
            }
        }
    }
}
