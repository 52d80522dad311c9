/*
 * Every 12 seconds activates one randomly picked entry of objects and deactivates the rest. It
 * then has NGen show a new name and calls NetCheck.CheckIn.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class RandomPurchase : MonoBehaviour
{
    public int Add;
    IEnumerator coroutine;

    public static RandomPurchase instance = null;

    public GameObject[] objects;

    int RanInt;

    private int m_CurrentActiveObject;
    public nameGenerator NGen;
    public ConrolInternet NetCheck;

    void OnEnable()
    {
        m_CurrentActiveObject = 0;
    }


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
            NextCamera();
            NGen.NameScreen();
            NetCheck.CheckIn();
        }
        
    }

    public void NextCamera()
    {
        // Random.Range(1, 5) yields 1 to 4. A pick at or past the array length falls back to index
        // 0; e.g. with three objects, 3 or 4 selects object 0, while 1 or 2 selects itself.
        RanInt = Random.Range(1, 5);

        int nextActiveObject = RanInt >= objects.Length ? 0 : RanInt;

        // When the array is non-empty, exactly one object ends active; an empty array leaves
        // nothing to change.
        for (int objectIndex = 0; objectIndex < objects.Length; objectIndex++)
        {
            objects[objectIndex].SetActive(objectIndex == nextActiveObject);
        }

        m_CurrentActiveObject = nextActiveObject;
    }

}
