using UnityEngine;

public class TestIntance : MonoBehaviour
{
    public static TestIntance instance;

    public void Fenrodor() 
    {
        Debug.Log("inIsleyir");
    }
}
