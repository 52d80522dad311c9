// Stand-ins for the vehicle-physics asset's components. Nothing is simulated: the host sets the
// car's speed and position, and these keep the values the scripts set on them.
using System;
using UnityEngine;

public class Drivetrain : MonoBehaviour
{
    public float speed;
    public float powerMultiplier = 1f;
    public Transform FPS_CamPos;
    public Transform Wheel_CamPos;
    public Arrow ArrowScript;
}

[Serializable]
public class Axle
{
    public float suspensionRate;
    public float camber;
    public float brakeFrictionTorque;
    public float handbrakeFrictionTorque;
}

public class Axles : MonoBehaviour
{
    public Axle frontAxle = new Axle();
    public Axle rearAxle = new Axle();
}

public class CarDynamics : MonoBehaviour
{
    /// <summary>The asset rebuilds its wheels from the axles here; with no wheels simulated there is nothing to rebuild.</summary>
    public void SetWheelsParams()
    {
    }
}

public class SoundController : MonoBehaviour
{
    public bool muted { get; private set; }

    public void MuteAllSounds(bool mute)
    {
        muted = mute;
    }
}

public class Arcader : MonoBehaviour
{
}
