using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Garage tuning: saves the tuning set in the garage for car Car_ID under the keys PlayTuning
/// reads in the play scene.
/// </summary>
public class GameSettingsInstance : MonoBehaviour
{
    public static GameSettingsInstance instance;

    public int Car_ID;
    public TuningSelect Tuning;

    [Header("Tuning Sliders")]
    public Slider Power;
    public Slider SuspensionFront;
    public Slider SuspensionRear;
    public Slider CamberFront;
    public Slider CamberRear;
    public Slider BrakesFront;
    public Slider BrakesRear;
    public Slider HandbreakFront;
    public Slider HandbreakRear;

    void Awake()
    {
        instance = this;
    }

    public void CarPerformance()
    {
        ZPlayerPrefs.SetFloat("Power" + Car_ID, Power.value);
        ZPlayerPrefs.SetFloat("SuspensionFront" + Car_ID, SuspensionFront.value);
        ZPlayerPrefs.SetFloat("SuspensionRear" + Car_ID, SuspensionRear.value);
        ZPlayerPrefs.SetFloat("CamberFront" + Car_ID, CamberFront.value);
        ZPlayerPrefs.SetFloat("CamberRear" + Car_ID, CamberRear.value);
        ZPlayerPrefs.SetFloat("BrakesFront" + Car_ID, BrakesFront.value);
        ZPlayerPrefs.SetFloat("BrakesRear" + Car_ID, BrakesRear.value);
        ZPlayerPrefs.SetFloat("HandbreakFront" + Car_ID, HandbreakFront.value);
        ZPlayerPrefs.SetFloat("HandbreakRear" + Car_ID, HandbreakRear.value);
        // The wheel chosen with the TiresA/B/C pager.
        ZPlayerPrefs.SetInt("WheelInt" + Car_ID, PlayerPrefs.GetInt("TiresPref"));
    }

    public void ButtonCheckClose()
    {
        Tuning.ButtonEvents("TuningFalse");
    }
}
