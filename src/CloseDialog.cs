/*
 * Hides the assigned Dialog object whenever Clsoe is called.
 */
using UnityEngine;

public class CloseDialog : MonoBehaviour
{

    public GameObject Dialog;

    public void Clsoe()
    {
        Dialog.SetActive(false);
    }
}
