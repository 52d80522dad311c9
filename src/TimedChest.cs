using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Video chest timer: once enabled it waits WaitTime seconds, then makes the chest's button
/// clickable.
/// </summary>
public class TimedChest : MonoBehaviour
{
    public float WaitTime = 60f;

    void OnEnable()
    {
        Invoke("Unlock", WaitTime);
    }

    void Unlock()
    {
        GetComponent<Button>().interactable = true;
    }
}
