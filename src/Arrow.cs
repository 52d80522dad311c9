using UnityEngine;

/// <summary>
/// Navigation arrow over the car; turns toward Target each frame.
/// </summary>
public class Arrow : MonoBehaviour
{
    public Transform Target;

    void Update()
    {
        transform.LookAt(new Vector3(Target.position.x, transform.position.y, Target.position.z));
    }
}
