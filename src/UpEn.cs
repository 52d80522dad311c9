/*
 * Buy only shows the assigned Engine object and changes nothing else.
 */
using UnityEngine;

public class UpEn : MonoBehaviour
{
    public GameObject Engine;
    public void Buy()
    {
        Engine.SetActive(true);
    }
}
