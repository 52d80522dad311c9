/*
 * Coroutine that waits delay seconds of real time, read from Time.realtimeSinceStartup, so it
 * keeps counting while Time.timeScale is 0.
 */
using System.Collections;
using UnityEngine;

public static class CoroutineUtilities {
     public static IEnumerator WaitForRealTime(float delay)
    {
        while(true)
        {
            float pauseEndTime = Time.realtimeSinceStartup + delay;
            while (Time.realtimeSinceStartup < pauseEndTime)
            {
                yield return 0;
            }
            break; 
        }
    }
}
