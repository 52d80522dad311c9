using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Play scene manager. It runs before the other scripts of its scene: at start it shows only the
/// selected car and hands it to the scripts that drive the run.
/// </summary>
[DefaultExecutionOrder(-100)]
public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    /// <summary>
    /// One car per SelectedCar index.
    /// </summary>
    public GameObject[] Vehicles;
    [HideInInspector]
    public GameObject PlayerCar;

    public GameObject LoadingMenu;
    public GameObject TrafficSystemReady;
    public GameObject TrafficSystemYuDe;

    /// <summary>
    /// PedestrianType index of the customer picked up last.
    /// </summary>
    [HideInInspector]
    public int CurrentPedestrian = -1;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        int selectedCar = ZPlayerPrefs.GetInt("SelectedCar");
        for (int i = 0; i < Vehicles.Length; i++)
        {
            Vehicles[i].SetActive(i == selectedCar);
        }
        PlayerCar = Vehicles[selectedCar];

        // Both read the car in their own Start, which runs after this one.
        PedestrianSystem.instance.PlayerCar = PlayerCar.transform;
        CarCamera.instance.playerCar = PlayerCar.transform;

        LanguageManager.instance.CurLanguage = ZPlayerPrefs.GetInt("language");
        LanguageManager.instance.SetTexts(false);
    }

    /// <summary>
    /// Adds the XP to the saved total and shows it with its label for 4 s.
    /// </summary>
    public void DisplayAddXP(int xp, string label)
    {
        ZPlayerPrefs.SetInt("XP", ZPlayerPrefs.GetInt("XP") + xp);
        MobileButtons.instance.AddXPText.GetComponent<Text>().text = label + " +" + xp + " XP";
        MobileButtons.instance.AddXPText.SetActive(true);
        StartCoroutine(Deactive(MobileButtons.instance.AddXPText, 4f));
    }

    IEnumerator Deactive(GameObject g, float time)
    {
        yield return new WaitForSeconds(time);
        g.SetActive(false);
    }

    public void OnChangedGear(bool isRear)
    {
        // In reverse the parking sensor looks back.
        NewFeatures.instance.parking_isForward = !isRear;
    }

    public void OnGetPedestrian(int index)
    {
        CurrentPedestrian = index;
    }
}
