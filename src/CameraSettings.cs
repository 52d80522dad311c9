using UnityEngine;

/// <summary>
/// Per-car distances for CarCamera's follow view.
/// </summary>
public class CameraSettings : MonoBehaviour
{
    public float Distance = 6f;
    public float Height = 2f;
    public float HeightOffset = 0.75f;
}
