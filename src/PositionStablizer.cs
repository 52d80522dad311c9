/*
 * Pins this object's x and z to the set values each frame, while y stays free.
 */
using UnityEngine;

public class PositionStablizer : MonoBehaviour
{
    public float x;
    public float z;

    void Update()
    {
        transform.position = new Vector3(x, transform.position.y, z);
    }
}
