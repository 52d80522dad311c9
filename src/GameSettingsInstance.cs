using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Garage tuning: the sliders and the wheel pager show the saved tuning of car Car_ID, and its
/// changes are saved under the keys PlayTuning reads in the play scene.
/// </summary>
public class GameSettingsInstance : MonoBehaviour
{
    public static GameSettingsInstance instance;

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

    static readonly string[] Keys = { "Power", "SuspensionFront", "SuspensionRear", "CamberFront", "CamberRear", "BrakesFront", "BrakesRear", "HandbreakFront", "HandbreakRear" };
    // The sliders' own values, for a car with nothing saved.
    float[] StartValues;
    int m_CarId;

    /// <summary>
    /// The car on the garage page; setting it shows that car's saved tuning.
    /// </summary>
    public int Car_ID
    {
        get { return m_CarId; }
        set
        {
            m_CarId = value;
            ShowTuning();
        }
    }

    void Awake()
    {
        instance = this;
        StartValues = Sliders().Select(s => s.value).ToArray();
        ShowTuning();
    }

    // Leaving the garage saves what was changed since the last page change.
    void OnDestroy()
    {
        CarPerformance();
    }

    Slider[] Sliders()
    {
        return new[] { Power, SuspensionFront, SuspensionRear, CamberFront, CamberRear, BrakesFront, BrakesRear, HandbreakFront, HandbreakRear };
    }

    public void CarPerformance()
    {
        Slider[] sliders = Sliders();
        for (int i = 0; i < Keys.Length; i++)
            ZPlayerPrefs.SetFloat(Keys[i] + Car_ID, sliders[i].value);
        // The wheel chosen with the TiresA/B/C pager.
        ZPlayerPrefs.SetInt("WheelInt" + Car_ID, PlayerPrefs.GetInt("TiresPref"));
    }

    void ShowTuning()
    {
        Slider[] sliders = Sliders();
        for (int i = 0; i < Keys.Length; i++)
            sliders[i].value = ZPlayerPrefs.GetFloat(Keys[i] + Car_ID, StartValues[i]);

        // A pager that has not started yet reads TiresPref in its Start.
        int wheel = ZPlayerPrefs.GetInt("WheelInt" + Car_ID);
        PlayerPrefs.SetInt("TiresPref", wheel);
        if (TiresA.instance != null)
            ShowWheel(TiresA.instance.Activate, TiresA.instance.NextEnable, TiresA.instance.objects.Length, wheel);
        if (TiresB.instance != null)
            ShowWheel(TiresB.instance.Activate, TiresB.instance.NextEnable, TiresB.instance.objects.Length, wheel);
        if (TiresC.instance != null)
            ShowWheel(TiresC.instance.Activate, TiresC.instance.NextEnable, TiresC.instance.objects.Length, wheel);
    }

    /// <summary>
    /// Pages a wheel pager on until it shows the wheel; each page saves its index as TiresPref.
    /// </summary>
    static void ShowWheel(System.Action activate, System.Action next, int count, int wheel)
    {
        activate();
        for (int i = 0; i < count && PlayerPrefs.GetInt("TiresPref") != wheel; i++)
            next();
    }

    public void ButtonCheckClose()
    {
        Tuning.ButtonEvents("TuningFalse");
    }
}
