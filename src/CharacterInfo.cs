using UnityEngine;

public class CharacterInfo : MonoBehaviour
{
    public bool isTargetted;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Needs GameManager.instance and its PlayerCar set. The distance is logged every frame
        // while targeted.
        if (isTargetted)
        {

            float dist = Vector3.Distance(this.transform.position, GameManager.instance.PlayerCar.transform.position);
            Debug.Log(dist);
        }
    }

    
}
