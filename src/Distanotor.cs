/*
 * Editor helper that stores in Dis the distance to t2 on each gizmo draw, or -1 when t2 is unset.
 */
using UnityEngine;

public class Distanotor : MonoBehaviour
{
    public Transform t2;
    public float Dis = -1;
    private void OnDrawGizmos()
    {
        if (t2 != null)
            Dis = Vector3.Distance(transform.position, t2.position);
        else
            Dis = -1;

    }
}
