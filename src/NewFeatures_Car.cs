/*
 * Gives other scripts the car's Drivetrain speed and an on/off switch for it, and sends every
 * collision to the HUD's Criminal_Crash. The sensor, light and signal fields are only held here.
 */
using UnityEngine;

/// <summary>
/// Per-car parts that NewFeatures drives: sensors, lights and signals.
/// </summary>
public class NewFeatures_Car : MonoBehaviour
{
    public Transform FrontSensor;
    public Transform BackSensor;
    public GameObject FrontLights;
    public GameObject BackBrakeLights;
    public GameObject Front_RightSignal;
    public GameObject Front_LeftSignal;
    public GameObject Back_RightSignal;
    public GameObject Back_LeftSignal;

    public void ActiveOrDeacriveControls(bool status)
    {
        GetComponent<Drivetrain>().enabled = status;
    }

    public float GetSpeed()
    {
        return GetComponent<Drivetrain>().speed;
    }

    void OnCollisionEnter(Collision collision)
    {
        // Any collision counts, whatever was hit, and it needs MobileButtons.instance to be set
        // already.
        MobileButtons.instance.CrashScript.GetComponent<Criminal_Crash>().CrashInstance();
    }
}
