/*
 * Activates three assigned objects on wake when the "ChalSelect" PlayerPrefs key equals 1.
 */
using UnityEngine;

public class PlayChallance : MonoBehaviour
{
    public GameObject OObject1,OObject2,OObject3;
    void Awake()
    {
        if (PlayerPrefs.GetInt("ChalSelect") == 1)
        {
            OObject1.SetActive(true);
            OObject2.SetActive(true);
            OObject3.SetActive(true);
        }	
    }
}
