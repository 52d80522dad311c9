/*
 * Activates or deactivates the assigned OpenFile object through its two public methods.
 */
using UnityEngine;

public class OpenClose : MonoBehaviour
{
    public GameObject OpenFile;

    public void Open()
    {
        OpenFile.SetActive(true);
    }
    public void Close()
    {
        OpenFile.SetActive(false);
    }
}
