/*
 * Erases every saved PlayerPrefs key when PlayerPref is called.
 */
using UnityEngine;

public class DeleteAll : MonoBehaviour
{

    public void PlayerPref()
    {
        PlayerPrefs.DeleteAll();
    }
}
