/*
 * Publishes the most recently awakened instance statically; Fenrodor only writes a log line.
 */
using UnityEngine;

public class TestIntance : MonoBehaviour
{
    public static TestIntance instance;

    void Awake()
    {
        instance = this;
    }

    public void Fenrodor() 
    {
        Debug.Log("inIsleyir");
    }
}
