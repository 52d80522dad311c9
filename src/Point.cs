/*
 * Each frame once isReady is set, places this object height units above Target; Target must be
 * assigned by then.
 */
using UnityEngine;

public class Point : MonoBehaviour
{
    public Transform Target;
    public float height;
    public bool isReady = false;

    private void Update()
    {
        if (isReady)
            transform.position = new Vector3(Target.position.x, (Target.position.y + height), Target.position.z);
    }
}
