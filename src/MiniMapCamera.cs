using UnityEngine;

/// <summary>
/// Follows the car from above, turned with it. CarCamera hands it the car.
/// </summary>
public class MiniMapCamera : MonoBehaviour
{
    public static MiniMapCamera instanca;
    public Transform _car;
    public float height = 100f;

    void Awake()
    {
        instanca = this;
    }

    void LateUpdate()
    {
        transform.position = new Vector3(_car.position.x, _car.position.y + height, _car.position.z);
        transform.rotation = Quaternion.Euler(90f, _car.eulerAngles.y, 0f);
    }
}
