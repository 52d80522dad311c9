/*
 * Every 12 seconds shows a new random number in RandomText and calls NetCheck.CheckIn, in a
 * coroutine loop with no exit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RandomName : MonoBehaviour
{
    // Start is called before the first frame update
    public static RandomName instance = null;
    IEnumerator coroutine;
    public int Add;
    public Text RandomText;
    public ConrolInternet NetCheck;
    void Start()
    {

        coroutine = WaitAndPrint(12.0f);
        StartCoroutine(coroutine);

        print("Done " + Time.time);



    }
    public IEnumerator WaitAndPrint(float waitTime)
    {
        while (true)
        {
            yield return new WaitForSeconds(waitTime);
            // Integer Random.Range excludes the upper bound, so values run from 1102 to 1141.
            Add = Random.Range(1102, 1142);
            RandomText.text = "" + Add;
            NetCheck.CheckIn();
        }
    }
}
