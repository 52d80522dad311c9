/*
 * Editor helper: ticking ColldierDel0 makes the next gizmo draw destroy every Collider on this
 * object and its active children, then clears the flag so the deletion runs once.
 */
using UnityEngine;

public class ColliderDelete : MonoBehaviour
{
    public bool ColldierDel0;
    private void OnDrawGizmos()
    {
        if (ColldierDel0)
        {
           Collider[] gs = gameObject.GetComponentsInChildren<Collider>();
           foreach (Collider g in gs)
            {
                DestroyImmediate(g);
            }
            ColldierDel0 = false;
        }
            

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
