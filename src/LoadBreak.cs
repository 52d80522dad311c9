/*
 * Sets NewFeatures.isGripBrake true on start and clears it two seconds later.
 */
using UnityEngine;

public class LoadBreak : MonoBehaviour
{
    void Start()
    {
        NewFeatures.instance.isGripBrake = true;			
        Invoke("Close",2f);
    }
    public void Close()
    {
        NewFeatures.instance.isGripBrake = false;				

    }
}
