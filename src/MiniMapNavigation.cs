using UnityEngine;

/// <summary>
/// Draws the route on the minimap.
/// </summary>
public class MiniMapNavigation : MonoBehaviour
{
    public static MiniMapNavigation instance;
    public LineRenderer _line;

    void Awake()
    {
        instance = this;
    }

    public void Nav(Vector3 start, Vector3 finish)
    {
        _line.positionCount = 2;
        _line.SetPosition(0, start);
        _line.SetPosition(1, finish);
    }
}
