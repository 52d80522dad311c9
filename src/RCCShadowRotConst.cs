/*
 * Moves the shadow onto the Player's position each frame and copies only its yaw, so pitch and
 * roll stay zero.
 */
using UnityEngine;

public class RCCShadowRotConst : MonoBehaviour
{
    public Transform shadow, Player;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        shadow.position = new Vector3(Player.position.x, Player.position.y, Player.position.z);
        shadow.rotation = Quaternion.Euler(0, Player.eulerAngles.y, 0);
    }
}
