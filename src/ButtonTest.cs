/*
 * Shows or hides the Deneme object when UI buttons call Open or Close.
 */
using UnityEngine;

public class ButtonTest : MonoBehaviour
{
    public GameObject Deneme;

    public void Open()
    {
        Deneme.SetActive(true);
    }

    public void Close()
    {
        Deneme.SetActive(false);
    }
}
